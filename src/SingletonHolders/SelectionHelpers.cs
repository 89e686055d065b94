using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

namespace SingletonHolders
{
    /// <summary>
    /// The selection helpers the add-in's start and SingletonHolders.cs call and BasicOperations.cs's filters call (the rest of the class is in BasicOperations.cs).
    /// </summary>
    internal sealed partial class SelectionHelpers
    {
        public static bool HasToposurfaces(Document document) => new FilteredElementCollector(document).OfClass(typeof(TopographySurface)).GetElementCount() > 0;

        /// <summary>The element that stands for the document, where its data is stored.</summary>
        public static Element dhv(Document document) => document.ProjectInformation;

        public static double PointDistance(XYZ point1, XYZ point2) => point1.DistanceTo(point2);

        public static List<ElementId> GetElementIds(List<Element> elements) => elements.ConvertAll(e => e.Id);

        /// <summary>The family LoadFamilyCommand loads: its work is not in the code.</summary>
        public static Family dlh(Document document) => throw new NotImplementedException("its work is not in the code");

        /// <summary>What LoadFamilyCommand's dialog shows of the family: its work is not in the code.</summary>
        public static object dlq(Family family) => throw new NotImplementedException("its work is not in the code");

        /// <summary>The sleeve types SleeveSelectionFilter checks: its work is not in the code.</summary>
        public static List<ElementId> GetSleeveTypeIds(Document document, bool checkSleeveState) => throw new NotImplementedException("its work is not in the code");
    }
}
