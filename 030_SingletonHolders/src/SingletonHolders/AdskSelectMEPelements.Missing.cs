using Autodesk.Revit.DB;

namespace SingletonHolders
{
    internal sealed partial class SleeveSelectionFilter
    {
        private sealed partial class ElementBox
        {
            public bool Matches(DevicePoint point) => point.ElementId == Element.Id;
        }

        private sealed partial class ElementIdBox
        {
            public bool Matches(DevicePoint point) => point.ElementId == ChildId;
        }
    }

    public static partial class PositionConstants
    {
        /// <summary>The element's parameter of this name, where ElementDataStore keeps its data.</summary>
        public static Parameter GetParameter(Element element, string parameterName, string groupName, ParameterType type, bool isInstance, bool searchable) => element.LookupParameter(parameterName);
    }
}
