/*
 * Builds lists of planar offsets from XML files embedded in the assembly that contains
 * ResTableClass, with one static property per catalog. Each getter checks its own static field.
 * When that field is null, it opens the named manifest resource, selects the record nodes, and
 * turns every node into a PlanarOffset by reading four child elements: start angle, X, Y and
 * rotation. The resource name, the node-selection path and the child element names are all looked
 * up by number through ResourceLoader.GetString. Any exception while loading is swallowed, and the
 * getter then returns the current value of its field.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Reflection;
using VeldaVo;
namespace App.Singletons
{
    /// <summary>
    /// Deriving from List&lt;PlanarOffset&gt; lets callers index, count and enumerate a catalog
    /// directly. The private constructor means the only instances are the ones built by the static
    /// getters below.
    /// </summary>
    public sealed class SectionCatalog : List<PlanarOffset>
    {
        /// <summary>
        /// Private, so lists of this type can be created only inside the class, by the catalog
        /// getters.
        /// </summary>
        private SectionCatalog()
        {
        }
        /// <summary>
        /// Evaluated once when the type is initialized. Every getter reads its embedded resource
        /// from this assembly, so each XML file must be compiled into the assembly that defines
        /// ResTableClass.
        /// </summary>
        private static Assembly resourceAssembly = Assembly.GetAssembly(typeof(ResTableClass));
        /// <summary>
        /// Backing field for BaseSections. The getter treats null as not loaded and parses the
        /// resource whenever it finds null here.
        /// </summary>
        private static SectionCatalog baseSections = null;
        /// <summary>
        /// Each remaining field plays the same role for the getter of the matching name and is
        /// tested against null before that getter reads its resource.
        /// </summary>
        private static SectionCatalog extendedSections = null;
        private static SectionCatalog alternateSections = null;
        private static SectionCatalog northSections = null;
        private static SectionCatalog southSections = null;
        private static SectionCatalog eastSections = null;
        private static SectionCatalog westSections = null;
        private static SectionCatalog steelSections = null;
        private static SectionCatalog concreteSections = null;
        private static SectionCatalog timberSections = null;
        /// <summary>
        /// Base catalog. Its resource name comes from string 88533, and its records are the nodes
        /// matched by the selection path from string 88600, the same path that every getter in this
        /// class uses.
        /// </summary>
        public static SectionCatalog BaseSections
        {
            get
            {
                // A non-null field skips all parsing and is returned at once.
                if (baseSections == null)
                {
                    try
                    {
                        // GetManifestResourceStream looks the name up among the manifest resources
                        // of resourceAssembly, so the string returned by ResourceLoader must match
                        // the embedded file's manifest name.
                        Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(88533));
                        XmlDocument document = new XmlDocument();
                        // The using block disposes the stream as soon as Load has read the whole
                        // document, so everything below works only on the in-memory XmlDocument.
                        using (stream) document.Load(stream);
                        // SelectNodes evaluates an XPath expression. If it matches nothing, the
                        // loop below does not run and an empty catalog, not null, is returned.
                        XmlNodeList xmlNodeList = document.SelectNodes(ResourceLoader.GetString(88600));
                        SectionCatalog sections = new SectionCatalog();
                        foreach (XmlNode node in xmlNodeList)
                        {
                            // Each matched node becomes one entry, added in document order, so
                            // list indexes follow the order of the records in the file.
                            PlanarOffset offset = new PlanarOffset();
                            // The same variable is reused for all four fields. Each TryParse
                            // overwrites it, either with the parsed number or with 0 on failure,
                            // so no value carries over from the previous field or record.
                            double value = 0.0;
                            // TryParse uses the current culture and yields 0 instead of throwing
                            // on bad text. Under a culture with a point decimal separator, text
                            // such as " 12.5 " becomes 12.5 after Trim, while "abc" or an empty
                            // element gives 0. If the child element is absent, SelectSingleNode
                            // yields null and reading InnerText throws, which abandons the whole
                            // load.
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88647)).InnerText.Trim(), out value);
                            offset.StartAngle = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88666)).InnerText.Trim(), out value);
                            offset.X = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88677)).InnerText.Trim(), out value);
                            offset.Y = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88688)).InnerText.Trim(), out value);
                            offset.Rotation = value;
                            sections.Add(offset);
                        }
                        return sections;
                    }
                    catch (Exception)
                    {
                    }
                }
                // Reached when the field was already set, or when loading threw before the list
                // could be returned. In the second case the caller gets whatever the field holds,
                // which is null if it was never set.
                return baseSections;
            }
        }
        /// <summary>
        /// Extended catalog, built by the same steps as BaseSections from its own embedded
        /// resource. Entries carry the same four fields in the same order.
        /// </summary>
        public static SectionCatalog ExtendedSections
        {
            get
            {
                if (extendedSections == null)
                {
                    try
                    {
                        Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(88705));
                        XmlDocument document = new XmlDocument();
                        using (stream) document.Load(stream);
                        XmlNodeList xmlNodeList = document.SelectNodes(ResourceLoader.GetString(88600));
                        SectionCatalog sections = new SectionCatalog();
                        foreach (XmlNode node in xmlNodeList)
                        {
                            PlanarOffset offset = new PlanarOffset();
                            double value = 0.0;
                            // The four child lookups map, in order, to StartAngle, X, Y and
                            // Rotation. The element names are shared by every catalog here, so all
                            // the embedded XML files must use the same record layout.
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88647)).InnerText.Trim(), out value);
                            offset.StartAngle = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88666)).InnerText.Trim(), out value);
                            offset.X = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88677)).InnerText.Trim(), out value);
                            offset.Y = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88688)).InnerText.Trim(), out value);
                            offset.Rotation = value;
                            sections.Add(offset);
                        }
                        return sections;
                    }
                    catch (Exception)
                    {
                    }
                }
                // Null when the field is still null and loading threw, for example because a
                // record lacked one of the four child elements or the XML was malformed.
                return extendedSections;
            }
        }
        /// <summary>
        /// Alternate catalog, loaded by the same steps as the catalogs above. Callers receive a
        /// list they can enumerate, or null when loading fails and the field is unset.
        /// </summary>
        public static SectionCatalog AlternateSections
        {
            get
            {
                if (alternateSections == null)
                {
                    try
                    {
                        Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(88705));
                        XmlDocument document = new XmlDocument();
                        using (stream) document.Load(stream);
                        XmlNodeList xmlNodeList = document.SelectNodes(ResourceLoader.GetString(88600));
                        SectionCatalog sections = new SectionCatalog();
                        foreach (XmlNode node in xmlNodeList)
                        {
                            PlanarOffset offset = new PlanarOffset();
                            double value = 0.0;
                            // Text is trimmed before parsing, so whitespace and line breaks around
                            // a number in the XML do not by themselves make TryParse fail.
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88647)).InnerText.Trim(), out value);
                            offset.StartAngle = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88666)).InnerText.Trim(), out value);
                            offset.X = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88677)).InnerText.Trim(), out value);
                            offset.Y = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88688)).InnerText.Trim(), out value);
                            offset.Rotation = value;
                            sections.Add(offset);
                        }
                        return sections;
                    }
                    catch (Exception)
                    {
                    }
                }
                return alternateSections;
            }
        }
        /// <summary>
        /// North catalog, read from its own embedded resource. A file whose records match nothing
        /// yields an empty list rather than null.
        /// </summary>
        public static SectionCatalog NorthSections
        {
            get
            {
                if (northSections == null)
                {
                    try
                    {
                        Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(88772));
                        XmlDocument document = new XmlDocument();
                        using (stream) document.Load(stream);
                        XmlNodeList xmlNodeList = document.SelectNodes(ResourceLoader.GetString(88600));
                        SectionCatalog sections = new SectionCatalog();
                        foreach (XmlNode node in xmlNodeList)
                        {
                            PlanarOffset offset = new PlanarOffset();
                            // value starts at 0, but every TryParse overwrites it, so each field
                            // ends up with either its parsed number or 0.
                            double value = 0.0;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88647)).InnerText.Trim(), out value);
                            offset.StartAngle = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88666)).InnerText.Trim(), out value);
                            offset.X = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88677)).InnerText.Trim(), out value);
                            offset.Y = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88688)).InnerText.Trim(), out value);
                            offset.Rotation = value;
                            sections.Add(offset);
                        }
                        return sections;
                    }
                    catch (Exception)
                    {
                    }
                }
                return northSections;
            }
        }
        /// <summary>
        /// South catalog. Because every exception type is caught, a malformed or missing file here
        /// shows up only as a null or stale result, never as an error reaching the caller.
        /// </summary>
        public static SectionCatalog SouthSections
        {
            get
            {
                if (southSections == null)
                {
                    try
                    {
                        Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(88839));
                        XmlDocument document = new XmlDocument();
                        using (stream) document.Load(stream);
                        XmlNodeList xmlNodeList = document.SelectNodes(ResourceLoader.GetString(88600));
                        SectionCatalog sections = new SectionCatalog();
                        foreach (XmlNode node in xmlNodeList)
                        {
                            PlanarOffset offset = new PlanarOffset();
                            double value = 0.0;
                            // A record whose angle text cannot be parsed still produces an entry,
                            // with StartAngle 0, so a count of entries equals the count of matched
                            // nodes whenever no child element is missing.
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88647)).InnerText.Trim(), out value);
                            offset.StartAngle = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88666)).InnerText.Trim(), out value);
                            offset.X = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88677)).InnerText.Trim(), out value);
                            offset.Y = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88688)).InnerText.Trim(), out value);
                            offset.Rotation = value;
                            sections.Add(offset);
                        }
                        return sections;
                    }
                    catch (Exception)
                    {
                    }
                }
                return southSections;
            }
        }
        /// <summary>
        /// East catalog, parsed from its own resource name with the shared node path and child
        /// names.
        /// </summary>
        public static SectionCatalog EastSections
        {
            get
            {
                if (eastSections == null)
                {
                    try
                    {
                        Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(88908));
                        XmlDocument document = new XmlDocument();
                        using (stream) document.Load(stream);
                        XmlNodeList xmlNodeList = document.SelectNodes(ResourceLoader.GetString(88600));
                        SectionCatalog sections = new SectionCatalog();
                        foreach (XmlNode node in xmlNodeList)
                        {
                            PlanarOffset offset = new PlanarOffset();
                            double value = 0.0;
                            // Parsing depends on the thread's current culture at the time of the
                            // call, so the same file can give different numbers under different
                            // culture settings.
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88647)).InnerText.Trim(), out value);
                            offset.StartAngle = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88666)).InnerText.Trim(), out value);
                            offset.X = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88677)).InnerText.Trim(), out value);
                            offset.Y = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88688)).InnerText.Trim(), out value);
                            offset.Rotation = value;
                            sections.Add(offset);
                        }
                        return sections;
                    }
                    catch (Exception)
                    {
                    }
                }
                return eastSections;
            }
        }
        /// <summary>
        /// West catalog, built from its own embedded resource by the same node-to-entry conversion.
        /// </summary>
        public static SectionCatalog WestSections
        {
            get
            {
                if (westSections == null)
                {
                    try
                    {
                        Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(88977));
                        XmlDocument document = new XmlDocument();
                        using (stream) document.Load(stream);
                        XmlNodeList xmlNodeList = document.SelectNodes(ResourceLoader.GetString(88600));
                        SectionCatalog sections = new SectionCatalog();
                        foreach (XmlNode node in xmlNodeList)
                        {
                            PlanarOffset offset = new PlanarOffset();
                            double value = 0.0;
                            // One missing child in any record throws here and discards every entry
                            // parsed so far for this catalog, since nothing is returned until the
                            // loop completes.
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88647)).InnerText.Trim(), out value);
                            offset.StartAngle = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88666)).InnerText.Trim(), out value);
                            offset.X = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88677)).InnerText.Trim(), out value);
                            offset.Y = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88688)).InnerText.Trim(), out value);
                            offset.Rotation = value;
                            sections.Add(offset);
                        }
                        return sections;
                    }
                    catch (Exception)
                    {
                    }
                }
                return westSections;
            }
        }
        /// <summary>
        /// Steel catalog. Each returned entry is a PlanarOffset whose StartAngle, X, Y and Rotation
        /// come from one XML record.
        /// </summary>
        public static SectionCatalog SteelSections
        {
            get
            {
                if (steelSections == null)
                {
                    try
                    {
                        Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(89046));
                        XmlDocument document = new XmlDocument();
                        using (stream) document.Load(stream);
                        XmlNodeList xmlNodeList = document.SelectNodes(ResourceLoader.GetString(88600));
                        SectionCatalog sections = new SectionCatalog();
                        foreach (XmlNode node in xmlNodeList)
                        {
                            PlanarOffset offset = new PlanarOffset();
                            double value = 0.0;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88647)).InnerText.Trim(), out value);
                            offset.StartAngle = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88666)).InnerText.Trim(), out value);
                            offset.X = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88677)).InnerText.Trim(), out value);
                            offset.Y = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88688)).InnerText.Trim(), out value);
                            offset.Rotation = value;
                            // Entries are appended only after all four fields are set, so no
                            // partially filled offset is ever added to the list.
                            sections.Add(offset);
                        }
                        return sections;
                    }
                    catch (Exception)
                    {
                    }
                }
                return steelSections;
            }
        }
        /// <summary>
        /// Concrete catalog, loaded from its own resource with the same record layout as the
        /// others.
        /// </summary>
        public static SectionCatalog ConcreteSections
        {
            get
            {
                if (concreteSections == null)
                {
                    try
                    {
                        Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(89111));
                        XmlDocument document = new XmlDocument();
                        using (stream) document.Load(stream);
                        XmlNodeList xmlNodeList = document.SelectNodes(ResourceLoader.GetString(88600));
                        SectionCatalog sections = new SectionCatalog();
                        foreach (XmlNode node in xmlNodeList)
                        {
                            PlanarOffset offset = new PlanarOffset();
                            double value = 0.0;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88647)).InnerText.Trim(), out value);
                            offset.StartAngle = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88666)).InnerText.Trim(), out value);
                            offset.X = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88677)).InnerText.Trim(), out value);
                            offset.Y = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88688)).InnerText.Trim(), out value);
                            offset.Rotation = value;
                            // The list grows one entry per matched node, and nothing here removes
                            // duplicates, so identical records in the file give identical entries.
                            sections.Add(offset);
                        }
                        return sections;
                    }
                    catch (Exception)
                    {
                    }
                }
                return concreteSections;
            }
        }
        /// <summary>
        /// Timber catalog, the last getter, following the same load, parse and return steps as
        /// BaseSections.
        /// </summary>
        public static SectionCatalog TimberSections
        {
            get
            {
                if (timberSections == null)
                {
                    try
                    {
                        Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(89176));
                        XmlDocument document = new XmlDocument();
                        using (stream) document.Load(stream);
                        XmlNodeList xmlNodeList = document.SelectNodes(ResourceLoader.GetString(88600));
                        SectionCatalog sections = new SectionCatalog();
                        foreach (XmlNode node in xmlNodeList)
                        {
                            PlanarOffset offset = new PlanarOffset();
                            double value = 0.0;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88647)).InnerText.Trim(), out value);
                            offset.StartAngle = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88666)).InnerText.Trim(), out value);
                            offset.X = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88677)).InnerText.Trim(), out value);
                            offset.Y = value;
                            double.TryParse(node.SelectSingleNode(ResourceLoader.GetString(88688)).InnerText.Trim(), out value);
                            offset.Rotation = value;
                            sections.Add(offset);
                        }
                        return sections;
                    }
                    catch (Exception)
                    {
                    }
                }
                // Null here when the field was never set and the load above threw. Otherwise it is
                // whatever value the field holds.
                return timberSections;
            }
        }
    }
}
