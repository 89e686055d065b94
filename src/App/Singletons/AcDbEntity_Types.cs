/*
 * These enumerations define the category, shape and sort-mode values used by the point classes.
 * HangerPoint stores PipeType.PIPE.ToString(), the text "PIPE", as its default Type and
 * ShapeKind.Shape3 as its default Shape. ControlPoint and HangerPoint switch on SortOrderKind to
 * choose how they compare.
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
    public enum PipeType
    {
        DUCT = 0,
        PIPE = 1,
        SLEEVE = 2,
        CHASE = 3,
        ELEC = 4,
        ESLEEVE = 5,
        SPRINK=6,
        FSLEEVE=7,
        TRAPEZE=8,
        WALL=9,
        STRAP=10,
        Rod=11,
        WIRE=12,
        NONE=13,
    }




    public enum ShapeKind
    {
        Shape0 = 0,
        Shape1 = 1,
        Shape2 = 2,
        Shape3 =3
    }



    /// <summary>
    /// In the point classes Order1 sorts by point number and is the default. HangerPoint also
    /// treats Order2 as a sort by type, and the other values fall to an easting-then-northing sort.
    /// </summary>
    public enum SortOrderKind
    {
        Order0 = 0,
        Order1 = 1,
        Order2 = 2
    }
}
