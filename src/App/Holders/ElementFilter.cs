/*
 * Defines Revit selection filters that accept or reject each candidate element while the user
 * picks in the UI, plus a small wrapper around a native window handle. Each filter takes its
 * criteria once in its constructor and keeps them in private fields. Revit then calls AllowElement
 * for every candidate, while AllowReference returns true in every filter. Most filters first test
 * the element's class or category, then apply an optional list of accepted names, where an empty
 * or null list means no name restriction. Some also apply optional length bounds, where -1 leaves
 * a bound off. Names for parts and fabrication parts are built from built-in parameter values and
 * from strings returned by StringLookup.
 */
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;
using System;

namespace App.Holders
{
    /// <summary>
    /// 墙选择过滤器
    /// </summary>
    public sealed class WallSelectionFilter : ISelectionFilter
    {
        /// <summary>
        /// Accepted wall type names, copied at construction so later changes to the caller's list
        /// do not affect the filter; an empty list accepts every basic wall.
        /// </summary>
        private List<string> typeNames;

        /// <summary>
        /// e must not be null, because the List copy constructor throws ArgumentNullException on
        /// null.
        /// </summary>
        public WallSelectionFilter(List<string> e)
        {
            typeNames = new List<string>(e);
        }

        public bool AllowElement(Element e)
        {
            // Only walls whose type kind is Basic go on to the name test; curtain and stacked
            // walls are rejected here whatever their name.
            if (e is Wall w && w.WallType.Kind == WallKind.Basic)
            {
                // With a non-empty list, the wall type's Name must appear exactly; a list holding
                // one type name rejects every other basic wall type.
                if (typeNames.Count > 0)
                {
                    if (typeNames.Contains(w.WallType.Name))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returning true accepts every reference, so AllowElement does all the narrowing; each
        /// filter below does the same.
        /// </summary>
        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }
    }

    /// <summary>
    /// Accepts wall foundations, floors and one group of parts, all checked against the same list
    /// of names.
    /// </summary>
    public sealed class WallFoundationFloorPartFilter : ISelectionFilter
    {
        /// <summary>
        /// Copied in the constructor like the wall filter's list; empty means every element of the
        /// three kinds passes its own checks.
        /// </summary>
        private List<string> typeNames;

        public WallFoundationFloorPartFilter(List<string> e)
        {
            typeNames = new List<string>(e);
        }

        public bool AllowElement(Element e)
        {
            // For wall foundations the compared name is that of the type element looked up by type
            // id through PointLayoutUtils.GetElement, not the instance name.
            if (e is WallFoundation wf)
            {
                if (typeNames.Count > 0)
                {
                    if (typeNames.Contains(PointLayoutUtils.GetElement(wf.GetTypeId(), e.Document).Name))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                return true;
            }

            // Floors are matched on FloorType.Name, so two floors of the same type always get the
            // same result.
            if (e is Floor f)
            {
                if (typeNames.Count > 0)
                {
                    if (typeNames.Contains(f.FloorType.Name))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                return true;
            }

            // A part is considered only when the string value of built-in parameter -1001125
            // equals one of the two lookup strings; any other part falls through to the final
            // false.
            if (e is Part p)
            {
                List<string> la = new List<string>();
                la.Add(StringLookup.Get(39757));
                la.Add(StringLookup.Get(39770));
                if (la.Contains(p.get_Parameter((BuiltInParameter)(-1001125)).AsString()))
                {
                    if (typeNames.Count > 0)
                    {
                        // Inside that group, the name compared is the string value of built-in
                        // parameter -1001132 rather than the part's own Name.
                        if (typeNames.Contains(p.get_Parameter((BuiltInParameter)(-1001132)).AsString()))
                        {
                            return true;
                        }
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
    /// Accepts ceiling and floor elements plus parts of one lookup-defined group, with one shared
    /// optional name list.
    /// </summary>
    public sealed class CeilingFloorPartFilter : ISelectionFilter
    {
        private List<string> typeNames;

        public CeilingFloorPartFilter(List<string> e)
        {
            typeNames = new List<string>(e);
        }

        public bool AllowElement(Element e)
        {
            // CeilingAndFloor is the Revit base class of both Ceiling and Floor, so both pass this
            // branch; the element's own Name is what the list must contain.
            if (e is CeilingAndFloor caf)
            {
                if (typeNames.Count > 0)
                {
                    if (typeNames.Contains(caf.Name))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                return true;
            }

            if (e is Part p)
            {
                List<string> la = new List<string>();
                // Here the accepted list holds a single lookup string, so only parts whose
                // -1001125 parameter equals it reach the name check.
                la.Add(StringLookup.Get(39815));
                if (la.Contains(p.get_Parameter((BuiltInParameter)(-1001125)).AsString()))
                {                                                                       
                    if (typeNames.Count > 0)
                    {
                        if (typeNames.Contains(p.get_Parameter((BuiltInParameter)(-1001132)).AsString()))
                        {
                            return true;
                        }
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
    /// Accepts only parts, with two independent optional lists; when both are non-empty a part must
    /// satisfy both.
    /// </summary>
    public sealed class PartNameFilter : ISelectionFilter
    {
        /// <summary>
        /// Holds keys made of two parameter strings joined by a lookup separator; empty means no
        /// key check.
        /// </summary>
        private List<string> nameList;
        /// <summary>
        /// Holds display strings of a third part parameter; empty means no value check.
        /// </summary>
        private List<string> valueList;

        /// <summary>
        /// Both lists are copied, so neither argument may be null.
        /// </summary>
        public PartNameFilter(List<string> e, List<string> p)
        {
            nameList = new List<string>(e);
            valueList = new List<string>(p);
        }

        public bool AllowElement(Element e)
        {
            if (e is Part p)
            {
                if (nameList.Count > 0)
                {
                    // The key is the string of parameter -1001126, then lookup string 15471, then
                    // the string of parameter -1001132, and the list must contain that exact
                    // concatenation.
                    string c = string.Concat(p.get_Parameter((BuiltInParameter)(-1001126)).AsString(), StringLookup.Get(15471), p.get_Parameter((BuiltInParameter)(-1001132)).AsString());
                    if (!nameList.Contains(c))
                    {
                        return false;
                    }

                }
                if (valueList.Count > 0)
                {
                    // AsValueString gives the formatted display text, so entries in valueList must
                    // match the units and formatting shown to the user, not the raw stored value.
                    string s = p.get_Parameter((BuiltInParameter)(-1001127)).AsValueString();
                    if (!valueList.Contains(s))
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
    /// 标记族过滤器
    /// </summary>
    public sealed class FamilyInstanceFilter : ISelectionFilter
    {
        /// <summary>
        /// Accepted instance names; copied, and empty means no name restriction.
        /// </summary>
        private List<string> typeNames;

        public FamilyInstanceFilter(List<string> e)
        {
            typeNames = new List<string>(e);
        }

        public bool AllowElement(Element e)
        {
            if (e is FamilyInstance fi)
            {
                // Only instances for which SingletonHolders.FamilyInstanceState.IsActive returns
                // true are considered at all; others are rejected before the name list is read.
                if (SingletonHolders.FamilyInstanceState.IsActive(fi))
                {
                    if (typeNames.Count > 0)
                    {
                        // The name compared is fi.Name.
                        if (!typeNames.Contains(fi.Name))
                        {
                            return false;
                        }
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
    /// 房间选择过滤器
    /// </summary>
    public sealed class RoomFilter : ISelectionFilter
    {
        public RoomFilter()
        {

        }

        /// <summary>
        /// Accepts any element of class Room with no further criteria.
        /// </summary>
        public bool AllowElement(Element e)
        {
            if (e is Room r)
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
    /// 轴网选择过滤器
    /// </summary>
    public sealed class GridFilter : ISelectionFilter
    {
        public GridFilter()
        {

        }

        /// <summary>
        /// Accepts any Grid element with no further criteria.
        /// </summary>
        public bool AllowElement(Element e)
        {
            if (e is Grid g)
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
    /// 曲线选择过滤器
    /// </summary>
    public sealed class ModelCurveKindFilter : ISelectionFilter
    {
        /// <summary>
        /// Code selecting which model curve subclasses pass; the -1 initializer is always replaced
        /// by the constructor argument.
        /// </summary>
        private int curveKind = -1;

        public ModelCurveKindFilter(int e)
        {
            curveKind = e;
        }

        /// <summary>
        /// Codes: 0 any model curve, 1 lines, 2 arcs, 3 ellipses, 4 NURBS splines, 5 lines or arcs,
        /// 6 lines or ellipses, 7 ellipses or arcs.
        /// </summary>
        public bool AllowElement(Element e)
        {
            if (e is ModelCurve mc)
            {
                // b starts true, so any code outside 0 to 7, including -1, matches no case and
                // accepts every model curve just as code 0 does; with code 5 a ModelLine passes
                // and a ModelEllipse is rejected.
                bool b = true;
                switch (curveKind)
                {
                    case 0:
                        b = true;
                        break;
                    case 1:
                        b = e is ModelLine;
                        break;
                    case 2:
                        b = e is ModelArc;
                        break;
                    case 3:
                        b = e is ModelEllipse;
                        break;
                    case 4:
                        b = e is ModelNurbSpline;
                        break;
                    case 5:
                        b = e is ModelLine || e is ModelArc;
                        break;
                    case 6:
                        b = e is ModelLine || e is ModelEllipse;
                        break;
                    case 7:
                        b = e is ModelEllipse || e is ModelArc;
                        break;
                }
                return b;
            }
            return false;
        }

        public bool AllowReference(Reference r, XYZ p)
        {
            return true;
        }
    }

    /// <summary>
    /// 管道选择过滤器
    /// </summary>
    public sealed class PipeFilter : ISelectionFilter
    {
        private const BuiltInCategory PipeCategory = BuiltInCategory.OST_PipeCurves;
        /// <summary>
        /// Null means no name check; it is stored by reference, not copied, so the caller's later
        /// edits to the list change what passes.
        /// </summary>
        private List<string> typeNames;

        /// <summary>
        /// -1 means no lower bound; any value above -1, including 0, switches the bound on.
        /// </summary>
        private double minLength = -1;

        private double maxLength = -1;

        /// <summary>
        /// With two double arguments this overload wins over the optional-parameter one, and the
        /// name list stays off.
        /// </summary>
        public PipeFilter(double max, double min)
        {
            typeNames = null;
            maxLength = max;
            minLength = min;
        }

        /// <summary>
        /// Unlike the wall and part filters, vs is kept as given rather than copied, and null is
        /// allowed.
        /// </summary>
        public PipeFilter(List<string> vs = null, double max = -1, double min = -1)
        {
            typeNames = vs;
            maxLength = max;
            minLength = min;
        }

        //列表是null,不考虑与样式
        public PipeFilter()
        {
        }

        #region ISelectionFilter 成员

        public bool AllowElement(Element e)
        {
            // The category id is compared as an integer with OST_PipeCurves; an element with no
            // category is rejected before anything else.
            bool b = e.Category != null && e.Category.Id.IntegerValue == (int)PipeCategory;

            if (b)
            {
                // When no criterion is set, the category match alone decides.
                if (minLength > -1 || maxLength > -1 || typeNames != null)
                {
                    // An element in the pipe category that is not a Pipe skips every further check
                    // and passes on the category match.
                    if (e is Autodesk.Revit.DB.Plumbing.Pipe pipe)
                    {
                        if (typeNames != null)
                        {
                            if (typeNames.Count > 0)
                            {
                                // An empty list is treated like null; otherwise pipe.Name must be
                                // in it.
                                if (!typeNames.Contains(pipe.Name))
                                {
                                    return false;
                                }
                            }
                        }

                        if (maxLength > -1 || minLength > -1)
                        {
                            // If the location is not a LocationCurve, no length check runs and the
                            // pipe passes.
                            if (pipe.Location is LocationCurve lc)
                            {
                                XYZ p0 = lc.Curve.GetEndPoint(0);

                                XYZ p1 = lc.Curve.GetEndPoint(1);

                                // h comes only from the curve's two end points, not from
                                // Curve.Length.
                                double h = PointLayoutUtils.Distance(p0, p1);

                                if (maxLength > -1)
                                {
                                    // Both bounds are strict: with maxLength 10 and minLength 2, h
                                    // of exactly 10 or 2 is rejected and 5 passes.
                                    b = b && h < maxLength;
                                }
                                if (minLength > -1)
                                {
                                    b = b && h > minLength;
                                }
                            }
                        }
                    }
                }

            }

            return b;

        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }

        #endregion
    }

    /// <summary>
    /// 预制构件选择过滤器
    /// </summary>
    public sealed class FabricationPartFilter : ISelectionFilter
    {
        /// <summary>
        /// The three fabrication categories accepted: ductwork, hangers and pipework.
        /// </summary>
        private List<int> categoryIds;
        private List<string> names;
        private double minLength = -1;

        private double maxLength = -1;

        /// <summary>
        /// fp.IsDOE must equal this flag for a part to pass.
        /// </summary>
        private bool isDoe = true;

        /// <summary>
        /// Field values come from the arguments; g defaults to true, so DOE parts are selected
        /// unless false is passed.
        /// </summary>
        public FabricationPartFilter(List<string> vs = null, double max = -1, double min = -1, bool g = true)
        {
            List<int> l = new List<int>();
            l.Add((int)BuiltInCategory.OST_FabricationDuctwork);
            l.Add((int)BuiltInCategory.OST_FabricationHangers);
            l.Add((int)BuiltInCategory.OST_FabricationPipework);
            categoryIds = l;

            minLength = -1;
            maxLength = -1;
            isDoe = true;

            names = vs;
            maxLength = max;
            minLength = min;
            isDoe = g;
        }

        #region ISelectionFilter 成员

        public bool AllowElement(Element e)
        {
            if (e.Category != null)
            {
                // Elements outside the three categories, or in them but not of class
                // FabricationPart, are rejected.
                if (categoryIds.Contains(e.Category.Id.IntegerValue))
                {
                    if (e is FabricationPart fp && fp.IsDOE == isDoe)
                    {

                        if (names != null)
                        {
                            if (names.Count > 0)
                            {
                                // The key is the value string of parameter -1140339, lookup string
                                // 15471, then the value string of parameter -1002052, the same
                                // separator PartNameFilter uses.
                                if (!names.Contains(string.Concat(fp.get_Parameter((BuiltInParameter)(-1140339)).AsValueString(), StringLookup.Get(15471), fp.get_Parameter((BuiltInParameter)(-1002052)).AsValueString())))
                                {
                                    return false;
                                }
                            }
                        }

                        if (minLength > -1 || maxLength > -1)
                        {
                            // A part without a curve location skips the length test and is
                            // accepted.
                            if (fp.Location is LocationCurve lc)
                            {
                                XYZ p0 = lc.Curve.GetEndPoint(0);

                                XYZ p1 = lc.Curve.GetEndPoint(1);

                                double h = PointLayoutUtils.Distance(p0, p1);

                                // Unlike PipeFilter, these bounds are inclusive: with max 10 and
                                // min 2, h of 10 or 2 passes and 10.5 is rejected.
                                if (maxLength > -1 && h > maxLength)
                                {
                                    return false;
                                }

                                if (minLength > -1 && h < minLength)
                                {
                                    return false;
                                }
                            }
                        }
                        return true;
                    }
                }
            }

            return false;
        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }

        #endregion
    }

    public sealed class FabricationPartExclusionFilter : ISelectionFilter
    {
        /// <summary>
        /// Only the hanger accessories category is accepted.
        /// </summary>
        private List<int> categoryIds;
        private List<string> names;
        /// <summary>
        /// vs must not be null because it is copied; use the parameterless constructor for no name
        /// restriction.
        /// </summary>
        public FabricationPartExclusionFilter(List<string> vs)
        {
            List<int> l = new List<int>();
            l.Add((int)BuiltInCategory.OST_FabricationHangerAccessories);
            categoryIds = l;
            names = new List<string>(vs);
        }

        //空构造
        public FabricationPartExclusionFilter()
        {
            // Leaves names null, so every hanger accessory part with IsDOE false passes.
            List<int> l = new List<int>();
            l.Add((int)BuiltInCategory.OST_FabricationHangerAccessories);
            categoryIds = l;
        }

        #region ISelectionFilter 成员

        public bool AllowElement(Element e)
        {
            if (e.Category != null)
            {
                if (categoryIds.Contains(e.Category.Id.IntegerValue))
                {
                    if (e is FabricationPart fp)
                    {
                        // Only parts with IsDOE false are accepted; DOE parts fall through to
                        // false.
                        if (!fp.IsDOE)
                        {
                            if (names != null)
                            {
                                if (names.Count > 0)
                                {
                                    // The same composite key as FabricationPartFilter is used.
                                    if (!names.Contains(string.Concat(fp.get_Parameter((BuiltInParameter)(-1140339)).AsValueString(), StringLookup.Get(15471), fp.get_Parameter((BuiltInParameter)(-1002052)).AsValueString())))
                                    {
                                        return false;
                                    }
                                }
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }

        #endregion
    }

    /// <summary>
    /// 桥架配件
    /// </summary>
    public sealed class FabricationCategoryFilter : ISelectionFilter
    {
        private const BuiltInCategory ContainmentCategory = BuiltInCategory.OST_FabricationContainment;

        private List<string> names;
        public FabricationCategoryFilter(List<string> vs)
        {

            // vs must not be null because it is copied.
            names = new List<string>(vs);
        }

        public FabricationCategoryFilter()
        {

        }



        #region ISelectionFilter 成员

        public bool AllowElement(Element e)
        {
            if (e.Category != null)
            {
                // Only the fabrication containment category passes this test.
                if (e.Category.Id.IntegerValue == (int)BuiltInCategory.OST_FabricationContainment)
                {
                    if (e is FabricationPart fp)
                    {
                        // Only DOE containment parts are accepted, the opposite of the exclusion
                        // filter's IsDOE test.
                        if (fp.IsDOE)
                        {
                            if (names != null)
                            {
                                if (names.Count > 0)
                                {
                                    // With a non-empty list, a part passes only when its composite
                                    // key is present; a null or empty list accepts every DOE
                                    // containment part.
                                    if (names.Contains(string.Concat(fp.get_Parameter((BuiltInParameter)(-1140339)).AsValueString(), StringLookup.Get(15471), fp.get_Parameter((BuiltInParameter)(-1002052)).AsValueString())))
                                    {
                                        return true;
                                    }
                                    return false;
                                }
                            }
                            return true;
                        }
                    }
                    // Containment elements that are not DOE fabrication parts end here.
                    return false;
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
    /// 电管选择过滤器
    /// </summary>
    public sealed class ConduitFilter : ISelectionFilter
    {
        private const BuiltInCategory ConduitCategory = BuiltInCategory.OST_Conduit;

        /// <summary>
        /// Null means no name check; kept by reference, as in PipeFilter.
        /// </summary>
        private List<string> typeNames;

        private double minLength = -1;

        private double maxLength = -1;

        /// <summary>
        /// Chosen for two double arguments; leaves the name list off.
        /// </summary>
        public ConduitFilter(double max, double min)
        {
            typeNames = null;
            maxLength = max;
            minLength = min;
        }

        public ConduitFilter(List<string> vs = null, double max = -1, double min = -1)
        {
            typeNames = vs;
            maxLength = max;
            minLength = min;
        }

        //列表是null,不考虑与样式
        public ConduitFilter()
        {
        }

        #region ISelectionFilter 成员

        public bool AllowElement(Element e)
        {
            // A conduit must be in OST_Conduit by integer category id; an element with no category
            // is rejected.
            bool b = e.Category != null && e.Category.Id.IntegerValue == (int)BuiltInCategory.OST_Conduit;

            if (b)
            {
                if (minLength > -1 || maxLength > -1 || typeNames != null)
                {
                    // An element in the conduit category that is not a Conduit passes on the
                    // category match alone.
                    if (e is Autodesk.Revit.DB.Electrical.Conduit cd)
                    {
                        if (typeNames != null)
                        {
                            if (typeNames.Count > 0)
                            {
                                // The name compared is cd.Name; an empty list imposes no
                                // restriction.
                                if (!typeNames.Contains(cd.Name))
                                {
                                    return false;
                                }
                            }
                        }

                        if (maxLength > -1 || minLength > -1)
                        {
                            // No curve location means no length test and the conduit passes.
                            if (cd.Location is LocationCurve lc)
                            {
                                XYZ p0 = lc.Curve.GetEndPoint(0);

                                XYZ p1 = lc.Curve.GetEndPoint(1);

                                double h = PointLayoutUtils.Distance(p0, p1);

                                if (maxLength > -1)
                                {
                                    // Strict bounds as in PipeFilter: with max 10, a conduit whose
                                    // end-point distance is exactly 10 is rejected.
                                    b = b && h < maxLength;
                                }
                                if (minLength > -1)
                                {
                                    b = b && h > minLength;
                                }
                            }
                        }
                    }
                }

            }

            return b;

        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }

        #endregion
    }

    /// <summary>
    /// 电管选择过滤器
    /// </summary>
    public sealed class ConduitRunFilter : ISelectionFilter
    {
        /// <summary>
        /// Conduit runs have no name list; only the category and optional length bounds apply.
        /// </summary>
        private const BuiltInCategory ConduitRunCategory = BuiltInCategory.OST_ConduitRun;

        private double minLength = -1;

        private double maxLength = -1;

        public ConduitRunFilter(double max, double min)
        {

            maxLength = max;
            minLength = min;
        }

        public ConduitRunFilter()
        {
        }

        #region ISelectionFilter 成员

        public bool AllowElement(Element e)
        {
            // The parameterless constructor leaves both bounds at -1, so the category match alone
            // decides.
            bool b = e.Category != null && e.Category.Id.IntegerValue == (int)BuiltInCategory.OST_ConduitRun;

            if (b)
            {
                if (minLength > -1 || maxLength > -1)
                {
                    // An element in the conduit run category but not of class ConduitRun passes
                    // unchecked.
                    if (e is Autodesk.Revit.DB.Electrical.ConduitRun cr)
                    {

                        if (cr.Location is LocationCurve lc)
                        {
                            XYZ p0 = lc.Curve.GetEndPoint(0);

                            XYZ p1 = lc.Curve.GetEndPoint(1);

                            double h = PointLayoutUtils.Distance(p0, p1);

                            // Strict bounds: with min 2, a run whose end-point distance is exactly
                            // 2 is rejected.
                            if (maxLength > -1)
                            {
                                b = b && h < maxLength;
                            }
                            if (minLength > -1)
                            {
                                b = b && h > minLength;
                            }
                        }

                    }

                }

            }

            return b;

        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }

        #endregion
    }

    /// <summary>
    /// 梯架选择过滤器
    /// </summary>
    public sealed class CableTrayFilter : ISelectionFilter
    {
        private const BuiltInCategory CableTrayCategory = BuiltInCategory.OST_CableTray;

        private double maxLength = -1;

        private double minLength = -1;

        public CableTrayFilter(double max, double min)
        {

            maxLength = max;
            minLength = min;
        }

        public CableTrayFilter()
        {
        }

        #region ISelectionFilter 成员

        public bool AllowElement(Element e)
        {
            // Cable trays have no name list; only category and optional length bounds apply.
            bool b = e.Category != null && e.Category.Id.IntegerValue == (int)BuiltInCategory.OST_CableTray;

            if (b)
            {
                if (minLength > -1 || maxLength > -1)
                {
                    // An element in the cable tray category but not of class CableTray passes
                    // unchecked.
                    if (e is Autodesk.Revit.DB.Electrical.CableTray ct)
                    {

                        if (ct.Location is LocationCurve lc)
                        {
                            XYZ p0 = lc.Curve.GetEndPoint(0);

                            XYZ p1 = lc.Curve.GetEndPoint(1);

                            double h = PointLayoutUtils.Distance(p0, p1);

                            // Strict bounds: with max 10 and min 2, only end-point distances
                            // strictly between them pass.
                            if (maxLength > -1)
                            {
                                b = b && h < maxLength;
                            }
                            if (minLength > -1)
                            {
                                b = b && h > minLength;
                            }
                        }

                    }

                }

            }

            return b;

        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }

        #endregion
    }

    /// <summary>
    /// 风管选择过滤器
    /// </summary>
    public sealed class DuctFilter : ISelectionFilter
    {
        private const BuiltInCategory DuctCategory = BuiltInCategory.OST_DuctCurves;

        private double minLength = -1;

        private double maxLength = -1;

        public DuctFilter(double max, double min)
        {

            maxLength = max;
            minLength = min;
        }

        public DuctFilter()
        {
        }

        #region ISelectionFilter 成员

        public bool AllowElement(Element e)
        {
            // Ducts have no name list; only category and optional length bounds apply.
            bool b = e.Category != null && e.Category.Id.IntegerValue == (int)BuiltInCategory.OST_DuctCurves;

            if (b)
            {
                if (minLength > -1 || maxLength > -1)
                {
                    // An element in the duct category but not of class Duct passes unchecked, as
                    // does a duct without a curve location.
                    if (e is Autodesk.Revit.DB.Mechanical.Duct dc)
                    {

                        if (dc.Location is LocationCurve lc)
                        {
                            XYZ p0 = lc.Curve.GetEndPoint(0);

                            XYZ p1 = lc.Curve.GetEndPoint(1);

                            double h = PointLayoutUtils.Distance(p0, p1);

                            // Strict bounds: with max 10 and min 2, a duct whose end-point
                            // distance is 2 or 10 is rejected.
                            if (maxLength > -1)
                            {
                                b = b && h < maxLength;
                            }
                            if (minLength > -1)
                            {
                                b = b && h > minLength;
                            }
                        }

                    }

                }

            }

            return b;

        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }

        #endregion
    }

    /// <summary>
    /// 窗口句柄包装
    /// </summary>
    public sealed class WindowHandleOwner : System.Windows.Forms.IWin32Window
    {
        /// <summary>
        /// The handle is stored as given; the wrapper neither opens nor releases the window it
        /// refers to.
        /// </summary>
        private nint handle;

        public WindowHandleOwner(nint e)
        {
            handle = e;
        }

        #region IWin32Window 成员

        /// <summary>
        /// Lets a raw window handle be passed wherever Windows Forms expects an IWin32Window owner,
        /// such as when showing a dialog over that window.
        /// </summary>
        public nint Handle
        {
            get { return handle; }
        }

        #endregion
    }
}
