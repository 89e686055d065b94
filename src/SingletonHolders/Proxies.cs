using Autodesk.Revit.DB;

namespace SingletonHolders
{
    // BasicOperations.cs's: what 004's repeats of its filters do at the same places (ElementFilter.cs, SelectionFilters.cs, PointLayoutUtils.Points).
    internal static class FamilyInstanceState { public static bool IsActive(FamilyInstance instance) => instance.Symbol.IsActive; }
}
