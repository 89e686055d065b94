/*
 * Defines helper state and a family of Revit selection filters that decide which elements a user
 * may pick interactively. Each filter implements ISelectionFilter: AllowElement does the real
 * test, while AllowReference returns true, so reference picks such as faces or edges are never
 * narrowed. Most filters first check the element's runtime type or category, then apply an
 * optional list of allowed names, where an empty list means no name restriction. The length
 * filters add optional bounds on the straight distance between a curve's endpoints.
 * SelectionHelpers also holds static values shared by every caller in the process, such as unit
 * factors, tolerances and cached records.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI.Selection;

namespace SingletonHolders
{
    internal sealed partial class SelectionHelpers
    {
        #region Variables
        public static string SharedLabel = "";

        #endregion

        /// <summary>
        /// Static tolerances; they are plain static fields rather than constants, so they can be
        /// changed at run time.
        /// </summary>
        static double tol = 0.0001;

        static double tol_feet = 1 * 1E-9;

        /// <summary>
        /// These are the foot-to-millimetre, foot-to-metre and cubic-foot-to-cubic-metre factors,
        /// matching 304.8, 0.3048 and 0.3048 cubed within double rounding; Revit's internal lengths
        /// are in feet.
        /// </summary>
        const double feet_to_mm = 304.79999999999995;

        const double feet_to_m = 0.30479999999999996;

        const double cubicfeet_to_cubicm = 0.02831684659199999;

        /// <summary>
        /// Built-in parameter ids made from raw negative integers. The Part-based filters below
        /// read these from Part elements as strings to get each part's category, family,
        /// description and type texts.
        /// </summary>
        internal const BuiltInParameter PartCategoryParameter = (BuiltInParameter)(-1001125);

        internal const BuiltInParameter PartFamilyParameter = (BuiltInParameter)(-1001126);

        internal const BuiltInParameter PartDescriptionParameter = (BuiltInParameter)(-1001127);

        internal const BuiltInParameter PartTypeParameter = (BuiltInParameter)(-1001132);

        /// <summary>
        /// Each of these three tolerance properties returns the same fixed value, so whichever one
        /// a caller uses, it gets the same threshold.
        /// </summary>
        public static double SmallTolerance
        {
            get
            {
                return 1 * 1E-9;

            }
        }

        public static double MinimumTolerance
        {
            get
            {
                return 1 * 1E-9;

            }
        }

        public static double MaximumTolerance
        {
            get
            {
                return 1 * 1E-9;
            }
        }

        public const string ApplicationCode = "CALVETO";

        /// <summary>
        /// Static and mutable, so its contents are shared by every caller and last as long as the
        /// loaded assembly; entries added in one command stay visible to the next.
        /// </summary>
        public static List<FamilyPlacement> CachedRecords = new List<FamilyPlacement>();

        static int iViewType = 0, iViewDCType = 0;
        /// <summary>
        /// Pairs a transform with a text label so the two can be passed around together.
        /// </summary>
        public struct NamedPlacement
        {
            public Transform Placement;
            public string Label;
        }

        private enum SelectorMode
        {
            Unspecified,
            Primary,
            Secondary,
            Tertiary,
            Quaternary,
            Quinary,
            Senary,
            Septenary,
            Octonary
        }

        /// <summary>
        /// Accepts only elements whose runtime type is exactly the given type. Because GetType() is
        /// compared with ==, subclasses of allowType are rejected; passing typeof(Wall) would not
        /// admit a type derived from Wall.
        /// </summary>
        private sealed class TypeSelectionFilter : ISelectionFilter
        {
            private Type allowType;

            public TypeSelectionFilter(Type type)
            {
                allowType = type;
            }

            public bool AllowElement(Element e)
            {
                return e.GetType() == allowType;
            }

            public bool AllowReference(Reference r, XYZ p)
            {
                return true;
            }
        }
    }


    #region Entities Filter Classes

    /// <summary>
    /// Accepts family instances, optionally narrowed by family and by symbol. Despite its name,
    /// allowElementIds is compared against the instance's family id, not its own element id.
    /// </summary>
    public sealed class FamilyIdFilter : ISelectionFilter
    {
        private List<ElementId> allowElementIds;
        private List<ElementId> allowSymbolIds;

        /// <summary>
        /// Both lists are copied, so the caller can change its own lists later without affecting
        /// this filter; a null argument becomes an empty list, which means no restriction for that
        /// level.
        /// </summary>
        public FamilyIdFilter(List<ElementId> elementIds = null, List<ElementId> symbolIds = null)
        {
            allowElementIds = elementIds == null ? new List<ElementId>() : new List<ElementId>(elementIds);
            allowSymbolIds = symbolIds == null ? new List<ElementId>() : new List<ElementId>(symbolIds);
        }

        #region ISelectionFilter Members
        public bool AllowElement(Element e)
        {
            FamilyInstance inst = e as FamilyInstance;
            if (inst != null)
            {
                // With family ids {F} and symbol ids {S1}, an instance of family F with symbol S2
                // passes this check but is rejected below; with an empty family list every family
                // passes here.
                if (allowElementIds.Count == 0 || allowElementIds.Contains(inst.Symbol.Family.Id))
                {
                    if (allowSymbolIds.Count > 0)
                    {
                        if (!allowSymbolIds.Contains(inst.Symbol.Id))
                            return false;
                    }
                    return true;
                }
            }
            return false;
        }

        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Accepts only elements whose id is in a fixed list. Contains is a linear search, so a very
    /// long list makes each hover test slower.
    /// </summary>
    public sealed class ElementIdFilter : ISelectionFilter
    {
        private List<ElementId> allowElementIds;

        public ElementIdFilter(List<ElementId> elementIds)
        {
            // The list is copied; a null list makes this constructor throw an
            // ArgumentNullException.
            allowElementIds = new List<ElementId>(elementIds);
        }

        public ElementIdFilter(List<Element> elements)
        {
            // Builds the id list through SelectionHelpers.GetElementIds; the element objects
            // themselves are not stored.
            allowElementIds = SelectionHelpers.GetElementIds(elements);
        }

        #region ISelectionFilter Members
        public bool AllowElement(Element e)
        {
            if (allowElementIds.Contains(e.Id))
                return true;
            return false;
        }

        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }
        #endregion
    }

    sealed class ElementTypeFilter : ISelectionFilter
    {
        /// <summary>
        /// Accepts any element whose category allows bound parameters; elements with no category,
        /// such as some internal or non-model elements, are rejected.
        /// </summary>
        public bool AllowElement(Element e)
        {
            if (e.Category != null)
                return e.Category.AllowsBoundParameters;
            return false;
        }
        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }
    }
    sealed class ImportOrPointCloudFilter : ISelectionFilter
    {
        public bool AllowElement(Element e)
        {
            // Both casts are tried, so an element passes if it is either an import instance or a
            // point cloud instance.
            ImportInstance import = e as ImportInstance;
            PointCloudInstance cloud = e as PointCloudInstance;
            return import != null || cloud != null;
        }
        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }
    }
    sealed class CurveLocationFilter : ISelectionFilter
    {
        public bool AllowElement(Element e)
        {
            // Accepts any element located by a curve, such as walls or line-based elements;
            // point-located or unlocated elements fail the cast and are rejected.
            LocationCurve loc = e.Location as LocationCurve;
            return loc != null;
        }
        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }
    }
    sealed class TopographySurfaceFilter : ISelectionFilter
    {
        public bool AllowElement(Element e)
        {
            // Exact type match again, so only TopographySurface itself is accepted, not a type
            // derived from it.
            return e.GetType() == typeof(TopographySurface);
        }
        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }
    }
    sealed class ExtrusionFilter : ISelectionFilter
    {
        public bool AllowElement(Element e)
        {
            // Only elements whose runtime type is exactly Extrusion are accepted.
            return e.GetType() == typeof(Extrusion);
        }
        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }
    }

    /// <summary>
    /// Wraps a raw window handle as an IWin32Window so a Windows Forms dialog can be shown with
    /// that window as its owner.
    /// </summary>
    public sealed class WindowHandleWrapper : System.Windows.Forms.IWin32Window
    {
        private IntPtr _hwnd;
        public WindowHandleWrapper(IntPtr h)
        {
            _hwnd = h;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }



    /// <summary>
    /// Accepts only walls whose type kind is Basic, optionally narrowed to exact wall type names;
    /// stacked and curtain walls are rejected.
    /// </summary>
    public sealed class BasicWallFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        private List<string> allowElementNames;

        public BasicWallFilter(List<string> elementNames)
        {
            // The names are copied; a null list throws, so callers wanting no name restriction
            // pass an empty list.
            allowElementNames = new List<string>(elementNames);
        }

        public bool AllowElement(Element e)
        {
            Wall inst = e as Wall;

            if (inst != null)
            {
                if (inst.WallType.Kind == WallKind.Basic)
                {
                    // Names are compared exactly and case-sensitively against WallType.Name; an
                    // empty list admits every basic wall.
                    if (allowElementNames.Count > 0)
                    {
                        if (allowElementNames.Contains(inst.WallType.Name))
                            return true;
                        else
                            return false;
                    }
                    return true;
                }
            }

            return false;
        }

        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }

    }

    /// <summary>
    /// Same scheme as BasicWallFilter but for walls whose type kind is Curtain.
    /// </summary>
    public sealed class CurtainWallFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        private List<string> allowElementNames;

        public CurtainWallFilter(List<string> elementNames)
        {
            allowElementNames = new List<string>(elementNames);
        }

        public bool AllowElement(Element e)
        {
            Wall inst = e as Wall;

            if (inst != null)
            {
                if (inst.WallType.Kind == WallKind.Curtain)
                {

                    if (allowElementNames.Count > 0)
                    {
                        if (allowElementNames.Contains(inst.WallType.Name))
                            return true;
                        else
                            return false;
                    }
                    return true;
                }
            }

            return false;
        }

        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }

    }

    /// <summary>
    /// Accepts continuous footings, floors, and parts whose category text matches one of two
    /// looked-up strings, each optionally narrowed by type name. The checks run in that order and
    /// each returns as soon as its cast succeeds, so a footing is never tested as a floor or part.
    /// </summary>
    public sealed class FootingAndFloorFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        private List<string> allowElementNames;

        public FootingAndFloorFilter(List<string> elementNames)
        {
            allowElementNames = new List<string>(elementNames);
        }

        public bool AllowElement(Element e)
        {
            ContFooting inst = e as ContFooting;

            if (inst != null)
            {

                // Footings are matched against the footing type name, floors below against the
                // floor type name, so one name list can mix both kinds of type names.
                if (allowElementNames.Count > 0)
                {
                    if (allowElementNames.Contains(inst.FootingType.Name))
                        return true;
                    else
                        return false;
                }
                return true;
            }

            Floor floor = e as Floor;
            if (floor != null)
            {
                if (allowElementNames.Count > 0)
                {
                    if (allowElementNames.Contains(floor.FloorType.Name))
                        return true;
                    else
                        return false;
                }
                return true;
            }

            Part part = e as Part;

            if (part != null)
            {
                // The accepted category texts come from StringLookup at call time, so they follow
                // whatever text that lookup returns rather than a fixed literal.
                List<string> names = new List<string>();
                names.Add(StringLookup.Get(39168));
                names.Add(StringLookup.Get(39181));

                // A part whose category text is not in the two looked-up strings falls through and
                // is rejected, even when the name list is empty.
                if (names.Contains(part.get_Parameter(SelectionHelpers.PartCategoryParameter).AsString()))
                {
                    if (allowElementNames.Count > 0)
                    {
                        // For parts the allowed names are compared against the part's type text,
                        // read through PartTypeParameter.
                        if (allowElementNames.Contains(part.get_Parameter(SelectionHelpers.PartTypeParameter).AsString()))
                            return true;
                        else
                            return false;
                    }
                    return true;

                }
            }

            return false;
        }

        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }

    }


    /// <summary>
    /// Accepts CeilingAndFloor elements by their own Name, and parts whose category text equals one
    /// looked-up string, narrowed by part type text; an empty name list admits every match of
    /// either kind.
    /// </summary>
    public sealed class CeilingAndFloorFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        private List<string> allowElementNames;

        public CeilingAndFloorFilter(List<string> elementNames)
        {
            allowElementNames = new List<string>(elementNames);
        }

        public bool AllowElement(Element e)
        {
            // The cast to CeilingAndFloor admits any element derived from that class, not only one
            // exact type.
            CeilingAndFloor inst = e as CeilingAndFloor;

            if (inst != null)
            {

                if (allowElementNames.Count > 0)
                {
                    if (allowElementNames.Contains(inst.Name))
                        return true;
                    else
                        return false;
                }
                return true;

            }

            // Non-matching parts and every other element fall through to the final false.
            Part part = e as Part;

            if (part != null)
            {

                List<string> names = new List<string>();
                names.Add(StringLookup.Get(39226));

                if (names.Contains(part.get_Parameter(SelectionHelpers.PartCategoryParameter).AsString()))
                {
                    if (allowElementNames.Count > 0)
                    {
                        if (allowElementNames.Contains(part.get_Parameter(SelectionHelpers.PartTypeParameter).AsString()))
                            return true;
                        else
                            return false;
                    }
                    return true;

                }
            }

            return false;
        }

        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }
    }


    /// <summary>
    /// Accepts only parts, narrowed by two independent lists: one of family-plus-type keys and one
    /// of description texts. When both lists are non-empty a part must satisfy both; an empty list
    /// skips its test.
    /// </summary>
    public sealed class PartParameterFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        private List<string> allowElementNames;
        private List<string> allowElementDescNames;

        public PartParameterFilter(List<string> elementNames, List<string> elementDescNames)
        {
            // Both lists are copied, and either argument being null makes the constructor throw.
            allowElementNames = new List<string>(elementNames);
            allowElementDescNames = new List<string>(elementDescNames);

        }

        public bool AllowElement(Element e)
        {
            Part inst = e as Part;

            if (inst != null)
            {

                if (allowElementNames.Count > 0)
                {

                    // The key is family text, then a looked-up separator, then type text, so
                    // allowed names must be built with the same separator to match.
                    string val = inst.get_Parameter(SelectionHelpers.PartFamilyParameter).AsString() + StringLookup.Get(15572) + inst.get_Parameter(SelectionHelpers.PartTypeParameter).AsString();

                    if (!allowElementNames.Contains(val))
                    {
                        return false;
                    }
                }

                if (allowElementDescNames.Count > 0)
                {

                    // The description uses AsValueString, the display form, so allowed
                    // descriptions must match the formatted text rather than any raw stored value.
                    string val2 = inst.get_Parameter(SelectionHelpers.PartDescriptionParameter).AsValueString();

                    if (!allowElementDescNames.Contains(val2))
                    {
                        return false;
                    }

                }

                return true;
            }


            return false;
        }

        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }

    }


    /// <summary>
    /// Accepts family instances that FamilyInstanceState.IsActive reports as active, optionally
    /// narrowed by the instance's Name.
    /// </summary>
    public sealed class ActiveFamilyInstanceFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        private List<string> allowElementNames;

        public ActiveFamilyInstanceFilter(List<string> elementNames)
        {
            allowElementNames = new List<string>(elementNames);
        }

        public bool AllowElement(Element e)
        {
            FamilyInstance inst = e as FamilyInstance;

            if (inst != null)
            {
                // The activity test runs before the name test, so an inactive instance is rejected
                // even when its name is listed.
                if (FamilyInstanceState.IsActive(inst))
                {
                    if (allowElementNames.Count > 0)
                    {
                        if (!allowElementNames.Contains(inst.Name))
                            return false;
                    }
                    return true;
                }
            }

            return false;
        }

        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }

    }


    public sealed class GridFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {

        public bool AllowElement(Element e)
        {
            // Any element that casts to Grid is accepted; everything else is rejected.
            Grid inst = e as Grid;

            if (inst != null)
            {


                return true;
            }

            return false;
        }

        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }

    }

    public sealed class RoomFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {

        public bool AllowElement(Element e)
        {
            // Any element that casts to Room is accepted; everything else is rejected.
            Room inst = e as Room;

            if (inst != null)
            {


                return true;
            }

            return false;
        }

        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }

    }

    /// <summary>
    /// Accepts model curves of the kinds chosen by an integer code: 0 all, 1 lines, 2 arcs, 3
    /// ellipses, 4 splines, 5 lines or arcs, 6 lines or ellipses, 7 ellipses or arcs.
    /// </summary>
    public sealed class ModelCurveKindFilter : ISelectionFilter
    {

        int iSelType = -1;
        public ModelCurveKindFilter(int iseltype)
        {
            iSelType = iseltype;
        }

        public bool AllowElement(Element e)
        {
            ModelCurve inst = e as ModelCurve;

            if (inst != null)
            {
                // Starts as true, so any code outside 0 to 7, such as -1 or 8, matches no case and
                // admits every model curve.
                bool bln = true;

                switch (iSelType)
                {
                    case 0: bln = true; //all
                        break;

                    // The casts test the runtime class, so code 1 with a model arc returns false,
                    // while code 5 with the same arc returns true.
                    case 1: bln = e as ModelLine != null; //line
                        break;
                    case 2: bln = e as ModelArc != null; //arc
                        break;
                    case 3: bln = e as ModelEllipse != null; // ellipse
                        break;
                    case 4: bln = e as ModelNurbSpline != null; //spline
                        break;
                    case 5: bln = e as ModelLine != null || e as ModelArc != null;  //line arc
                        break;
                    case 6: bln = e as ModelLine != null || e as ModelEllipse != null;  //line ellipse
                        break;
                    case 7: bln = e as ModelEllipse != null || e as ModelArc != null;  //ellipse arc
                        break;
                }

                return bln;
            }

            return false;
        }

        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }

    }

    /// <summary>
    /// Accepts pipes, optionally narrowed by pipe name and by the straight distance between the
    /// pipe's endpoints. A bound is active only when it is above -1, so -1 means no limit and 0 is
    /// a real bound.
    /// </summary>
    public sealed class PipeLengthFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        private const BuiltInCategory bic = BuiltInCategory.OST_PipeCurves;

        List<string> allowelementNames;

        double maxlen = -1;
        double minlen = -1;

        /// <summary>
        /// Bounds only; leaves the name list null so names are not checked. Arguments are maximum
        /// first, then minimum.
        /// </summary>
        public PipeLengthFilter(double maxLen, double minLen)
        {

            allowelementNames = null;

            maxlen = maxLen;

            minlen = minLen;
        }

        /// <summary>
        /// With all defaults this behaves like the parameterless constructor: no names, no bounds,
        /// category check only.
        /// </summary>
        public PipeLengthFilter(List<string> elementNames = null, double maxLen = -1, double minLen = -1)
        {

            allowelementNames = elementNames;
            minlen = minLen;
            maxlen = maxLen;



        }

        /// <summary>
        /// Leaves the fields at their initial values, so only the category test applies.
        /// </summary>
        public PipeLengthFilter()
        {
        }

        public bool AllowElement(Element e)
        {

            // The category id is cast to BuiltInCategory and compared, so only elements in the
            // pipe category go further; elements without a category are rejected.
            bool bln = e.Category != null && (BuiltInCategory)e.Category.Id.IntegerValue == bic;

            if (bln)
            {
                // When no bound and no name list is set, any element of the category passes
                // without being cast to Pipe.
                if (maxlen > -1 || minlen > -1 || allowelementNames != null)
                {

                    Pipe inst = e as Pipe;

                    // An element in the category that is not a Pipe skips every check below and
                    // keeps bln true, so it is accepted.
                    if (inst != null) //pipe
                    {
                        if (allowelementNames != null)
                        {
                            if (allowelementNames.Count > 0)
                            {
                                // A null list and an empty list both mean any name is allowed;
                                // otherwise the pipe's Name must match exactly.
                                if (!allowelementNames.Contains(inst.Name))
                                    return false;
                            }
                        }

                        if (maxlen > -1 || minlen > -1)
                        {
                            LocationCurve loc = inst.Location as LocationCurve;

                            if (loc != null)
                            {

                                // The length is the chord between the two endpoints, in Revit
                                // internal units of feet; for a curved location it is shorter than
                                // the arc length.
                                XYZ pt1 = loc.Curve.GetEndPoint(0);
                                XYZ pt2 = loc.Curve.GetEndPoint(1);

                                double len = pt1.DistanceTo(pt2);

                                // Both comparisons are strict. With maxlen 10 and minlen 2, a
                                // 5-foot pipe passes, while pipes of exactly 10 or 2 feet are
                                // rejected.
                                if (maxlen > -1)
                                    bln = bln && len < maxlen;

                                if (minlen > -1)
                                    bln = bln && len > minlen;


                            }
                        }
                    }

                }
            }

            return bln;
        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }
    }


    /// <summary>
    /// Same logic as PipeLengthFilter, applied to the conduit category and the Conduit class; the
    /// same -1 convention and strict length bounds hold.
    /// </summary>
    public sealed class ConduitLengthFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        private const BuiltInCategory bic = BuiltInCategory.OST_Conduit;

        List<string> allowelementNames;

        double maxlen = -1;
        double minlen = -1;

        public ConduitLengthFilter(double maxLen, double minLen)
        {

            allowelementNames = null;

            maxlen = maxLen;

            minlen = minLen;
        }

        public ConduitLengthFilter(List<string> elementNames = null, double maxLen = -1, double minLen = -1)
        {

            allowelementNames = elementNames;
            minlen = minLen;
            maxlen = maxLen;



        }

        public ConduitLengthFilter()
        {
        }

        public bool AllowElement(Element e)
        {

            // Only conduit-category elements pass; a conduit-category element that is not a
            // Conduit, or one without a curve location, is accepted without the name or length
            // checks.
            bool bln = e.Category != null && (BuiltInCategory)e.Category.Id.IntegerValue == bic;

            if (bln)
            {
                if (maxlen > -1 || minlen > -1 || allowelementNames != null)
                {

                    Conduit inst = e as Conduit;

                    if (inst != null)
                    {
                        if (allowelementNames != null)
                        {
                            if (allowelementNames.Count > 0)
                            {
                                if (!allowelementNames.Contains(inst.Name))
                                    return false;
                            }
                        }

                        if (maxlen > -1 || minlen > -1)
                        {
                            // If the location is not a curve, no length is measured and the
                            // element is accepted even when bounds are set.
                            LocationCurve loc = inst.Location as LocationCurve;

                            if (loc != null)
                            {

                                XYZ pt1 = loc.Curve.GetEndPoint(0);
                                XYZ pt2 = loc.Curve.GetEndPoint(1);

                                double len = pt1.DistanceTo(pt2);

                                if (maxlen > -1)
                                    bln = bln && len < maxlen;

                                if (minlen > -1)
                                    bln = bln && len > minlen;


                            }
                        }
                    }

                }
            }

            return bln;
        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }
    }

    /// <summary>
    /// Accepts conduit runs, optionally bounded by endpoint distance; it has no name list, so only
    /// the category and the two bounds apply.
    /// </summary>
    public sealed class ConduitRunLengthFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        private const BuiltInCategory bic = BuiltInCategory.OST_ConduitRun;



        double maxlen = -1;
        double minlen = -1;

        public ConduitRunLengthFilter(double maxLen, double minLen)
        {


            maxlen = maxLen;

            minlen = minLen;
        }

        public ConduitRunLengthFilter()
        {



        }

        public bool AllowElement(Element e)
        {

            bool bln = e.Category != null && (BuiltInCategory)e.Category.Id.IntegerValue == bic;

            if (bln)
            {
                // With both bounds at -1, as after the parameterless constructor, every element of
                // the category is accepted without a cast.
                if (maxlen > -1 || minlen > -1)
                {


                    ConduitRun inst = e as ConduitRun;

                    if (inst != null)
                    {
                        if (maxlen > -1 || minlen > -1)
                        {
                            LocationCurve loc = inst.Location as LocationCurve;

                            if (loc != null)
                            {

                                XYZ pt1 = loc.Curve.GetEndPoint(0);
                                XYZ pt2 = loc.Curve.GetEndPoint(1);

                                // The run's length is the straight distance between its location
                                // curve's two endpoints; a run without a curve location is
                                // accepted unchecked.
                                double len = pt1.DistanceTo(pt2);

                                if (maxlen > -1)
                                    bln = bln && len < maxlen;

                                if (minlen > -1)
                                    bln = bln && len > minlen;

                            }
                        }

                    }

                }
            }

            return bln;
        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }
    }

    /// <summary>
    /// Accepts cable trays, optionally bounded by endpoint distance with the same -1 meaning no
    /// limit; like the conduit run filter it has no name list.
    /// </summary>
    public sealed class CableTrayLengthFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        private const BuiltInCategory bic = BuiltInCategory.OST_CableTray;



        double maxlen = -1;
        double minlen = -1;

        public CableTrayLengthFilter(double maxLen, double minLen)
        {


            maxlen = maxLen;

            minlen = minLen;
        }

        public CableTrayLengthFilter()
        {



        }

        public bool AllowElement(Element e)
        {

            // Only cable-tray-category elements go further, and non-CableTray elements in that
            // category are accepted unchecked.
            bool bln = e.Category != null && (BuiltInCategory)e.Category.Id.IntegerValue == bic;

            if (bln)
            {
                if (maxlen > -1 || minlen > -1)
                {


                    CableTray inst = e as CableTray;

                    if (inst != null)
                    {
                        if (maxlen > -1 || minlen > -1)
                        {
                            LocationCurve loc = inst.Location as LocationCurve;

                            if (loc != null)
                            {

                                XYZ pt1 = loc.Curve.GetEndPoint(0);
                                XYZ pt2 = loc.Curve.GetEndPoint(1);

                                double len = pt1.DistanceTo(pt2);

                                // With only minlen set, say 3, a 3-foot tray is rejected and a
                                // 3.5-foot tray passes, since the test is strictly greater.
                                if (maxlen > -1)
                                    bln = bln && len < maxlen;

                                if (minlen > -1)
                                    bln = bln && len > minlen;

                            }
                        }

                    }

                }
            }

            return bln;
        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }
    }
    #endregion

}
