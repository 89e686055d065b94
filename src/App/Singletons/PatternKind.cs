/*
 * Defines pattern kinds numbered one to four plus a zero "none" kind, with a second set of names
 * aliased to the same values.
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
    #region Enums
    public enum PatternKind
    {
        PatternOne = 1,
        PatternTwo = 2,
        PatternThree = 3,
        PatternFour = 4,
        /// <summary>
        /// Zero is the enum's default, so an unassigned field reads as PatternNone.
        /// </summary>
        PatternNone = 0,
        /// <summary>
        /// Each alias shares its number with a Pattern name, so the two compare equal.
        /// </summary>
        XgEndToEnd = PatternOne, XgOuterToInner = PatternTwo, HgEndToEnd = PatternThree, HgOuterToInner = PatternFour, None = PatternNone
    }
    #endregion  Enums
}
