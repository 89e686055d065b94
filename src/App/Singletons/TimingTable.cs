/*
 * Builds lists of ParameterItem rows from XML documents embedded in the assembly that defines
 * ResTableClass, with one static getter per document. Each getter follows the same path: open the
 * manifest resource named by a ResourceLoader string, load it into a new XmlDocument, select row
 * nodes with the shared query, parse numeric child text into a new ParameterItem per node, set
 * Span, and append the row. The fixed-span getters read four fields and stamp a constant Span,
 * while the seven-field getters read Span from the row, and two of them scale it by 1000. The only
 * shared state is the static assembly handle, and no getter calls another, so they can be used in
 * any order.
 */
namespace App.Singletons
{
    using VeldaVo;
    using System;
    using System.IO;
    using System.Reflection;
    using System.Xml;

    /// <summary>
    /// A list of ParameterItem rows read from one embedded XML resource. Each static property
    /// builds its own table. The fixed-span tables stamp one constant Span on every row.
    /// ProfileFromConfig, ProfileFromConfigAlt, ProfileScaled and ProfileScaledLoop also read
    /// Weight1, Multiplier and Span from each row.
    /// </summary>
    public sealed class TimingTable : System.Collections.Generic.List<ParameterItem>
    {
        /// <summary>
        /// This runs once, at type initialization, outside every getter's try block. If this lookup
        /// throws, each later access to TimingTable fails with TypeInitializationException, and the
        /// getters' catch never sees it. Every resource name below must be embedded in the assembly
        /// that defines ResTableClass.
        /// </summary>
        private static System.Reflection.Assembly resourceAssembly = Assembly.GetAssembly(Type.GetTypeFromHandle(typeof(VeldaVo.ResTableClass).TypeHandle));
        /// <summary>
        /// One backing field per table property. Each getter tests its own field and returns it
        /// when loading fails.
        /// </summary>
        private static TimingTable profile120;
        private static TimingTable profile96;
        private static TimingTable profile60;
        private static TimingTable profile48;
        /// <summary>
        /// profileFromConfig, profileFromConfigAlt, profileScaled and profileScaledLoop back the
        /// seven-field tables, whose Span comes from the XML; the other ten fields back the
        /// four-field tables with a constant Span.
        /// </summary>
        private static TimingTable profileFromConfig;
        private static TimingTable profileFromConfigAlt;
        private static TimingTable profile3000;
        private static TimingTable profile2400;
        private static TimingTable profile2200;
        private static TimingTable profile1500;
        private static TimingTable profile1200;
        private static TimingTable profile900;
        /// <summary>
        /// These two back the tables whose row span is multiplied by 1000 before it is stored; each
        /// field is read only by the getter of its own property.
        /// </summary>
        private static TimingTable profileScaled;
        private static TimingTable profileScaledLoop;

        /// <summary>
        /// Private so that only the getters below create tables. Callers still receive an ordinary
        /// List and can add or remove rows in it.
        /// </summary>
        private TimingTable()
        {
        }

