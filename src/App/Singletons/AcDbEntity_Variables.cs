/*
 * These enumerations list option sets for spacing, views, anchors and label styles, each backed by
 * small consecutive integers starting at zero.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.ApplicationServices;
using System.Windows.Forms;

namespace App.Singletons
{
    public enum SpacingMode
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        /// <summary>
        /// Standard shares the value 0 with Option0. For enums with duplicate values, .NET does not
        /// specify which name ToString returns, so parsing or displaying these names may show
        /// either one.
        /// </summary>
        Standard = Option0
    }



    public enum ViewMode
    {
        View0 = 0,
        View1 = 1,
        View2 = 2,
        View3 = 3,
        View4 = 4,
        View5 = 5,
        View6 = 6,
        View7 = 7
    }



    public enum AnchorKind
    {
        Anchor0 = 0,
        Anchor1 = 1,
        Anchor2 = 2,
        Anchor3 = 3,
        /// <summary>
        /// Each alias is another name for the numeric value above it, so Hanger and Anchor3 compare
        /// equal and both store as 3.
        /// </summary>
        Standard = Anchor0, Extended = Anchor1, Pattern = Anchor2, Hanger = Anchor3,

    }


    public enum LabelStyle
    {
        Style0 = 0,
        Style1 = 1,
        Style2 = 2,
        Style3 = 3,
        Style4 = 4
    }
}
