/*
 * Declares two contracts: a part record with quantity and sizing values, and an item placed at an
 * AutoCAD point with visibility and size.
 */
namespace App.Singletons
{
    internal interface IPartRecord
    {
        string PartNumber { get; set; }
        int Quantity { get; set; }
        /// <summary>
        /// Callers using this interface can only read Description and Length, since no setter is
        /// declared.
        /// </summary>
        string Description { get; }
        double RodSize { get; set; }
        double StrapWidth { get; set; }
        int StrapGauge { get; set; }
        double SupportWidth { get; set; }
        double Length { get; }
    }

    internal interface IPlacedItem
    {
        bool IsVisible { get; set; }
        Autodesk.AutoCAD.Geometry.Point3d InsertionPoint { get; set; }
        double Width { get; }
        double Height { get; }
    }
}
