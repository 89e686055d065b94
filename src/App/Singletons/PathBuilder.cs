/*
 * Holds the point list and hanger-marker list a path is built into, along with the export settings
 * given at construction.
 */
namespace App.Singletons
{
    using Autodesk.AutoCAD.Geometry;
    using System.Collections.Generic;

    public sealed class PathBuilder
    {
        public List<Point3d> Points;
        public List<HangerPoint> Markers;
        private MepExportSettings settings;

        private int level;

        public PathBuilder(MepExportSettings exportSettings)
        {
            this.settings = exportSettings;
            this.Points = new List<Point3d>();
            this.Markers = new List<HangerPoint>();
        }
    }
}