        /// <summary>
        /// Rows with Span fixed at 120.0. Weight1 and Multiplier are not read and keep what a new
        /// ParameterItem holds. This is the only fixed-span table that passes each field through
        /// Trim before parsing, so a change to that call affects this table alone.
        /// </summary>
        public static TimingTable Profile120
        {
            // Returns either a table parsed just now from resource 86747 or, when any step of that
            // parse throws, the value of profile120.
            get
            {
                // Loading is attempted only while the backing field is null; when it holds a
                // table, that table is returned and the resource is not opened.
                if (profile120 == null)
                {
                    // Opening the resource, loading the document and building rows share one try.
                    // Any exception at any of these steps abandons the whole table rather than
                    // returning the rows read so far.
                    try
                    {
                        // A new XmlDocument is built on each load, so no parsed state is shared
                        // between getters or between separate loads of the same table.
                        System.Xml.XmlDocument document = new XmlDocument();
                        // GetManifestResourceStream returns null rather than throwing when no
                        // embedded resource has this name; the failure then surfaces in
                        // document.Load, which throws on a null stream, and the catch below ends
                        // the getter.
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(86747));
                        // using accepts a null stream without error and closes a real one as soon
                        // as the document is loaded, before any row is parsed; the XmlDocument
                        // keeps the parsed tree, so the stream is not needed afterwards.
                        using (stream)
                        {
                            // Malformed XML throws XmlException here, which skips every row and
                            // leaves the getter through the catch.
                            document.Load(stream);
                        }
                        // 86826 selects the row nodes. Every table uses this same query, so every
                        // resource must share that row structure.
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        // The table is created only after the document has loaded, and it stays
                        // local until the loop ends, so a partly filled table never reaches a
                        // caller.
                        TimingTable table = new TimingTable();
                        // The non-generic IEnumerator hands back each node as object, which is why
                        // Current is cast to XmlNode inside the loop.
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        // Manual enumeration with try and finally does what foreach would: the
                        // enumerator is released even if a row throws partway through.
                        try
                        {
                            // A query that matches no nodes ends this loop at once, and the getter
                            // then returns an empty table rather than null, so Count 0 means an
                            // empty resource while null means a failed load.
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                // Rows are appended in node order, so table index follows document
                                // order.
                                ParameterItem onGroup = new ParameterItem();
                                // value is reused for every field. Each parse assigns it through
                                // out before it is copied, so a field cannot inherit the previous
                                // field's number. This holds only while each copy stays directly
                                // after its own parse.
                                double value = 0.0;
                                // SelectSingleNode returns null when a row lacks the element named
                                // by 86873, and reading InnerText from null throws
                                // NullReferenceException, so one incomplete row drops the whole
                                // table. Text that is present but does not parse stores 0.0
                                // instead, because TryParse sets its out value to zero on failure.
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86873)).InnerText.Trim(), out value);
                                onGroup.Size = value;
                                // Example: a Length text of 12.5 stores 12.5, while empty text or
                                // a word stores 0.0 without any exception, so a bad value cannot
                                // be told apart from a real zero once the row is built.
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText.Trim(), out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText.Trim(), out value);
                                onGroup.Weight2 = value;
                                // Load obeys the same two rules as the fields above it: a missing
                                // element abandons the table, and unparseable text becomes 0.0.
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86926)).InnerText.Trim(), out value);
                                onGroup.Load = value;
                                // Constant for this table; no span is read from the XML.
                                onGroup.Span = 120.0;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            // The as cast lets enumerators that do not implement IDisposable pass
                            // through with no cleanup.
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        // Reached only when every row parsed without an exception; in that case
                        // the catch is skipped and the backing field is not consulted.
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Reached when the field is already set or when loading threw. The exception is
                // swallowed, so callers must allow for this value being null.
                return profile120;
            }
        }

        /// <summary>
        /// Same row query and field keys as Profile120, with Span fixed at 96.0. Field text is
        /// parsed as it stands, without Trim.
        /// </summary>
        public static TimingTable Profile96
        {
            // Same flow as Profile120, reading resource 86943 and stamping Span 96.0 on every row.
            get
            {
                if (profile96 == null)
                {
                    // As in Profile120, a failure anywhere in the load discards the partial table.
                    try
                    {
                        System.Xml.XmlDocument document = new XmlDocument();
                        // The resource name is fetched from ResourceLoader on each load, so
                        // whatever string it returns for 86943 decides which embedded document
                        // this table reads.
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(86943));
                        using (stream)
                        {
                            document.Load(stream);
                        }
                        // Every node the query matches becomes one row, with no filtering, header
                        // skipping or deduplication, so two identical nodes give two identical
                        // rows.
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        TimingTable table = new TimingTable();
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                ParameterItem onGroup = new ParameterItem();
                                double value = 0.0;
                                // Raw node text goes straight to the parser here; Profile120
                                // normalizes the same fields first.
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86873)).InnerText, out value);
                                // Even without Trim, double.TryParse accepts leading and trailing
                                // spaces, tabs and line breaks, because its default number style
                                // allows white space at both ends.
                                onGroup.Size = value;
                                // That default style also allows thousands separators of the
                                // current culture: under a culture that groups with commas, a
                                // Length text of 1,200 parses as 1200.
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText, out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText, out value);
                                onGroup.Weight2 = value;
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86926)).InnerText, out value);
                                onGroup.Load = value;
                                // Every row gets 96.0 regardless of the XML.
                                onGroup.Span = 96.0;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            // Disposal stays in finally so that an exception from a row still
                            // releases the enumerator.
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Also reached after a swallowed exception, so this may be null.
                return profile96;
            }
        }

        /// <summary>
        /// Rows with Span fixed at 60.0. Field keys and row query match Profile96; only the
        /// resource name (87022) differs.
        /// </summary>
        public static TimingTable Profile60
        {
            // Resource 87022, four fields parsed raw as in Profile96, and Span 60.0 on every row.
            get
            {
                if (profile60 == null)
                {
                    // The try spans the resource lookup, the document load and every row, so the
                    // getter's only results are the finished table or the backing field below.
                    try
                    {
                        System.Xml.XmlDocument document = new XmlDocument();
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(87022));
                        using (stream)
                        {
                            document.Load(stream);
                        }
                        // If the query string selected elements that lack the expected child
                        // elements, the first such row throws and this table comes back as the
                        // backing field instead.
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        TimingTable table = new TimingTable();
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                ParameterItem onGroup = new ParameterItem();
                                // value is declared inside the loop body, so it starts at 0.0 for
                                // each row and no number carries over from the previous row.
                                double value = 0.0;
                                // Parsing uses the current culture: 60.5 reads as sixty and a half
                                // where the decimal mark is a point, but where the point is the
                                // group mark and the comma the decimal mark, the same text parses
                                // as 605.
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86873)).InnerText, out value);
                                onGroup.Size = value;
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText, out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText, out value);
                                onGroup.Weight2 = value;
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86926)).InnerText, out value);
                                onGroup.Load = value;
                                // Constant for this table, stamped after the four parsed fields.
                                onGroup.Span = 60.0;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Callers must allow for null here when loading fails.
                return profile60;
            }
        }

        /// <summary>
        /// Rows with Span fixed at 48.0, read the same way as Profile60 but from resource 87101.
        /// </summary>
        public static TimingTable Profile48
        {
            // Resource 87101; Weight1 and Multiplier are not read, as in every fixed-span table,
            // so they keep the values a new ParameterItem starts with.
            get
            {
                if (profile48 == null)
                {
                    try
                    {
                        System.Xml.XmlDocument document = new XmlDocument();
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(87101));
                        using (stream)
                        {
                            document.Load(stream);
                        }
                        // The row query is the same string for all fourteen tables, so a resource
                        // whose rows sit at a different path yields an empty table here, not an
                        // error.
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        TimingTable table = new TimingTable();
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                // A new ParameterItem is created for each node, so no two rows
                                // share an instance and a later change to one row's fields does
                                // not show in another.
                                ParameterItem onGroup = new ParameterItem();
                                double value = 0.0;
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86873)).InnerText, out value);
                                onGroup.Size = value;
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText, out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText, out value);
                                onGroup.Weight2 = value;
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86926)).InnerText, out value);
                                onGroup.Load = value;
                                // Every row of this table carries 48.0.
                                onGroup.Span = 48.0;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        // The returned table holds one item per matched node, each with Span 48.0
                        // and the four values read from that node.
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Null is possible after a failed load, as with the other tables.
                return profile48;
            }
        }

        /// <summary>
        /// Seven fields per row, with Span taken from the row instead of a constant. Size, Weight1
        /// and Load use keys 87261, 87278 and 87287, which differ from the fixed-span tables.
        /// Length and Weight2 share keys 86880 and 86903 with them. ProfileFromConfigAlt,
        /// ProfileScaled and ProfileScaledLoop parse rows the same way.
        /// </summary>
        public static TimingTable ProfileFromConfig
        {
            // Resource 87180; seven fields per row, with Span parsed from the row and stored
            // unscaled.
            get
            {
                if (profileFromConfig == null)
                {
                    try
                    {
                        System.Xml.XmlDocument document = new XmlDocument();
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(87180));
                        using (stream)
                        {
                            document.Load(stream);
                        }
                        // The row query is shared with the four-field tables, so this resource
                        // must place its rows at the same path even though each row has more child
                        // elements.
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        TimingTable table = new TimingTable();
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                ParameterItem onGroup = new ParameterItem();
                                double value = 0.0;
                                // Size comes from 87261 here, not from 86873 as in the fixed-span
                                // tables.
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87261)).InnerText, out value);
                                onGroup.Size = value;
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText, out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText, out value);
                                onGroup.Weight2 = value;
                                // In this layout 87278 fills Weight1, a field the fixed-span
                                // tables never set, and Load moves from 86926 to 87287.
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87278)).InnerText, out value);
                                onGroup.Weight1 = value;
                                bool flag5 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87287)).InnerText, out value);
                                // Load is copied before the Multiplier step, which parses into its
                                // own int variable, so value still holds the Load number here and
                                // is overwritten only by the span parse below.
                                onGroup.Load = value;
                                // Multiplier is parsed as an int into its own variable; value is
                                // left untouched by this step.
                                int count = 0;
                                // int.TryParse rejects decimals and numbers outside the int range:
                                // a Multiplier text of 2.5 or 3000000000 fails and stores 0, while
                                // 4 stores 4.
                                bool flag6 = int.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87294)).InnerText, out count);
                                onGroup.Multiplier = count;
                                // Only the span text is normalized before parsing in this layout;
                                // the other six fields are parsed raw.
                                bool flag7 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87307)).InnerText.Trim(), out value);
                                // Stored as read. ProfileScaled multiplies the same field by 1000.
                                onGroup.Span = value;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // May be null if loading threw.
                return profileFromConfig;
            }
        }

        /// <summary>
        /// Parses rows exactly like ProfileFromConfig; only the resource name (87330) differs. A
        /// layout change to one must therefore be repeated in the other.
        /// </summary>
        public static TimingTable ProfileFromConfigAlt
        {
            // Resource 87330; same seven fields and unscaled span as ProfileFromConfig.
            get
            {
                if (profileFromConfigAlt == null)
                {
                    try
                    {
                        System.Xml.XmlDocument document = new XmlDocument();
                        // A failure to find resource 87330 gives null here even if
                        // ProfileFromConfig loads fine, because the two getters share no state
                        // beyond the assembly handle.
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(87330));
                        using (stream)
                        {
                            document.Load(stream);
                        }
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        TimingTable table = new TimingTable();
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                ParameterItem onGroup = new ParameterItem();
                                double value = 0.0;
                                // Each row needs all seven elements, including Multiplier and
                                // Span; a row missing any one of them throws
                                // NullReferenceException and abandons the whole table.
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87261)).InnerText, out value);
                                onGroup.Size = value;
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText, out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText, out value);
                                onGroup.Weight2 = value;
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87278)).InnerText, out value);
                                onGroup.Weight1 = value;
                                bool flag5 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87287)).InnerText, out value);
                                onGroup.Load = value;
                                int count = 0;
                                // The default integer style accepts white space around the digits
                                // and a leading sign, so a Multiplier text of " 3 " stores 3 and
                                // "-2" stores -2.
                                bool flag6 = int.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87294)).InnerText, out count);
                                onGroup.Multiplier = count;
                                // Span text is normalized before parsing, as in ProfileFromConfig.
                                bool flag7 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87307)).InnerText.Trim(), out value);
                                // Unscaled, unlike ProfileScaledLoop.
                                onGroup.Span = value;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        // A successful load returns rows whose Weight1 and Multiplier come from
                        // the XML, unlike the fixed-span tables.
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Null after a failed load.
                return profileFromConfigAlt;
            }
        }

        /// <summary>
        /// Fixed-span table from resource 87411, with Span 3000.0 on every row and the same keys as
        /// Profile96.
        /// </summary>
        public static TimingTable Profile3000
        {
            // Resource 87411; four fields parsed raw, with Span set to the constant 3000.0.
            get
            {
                if (profile3000 == null)
                {
                    try
                    {
                        System.Xml.XmlDocument document = new XmlDocument();
                        // Nothing is cached on this path, so each time the backing field is null
                        // the resource is opened and parsed again.
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(87411));
                        using (stream)
                        {
                            document.Load(stream);
                        }
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        TimingTable table = new TimingTable();
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                ParameterItem onGroup = new ParameterItem();
                                double value = 0.0;
                                // Example row: Size 10, Length 20, Weight2 0.5 and Load 7 become
                                // an item with those four values and Span 3000.0, while Weight1
                                // and Multiplier keep whatever ParameterItem's constructor gives
                                // them.
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86873)).InnerText, out value);
                                onGroup.Size = value;
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText, out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText, out value);
                                onGroup.Weight2 = value;
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86926)).InnerText, out value);
                                onGroup.Load = value;
                                // Constant for this table.
                                onGroup.Span = 3000.0;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Null unless loading above succeeded, since the empty catch falls through to
                // here.
                return profile3000;
            }
        }

        /// <summary>
        /// Fixed-span table from resource 87492 with Span 2400.0; it reads the same four fields as
        /// Profile3000.
        /// </summary>
        public static TimingTable Profile2400
        {
            // Resource 87492; each row reads Size from 86873, Length from 86880, Weight2 from
            // 86903 and Load from 86926, then takes Span 2400.0.
            get
            {
                if (profile2400 == null)
                {
                    try
                    {
                        System.Xml.XmlDocument document = new XmlDocument();
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(87492));
                        using (stream)
                        {
                            document.Load(stream);
                        }
                        // An empty match list here gives an empty table with Count 0, which
                        // callers must handle as well as null.
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        TimingTable table = new TimingTable();
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                ParameterItem onGroup = new ParameterItem();
                                double value = 0.0;
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86873)).InnerText, out value);
                                onGroup.Size = value;
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText, out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText, out value);
                                onGroup.Weight2 = value;
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86926)).InnerText, out value);
                                // Load is the last parsed field; a NullReferenceException here
                                // still discards every row already added.
                                onGroup.Load = value;
                                // Every row gets 2400.0.
                                onGroup.Span = 2400.0;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                return profile2400;
            }
        }

        /// <summary>
        /// Fixed-span table from resource 87573 with Span 2200.0.
        /// </summary>
        public static TimingTable Profile2200
        {
            // Resource 87573; four raw fields and Span 2200.0.
            get
            {
                if (profile2200 == null)
                {
                    try
                    {
                        System.Xml.XmlDocument document = new XmlDocument();
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(87573));
                        using (stream)
                        {
                            // XmlException from a malformed resource is caught below, so a bad
                            // document is seen by callers only as a null result.
                            document.Load(stream);
                        }
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        TimingTable table = new TimingTable();
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                ParameterItem onGroup = new ParameterItem();
                                double value = 0.0;
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86873)).InnerText, out value);
                                onGroup.Size = value;
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText, out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText, out value);
                                onGroup.Weight2 = value;
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86926)).InnerText, out value);
                                onGroup.Load = value;
                                // Set after Load, so the constant overwrites nothing read from the
                                // row; this layout reads no span element at all.
                                onGroup.Span = 2200.0;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Null after any exception in the load above.
                return profile2200;
            }
        }

        /// <summary>
        /// Fixed-span table from resource 87654 with Span 1500.0.
        /// </summary>
        public static TimingTable Profile1500
        {
            // Resource 87654; four raw fields and Span 1500.0.
            get
            {
                if (profile1500 == null)
                {
                    try
                    {
                        System.Xml.XmlDocument document = new XmlDocument();
                        // If no resource matches the name for 87654, the getter returns null
                        // rather than an empty table, since the load throws on the null stream.
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(87654));
                        using (stream)
                        {
                            document.Load(stream);
                        }
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        TimingTable table = new TimingTable();
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                ParameterItem onGroup = new ParameterItem();
                                double value = 0.0;
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86873)).InnerText, out value);
                                onGroup.Size = value;
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText, out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText, out value);
                                onGroup.Weight2 = value;
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86926)).InnerText, out value);
                                onGroup.Load = value;
                                // Span is the only field not taken from the row, so every item in
                                // this table reports 1500.0 whatever the XML holds.
                                onGroup.Span = 1500.0;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Callers cannot tell from this value which step failed; the exception is
                // discarded in the catch above.
                return profile1500;
            }
        }

        /// <summary>
        /// Fixed-span table from resource 87735 with Span 1200.0.
        /// </summary>
        public static TimingTable Profile1200
        {
            // Resource 87735; four raw fields and Span 1200.0.
            get
            {
                if (profile1200 == null)
                {
                    try
                    {
                        System.Xml.XmlDocument document = new XmlDocument();
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(87735));
                        using (stream)
                        {
                            document.Load(stream);
                        }
                        // Rows come back in the order the query returns them, which is document
                        // order for SelectNodes.
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        TimingTable table = new TimingTable();
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                ParameterItem onGroup = new ParameterItem();
                                double value = 0.0;
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86873)).InnerText, out value);
                                onGroup.Size = value;
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText, out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText, out value);
                                onGroup.Weight2 = value;
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86926)).InnerText, out value);
                                onGroup.Load = value;
                                // Every row of this table has the same Span; per-row spans are
                                // available only from the seven-field tables.
                                onGroup.Span = 1200.0;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Null after a failed load, as in the other getters.
                return profile1200;
            }
        }

        /// <summary>
        /// Fixed-span table from resource 87816 with Span 900.0. Weight1 and Multiplier are left
        /// unset, as in the other fixed-span tables.
        /// </summary>
        public static TimingTable Profile900
        {
            // Resource 87816; four raw fields and Span 900.0.
            get
            {
                if (profile900 == null)
                {
                    try
                    {
                        System.Xml.XmlDocument document = new XmlDocument();
                        // This resource must be embedded in the same assembly as ResTableClass,
                        // since resourceAssembly is the only assembly searched.
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(87816));
                        using (stream)
                        {
                            document.Load(stream);
                        }
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        TimingTable table = new TimingTable();
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                ParameterItem onGroup = new ParameterItem();
                                double value = 0.0;
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86873)).InnerText, out value);
                                onGroup.Size = value;
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText, out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText, out value);
                                onGroup.Weight2 = value;
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86926)).InnerText, out value);
                                onGroup.Load = value;
                                // Stamped last, after the four parsed fields, so no row value can
                                // replace it.
                                onGroup.Span = 900.0;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Null when loading threw above.
                return profile900;
            }
        }

        /// <summary>
        /// Reads resource 87897 with the same keys and parsing as ProfileFromConfig. The difference
        /// is that the span read from each row is multiplied by 1000 before it is stored.
        /// </summary>
        public static TimingTable ProfileScaled
        {
            // Resource 87897; seven fields per row, with the span text scaled by 1000 before it is
            // stored.
            get
            {
                if (profileScaled == null)
                {
                    try
                    {
                        System.Xml.XmlDocument document = new XmlDocument();
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(87897));
                        using (stream)
                        {
                            document.Load(stream);
                        }
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        TimingTable table = new TimingTable();
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                ParameterItem onGroup = new ParameterItem();
                                double value = 0.0;
                                // Size here uses 87261, as in ProfileFromConfig; a row built for
                                // the four-field layout would lack this element and abandon the
                                // table.
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87261)).InnerText, out value);
                                onGroup.Size = value;
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText, out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText, out value);
                                onGroup.Weight2 = value;
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87278)).InnerText, out value);
                                onGroup.Weight1 = value;
                                bool flag5 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87287)).InnerText, out value);
                                onGroup.Load = value;
                                int count = 0;
                                bool flag6 = int.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87294)).InnerText, out count);
                                onGroup.Multiplier = count;
                                // If the span text fails to parse, value is 0.0 and the
                                // multiplication below leaves it at 0.0, so an unreadable span is
                                // stored as 0 rather than rejected.
                                bool flag7 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87307)).InnerText.Trim(), out value);
                                // This runs after all other fields have been copied, so only Span
                                // is scaled. A row text of 2.4 gives 2400.0 and 0.9 gives 900.0,
                                // the same numbers that Profile2400 and Profile900 stamp.
                                value *= 1000.0;
                                // The stored Span is the scaled number; the text read from the row
                                // is not kept anywhere in the item.
                                onGroup.Span = value;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // May be null if loading threw.
                return profileScaled;
            }
        }

        /// <summary>
        /// Identical to ProfileScaled apart from the resource name (87980); both multiply the row
        /// span by 1000.
        /// </summary>
        public static TimingTable ProfileScaledLoop
        {
            // Resource 87980; seven fields per row, with the span scaled by 1000 as in
            // ProfileScaled.
            get
            {
                if (profileScaledLoop == null)
                {
                    try
                    {
                        System.Xml.XmlDocument document = new XmlDocument();
                        System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(ResourceLoader.GetString(87980));
                        using (stream)
                        {
                            document.Load(stream);
                        }
                        // A query match with no nodes gives an empty table here, as in every other
                        // getter.
                        System.Xml.XmlNodeList nodeList = document.SelectNodes(ResourceLoader.GetString(86826));
                        TimingTable table = new TimingTable();
                        System.Collections.IEnumerator enumerator = nodeList.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Xml.XmlNode currentNode = (System.Xml.XmlNode) enumerator.Current;
                                ParameterItem onGroup = new ParameterItem();
                                double value = 0.0;
                                bool flag = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87261)).InnerText, out value);
                                onGroup.Size = value;
                                bool flag2 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86880)).InnerText, out value);
                                onGroup.Length = value;
                                bool flag3 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(86903)).InnerText, out value);
                                onGroup.Weight2 = value;
                                bool flag4 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87278)).InnerText, out value);
                                onGroup.Weight1 = value;
                                bool flag5 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87287)).InnerText, out value);
                                onGroup.Load = value;
                                int count = 0;
                                bool flag6 = int.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87294)).InnerText, out count);
                                onGroup.Multiplier = count;
                                // Trim runs before parsing, so a span text of " 0.75 " becomes
                                // 0.75 and then 750.0 after scaling.
                                bool flag7 = double.TryParse(currentNode.SelectSingleNode(ResourceLoader.GetString(87307)).InnerText.Trim(), out value);
                                // Same step as ProfileScaled: a row text of 1.5 gives 1500.0.
                                value *= 1000.0;
                                // Weight1, Load and the other fields are stored unscaled; only
                                // Span carries the factor of 1000.
                                onGroup.Span = value;
                                table.Add(onGroup);
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = enumerator as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        return table;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Null when the load above threw, since the catch falls through to this return.
                return profileScaledLoop;
            }
        }
    }
}
