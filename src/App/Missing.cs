using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Autodesk.Navisworks.Api;
using Matrix3D = System.Windows.Media.Media3D.Matrix3D;

namespace App
{
    /// <summary>Base of the cached web-request class (ContentSettings): the one instance, and the source and its cached answer.</summary>
    public abstract class ContentSettingsBase
    {
        protected static bool initialized;

        protected static ContentSettingsBase instance;

        protected string sourceUri;

        protected string loadedContent;
    }

    /// <summary>The window hosting the plug-in's screens, as the about box holds it; nothing calls members of it.</summary>
    public sealed class PluginHost
    {
    }

    internal static class PluginStatics
    {
        /// <summary>Unit picked for showing coordinates; -1 while none is picked.</summary>
        internal static int SelectedIndex = -1;
    }

    internal static class ItemSource
    {
        /// <summary>The default input, the whole document, by its title.</summary>
        internal static string DefaultName(Document document) => document.Title;
    }

    internal static class InputExtentions
    {
        /// <summary>The names of the document's selection sets, folders walked in order.</summary>
        internal static List<string> SelectionSetNames(Document document)
        {
            List<string> names = new List<string>();
            AddSetNames(document.SelectionSets.RootItem, names);
            return names;
        }

        private static void AddSetNames(GroupItem folder, List<string> names)
        {
            foreach (SavedItem item in folder.Children)
            {
                if (item is GroupItem subfolder)
                    AddSetNames(subfolder, names);
                else
                    names.Add(item.DisplayName);
            }
        }
    }

    internal static class ProjectFiles
    {
        /// <summary>The folder as a full path ending in one separator.</summary>
        internal static string NormalizeFolder(string folder) => Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
    }

    internal static class FormExtentions
    {
        internal static void Resizable(DataGridView grid, DataGridViewColumnHeadersHeightSizeMode headerMode)
        {
            grid.AllowUserToResizeColumns = true;
            grid.ColumnHeadersHeightSizeMode = headerMode;
        }
    }

    public sealed partial class ModelItemTransform
    {
        /// <summary>Takes the item's axes, placement matrix and length (its longest bounding-box side).</summary>
        private void LoadTransform(ModelItem e)
        {
            Transform3D transform = e.Transform;
            xAxis = transform.XAxis;
            yAxis = transform.YAxis;
            zAxis = transform.ZAxis;
            Vector3D origin = transform.Translation;
            matrix = new Matrix3D(xAxis.X, xAxis.Y, xAxis.Z, 0, yAxis.X, yAxis.Y, yAxis.Z, 0, zAxis.X, zAxis.Y, zAxis.Z, 0, origin.X, origin.Y, origin.Z, 1);
            BoundingBox3D box = e.BoundingBox();
            length = Math.Max(box.Max.X - box.Min.X, Math.Max(box.Max.Y - box.Min.Y, box.Max.Z - box.Min.Z));
        }
    }

    public partial class PointRecord2
    {
        // Length of one unit in metres, by unit number: 1 metres, 2 inches, 3 international feet, 4 US survey feet.
        private static readonly double[] UnitLengths = { 1.0, 1.0, 0.0254, 0.3048, 1200.0 / 3937.0 };

        /// <summary>A coordinate held in the internal unit, shown in the given unit with three decimals.</summary>
        private string FormatCoordinate(int unit, double value)
        {
            double shown = value * UnitLengths[InternalUOM] / UnitLengths[unit];
            return shown.ToString("0.000");
        }
    }
}
