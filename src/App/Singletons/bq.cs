/*
 * Describes a hanger layout. HangerLayoutBuilder's constructor fills Sections with eight
 * LayoutSection entries; each gets a name, layer strings, a LayerName and note strings fetched
 * through ResourceLoader.czs, while the five part lists start empty. LayoutSection groups those
 * strings with a list of AutoCAD block references. The part classes all derive from
 * HangerPartBase, which supplies a label and a quantity, and each adds its own measurements as
 * public fields with no validation.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Collections.Generic;

namespace App.Singletons {

    // The sections to start off by
    internal sealed class HangerLayoutBuilder {
        // List of all sections
        public List<LayoutSection> Sections;

        // Identification of blocks
        private const string strutStyleBlk = "STRUTSTYLE";
        private const string angleIronStyleBlk = "ANGLEIRONSTYLE";
        private const string rodStyleBlk = "RODSTYLE";
        private const string standardGaugeBlk = "STRAPGAUGE";
        private const string hangerStyleBlk = "HANGERSTYLE";

        /// <summary>
        /// All five part lists start empty, and nothing in this constructor adds to them.
        /// </summary>
        public List<StrutPart> Struts = new List<StrutPart>();
        public List<AngleIronPart> AngleIrons = new List<AngleIronPart>();
        public List<RodPart> Rods = new List<RodPart>();
        public List<StrapGaugePart> StrapGauges = new List<StrapGaugePart>();
        public List<HangerPart> Hangers = new List<HangerPart>();

        public HangerLayoutBuilder() {
            Sections = new List<LayoutSection>();

            // Each block below adds a section and then reaches it through Sections[Sections.Count
            // - 1]. The steps must therefore follow that Add directly, because another Add in
            // between would put the layers and notes on the wrong section.
            Sections.Add(new LayoutSection(ResourceLoader.czs(90163)));
            // subList is the section's own Layers list, not a copy, so the AddRange below changes
            // the section itself.
            List<string> subList = Sections[Sections.Count - 1].Layers;
            List<string> spacingList = new List<string>();
            // Keys are gathered in a temporary list and appended with AddRange, so they land after
            // anything already in Layers, in the order added.
            spacingList.Add(ResourceLoader.czs(90326));
            spacingList.Add(ResourceLoader.czs(90347));
            subList.AddRange(spacingList);
            Sections[Sections.Count - 1].LayerName = ResourceLoader.czs(90916);
            List<string> subList2 = Sections[Sections.Count - 1].Notes;
            List<string> loadingList = new List<string>();
            loadingList.Add(ResourceLoader.czs(90451));
            loadingList.Add(ResourceLoader.czs(90508));
            loadingList.Add(ResourceLoader.czs(90368));
            subList2.AddRange(loadingList);

            // The second section repeats the first one's layer keys, LayerName key and note keys.
            // Only its name key differs.
            Sections.Add(new LayoutSection(ResourceLoader.czs(90140)));
            List<string> subList3 = Sections[Sections.Count - 1].Layers;
            List<string> spacingList2 = new List<string>();
            spacingList2.Add(ResourceLoader.czs(90326));
            spacingList2.Add(ResourceLoader.czs(90347));
            subList3.AddRange(spacingList2);
            Sections[Sections.Count - 1].LayerName = ResourceLoader.czs(90916);
            List<string> subList4 = Sections[Sections.Count - 1].Notes;
            List<string> loadingList2 = new List<string>();
            loadingList2.Add(ResourceLoader.czs(90451));
            loadingList2.Add(ResourceLoader.czs(90508));
            loadingList2.Add(ResourceLoader.czs(90368));
            subList4.AddRange(loadingList2);

            // Sections three to six each take one layer key, the same LayerName key and one note
            // key.
            Sections.Add(new LayoutSection(ResourceLoader.czs(90254)));
            List<string> subList5 = Sections[Sections.Count - 1].Layers;
            List<string> spacingList3 = new List<string>();
            spacingList3.Add(ResourceLoader.czs(90640));
            subList5.AddRange(spacingList3);
            Sections[Sections.Count - 1].LayerName = ResourceLoader.czs(90927);
            List<string> subList6 = Sections[Sections.Count - 1].Notes;
            List<string> loadingList3 = new List<string>();
            loadingList3.Add(ResourceLoader.czs(90537));
            subList6.AddRange(loadingList3);

            Sections.Add(new LayoutSection(ResourceLoader.czs(90196)));
            List<string> subList7 = Sections[Sections.Count - 1].Layers;
            List<string> spacingList4 = new List<string>();
            spacingList4.Add(ResourceLoader.czs(90640));
            subList7.AddRange(spacingList4);
            Sections[Sections.Count - 1].LayerName = ResourceLoader.czs(90927);
            List<string> subList8 = Sections[Sections.Count - 1].Notes;
            List<string> loadingList4 = new List<string>();
            loadingList4.Add(ResourceLoader.czs(90537));
            subList8.AddRange(loadingList4);

            Sections.Add(new LayoutSection(ResourceLoader.czs(32261)));
            List<string> subList9 = Sections[Sections.Count - 1].Layers;
            List<string> spacingList5 = new List<string>();
            spacingList5.Add(ResourceLoader.czs(90640));
            subList9.AddRange(spacingList5);
            Sections[Sections.Count - 1].LayerName = ResourceLoader.czs(90927);
            List<string> subList10 = Sections[Sections.Count - 1].Notes;
            List<string> loadingList5 = new List<string>();
            loadingList5.Add(ResourceLoader.czs(90537));
            subList10.AddRange(loadingList5);

            Sections.Add(new LayoutSection(ResourceLoader.czs(90227)));
            List<string> subList11 = Sections[Sections.Count - 1].Layers;
            List<string> spacingList6 = new List<string>();
            spacingList6.Add(ResourceLoader.czs(90640));
            subList11.AddRange(spacingList6);
            Sections[Sections.Count - 1].LayerName = ResourceLoader.czs(90927);
            List<string> subList12 = Sections[Sections.Count - 1].Notes;
            List<string> loadingList6 = new List<string>();
            loadingList6.Add(ResourceLoader.czs(90537));
            subList12.AddRange(loadingList6);

            // The seventh section has its own layer and LayerName keys. Its notes share their last
            // key with the first two sections.
            Sections.Add(new LayoutSection(ResourceLoader.czs(90273)));
            List<string> subList13 = Sections[Sections.Count - 1].Layers;
            List<string> spacingList7 = new List<string>();
            spacingList7.Add(ResourceLoader.czs(90689));
            subList13.AddRange(spacingList7);
            Sections[Sections.Count - 1].LayerName = ResourceLoader.czs(90942);
            List<string> subList14 = Sections[Sections.Count - 1].Notes;
            List<string> loadingList7 = new List<string>();
            loadingList7.Add(ResourceLoader.czs(90708));
            loadingList7.Add(ResourceLoader.czs(90368));
            subList14.AddRange(loadingList7);

            // The eighth section reuses the first section's two layer keys and the seventh
            // section's note keys, with its own LayerName key.
            Sections.Add(new LayoutSection(ResourceLoader.czs(90294)));
            List<string> subList15 = Sections[Sections.Count - 1].Layers;
            List<string> spacingList8 = new List<string>();
            spacingList8.Add(ResourceLoader.czs(90326));
            spacingList8.Add(ResourceLoader.czs(90347));
            subList15.AddRange(spacingList8);
            Sections[Sections.Count - 1].LayerName = ResourceLoader.czs(90985);
            List<string> subList16 = Sections[Sections.Count - 1].Notes;
            List<string> loadingList8 = new List<string>();
            loadingList8.Add(ResourceLoader.czs(90708));
            loadingList8.Add(ResourceLoader.czs(90368));
            subList16.AddRange(loadingList8);
        }
    }

    // Contains the section name and its block references and string lists
    internal sealed class LayoutSection {
        // The section name
        public string Name;
        /// <summary>
        /// HangerLayoutBuilder fills only Layers, LayerName and Notes, so BlockReferences and
        /// Labels are still empty after it runs.
        /// </summary>
        public List<BlockReference> BlockReferences;
        public List<string> Layers;
        public List<string> Labels;
        public List<string> Notes;
        /// <summary>
        /// This constructor does not set LayerName, so it stays null until assigned;
        /// HangerLayoutBuilder sets it for each section it creates.
        /// </summary>
        public string LayerName;
        /// <summary>
        /// All four lists are created here, so none is null right after construction, though the
        /// public fields can be reassigned later.
        /// </summary>
        public LayoutSection(string name) {
            Name = name;
            BlockReferences = new List<BlockReference>();
            Layers = new List<string>();
            Labels = new List<string>();
            Notes = new List<string>();
        }
    }

    // Common attributes of a part
    internal class HangerPartBase {
        /// <summary>
        /// Label defaults to an empty string and Quantity to 1, so a new part has a non-null label
        /// and a quantity of one.
        /// </summary>
        public string Label = "";
        public int Quantity = 1;
        public HangerPartBase() {
        }
    }

    // Strut part
    internal sealed class StrutPart : HangerPartBase {
        /// <summary>
        /// Length starts at 0, as do the other double fields of the part classes, since none of
        /// their constructors sets a value.
        /// </summary>
        public double Length;
        public StrutPart() {
        }
    }

    // Angle iron part
    internal sealed class AngleIronPart : HangerPartBase {
        public double Width;
        public double Height;
        public double Depth;

        public AngleIronPart() {
        }
    }

    // Rod part
    internal sealed class RodPart : HangerPartBase {
        public double Diameter;
        public double Spacing;
        public double Offset;

        public RodPart() {
        }
    }

    // Strap gauge part
    internal sealed class StrapGaugePart : HangerPartBase {
        /// <summary>
        /// These are four separate edge values. Nothing here ties Left to Right or Top to Bottom.
        /// </summary>
        public double Left;
        public double Top;
        public double Right;
        public double Bottom;

        public StrapGaugePart() {
        }
    }

    // Hanger part
    internal sealed class HangerPart : HangerPartBase {
        public double Radius;

        public HangerPart() {
        }
    }

    // Part with a size range
    internal sealed class DimensionPart : HangerPartBase {
        /// <summary>
        /// MinSize and MaxSize are independent fields, and nothing here keeps MinSize at or below
        /// MaxSize.
        /// </summary>
        public double MinSize;
        public double MaxSize;

        public DimensionPart() {
        }
    }
}
