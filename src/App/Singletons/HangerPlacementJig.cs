/*
 * Drives an interactive drag of a temporary Line in three stages chosen by Stage. Stage 0 picks
 * the start point, and stage 1 picks the end point with a rubber band from the start. Stage 2
 * takes the midpoint of start and end as a base, snaps the cursor onto that axis, and lays out a
 * row of evenly spaced points from the base. The caller must set Stage between drags, because
 * Sampler never advances it. Only stage 2 changes the Line or the Points collection in Update.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;


namespace App.Singletons
{
    public sealed partial class HangerPlacementJig : EntityJig
    {
        public Document Document;
        public string Label;
        /// <summary>
        /// Forty-five degrees in radians, used as the cone that decides which way along the axis
        /// stage 2 snaps.
        /// </summary>
        private static double angle = (45 * Math.PI) / 180;

        private Point3d m_currentPoint, m_basePoint;
        private double diameter, height, rebar_Diameter, rebar_Angle;
        private bool blindflangearg, blindflangearg2;
        private Point3d m_pb1, m_pt3, m_pt2;
        private Point3dCollection selectedPoints;
        private int functionmarker;
        /// <summary>
        /// The Line passed to the base class is the jigged entity that Update reshapes. founditem
        /// seeds the start point so that an unmoved first sample reports NoChange. Step starts at
        /// 2.0 and Elevation at 0.
        /// </summary>
        public HangerPlacementJig(Point3d founditem, bool yes) : base(new Line()) {
            m_pb1 = founditem;
            selectedPoints = new Point3dCollection();
            functionmarker = 0;
            blindflangearg2 = yes;
            height = 0.0;
            rebar_Angle = 2.0;
        }

        /// <summary>
        /// Spacing is stored in the field diameter, and Update divides by it, so it is expected to
        /// be positive.
        /// </summary>
        public double Spacing
        {
            get { return diameter; }
            set { diameter = value; }
        }

        public double Elevation
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// Angle is stored in rebar_Diameter and Step in rebar_Angle; Update uses Step as the
        /// offset of the first point.
        /// </summary>
        public double Angle
        {
            get { return rebar_Diameter; }
            set { rebar_Diameter = value; }
        }

        public double Step
        {
            get { return rebar_Angle; }
            set { rebar_Angle = value; }
        }

        public bool IsFixed
        {
            get { return blindflangearg; }
            set { blindflangearg = value; }
        }

        public bool IsFirstPoint
        {
            get { return blindflangearg2; }
            set { blindflangearg2 = value; }
        }

        public Point3d StartPoint
        {
            get { return m_pb1; }
            set { m_pb1 = value; }
        }

        public Point3d EndPoint
        {
            get { return m_pt3; }
            set { m_pt3 = value; }
        }

        public Point3d MidPoint
        {
            get { return m_pt2; }
            set { m_pt2 = value; }
        }

        public Point3dCollection Points
        {
            get { return selectedPoints; }
            set { selectedPoints = value; }
        }

        /// <summary>
        /// Selects the Sampler branch: 0 start, 1 end, 2 placement; any other value makes every
        /// sample report NoChange.
        /// </summary>
        public int Stage
        {
            get { return functionmarker; }
            set { functionmarker = value; }
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            JigPromptPointOptions jigOpts = new JigPromptPointOptions();
            jigOpts.UserInputControls = (UserInputControls.Accept3dCoordinates | UserInputControls.NoZDirectionOrtho | UserInputControls.NoZeroResponseAccepted | UserInputControls.NoNegativeResponseAccepted);

            if (functionmarker == 0)
            {
                jigOpts.Message = ResourceLoader.czs(91023);
                PromptPointResult result = prompts.AcquirePoint(jigOpts);
                if (result.Status == PromptStatus.Cancel)
                {
                    return SamplerStatus.Cancel;
                }
                Point3d tempPoint = result.Value;
                // Reporting NoChange when the point has not moved keeps AutoCAD from redrawing for
                // an identical sample.
                if (tempPoint != m_pb1)
                {
                    m_pb1 = tempPoint;
                }
                else
                {
                    return SamplerStatus.NoChange;
                }
                return SamplerStatus.OK;
            }

            if (functionmarker == 1)
            {
                // Anchoring the prompt at the start point draws the rubber band from it while the
                // end point is picked.
                jigOpts.BasePoint = m_pb1;
                jigOpts.UseBasePoint = true;
                jigOpts.Message = ResourceLoader.czs(91082);
                PromptPointResult result = prompts.AcquirePoint(jigOpts);
                if (result.Status == PromptStatus.Cancel)
                {
                    return SamplerStatus.Cancel;
                }
                m_currentPoint = result.Value;
                if (m_currentPoint != m_pt3)
                {
                    m_pt3 = m_currentPoint;
                }
                else
                {
                    return SamplerStatus.NoChange;
                }
                return SamplerStatus.OK;
            }

            if (functionmarker == 2)
            {
                // Recomputed on every sample from the start and end points, so stages 0 and 1 must
                // have set both before stage 2.
                m_basePoint = new LineSegment3d(m_pb1, m_pt3).MidPoint;
                // Update's stage-2 branch clears the collection before rebuilding it, so this
                // entry is replaced there.
                selectedPoints.Add(m_basePoint);
                jigOpts.BasePoint = m_basePoint;
                jigOpts.UseBasePoint = true;
                jigOpts.Message = ResourceLoader.czs(91153);
                PromptPointResult result = prompts.AcquirePoint(jigOpts);
                if (result.Status == PromptStatus.Cancel)
                {
                    return SamplerStatus.Cancel;
                }
                m_currentPoint = result.Value;
                if (m_currentPoint != m_pt2)
                {
                    double length = new LineSegment3d(m_basePoint, m_currentPoint).Length;
                    Vector3d vector = m_basePoint.GetVectorTo(m_pt3).GetNormal();
                    Vector3d cursorVector = m_currentPoint.GetVectorTo(m_basePoint);
                    // The angle is measured between cursor-to-base and base-to-end. Example: start
                    // (0,0), end (10,0), base (5,0), cursor (8,1): cursor-to-base (-3,-1) is about
                    // 162° from (1,0), so the point lands toward the end at distance 3.16, giving
                    // (8.16,0). Cursor (2,0): the angle is 0°, so the point lands at (2,0) toward
                    // the start.
                    if (cursorVector.GetAngleTo(vector) > angle)
                    {
                        m_pt2 = m_basePoint + (vector * length);
                    }
                    else
                    {
                        m_pt2 = m_basePoint - (vector * length);
                    }
                }
                else
                {
                    return SamplerStatus.NoChange;
                }
                return SamplerStatus.OK;
            }

            return SamplerStatus.NoChange;
        }

        protected override bool Update()
        {
            switch (functionmarker)
            {
                case 2:
                    selectedPoints.Clear();
                    // The loop runs once for each whole or partial step. Example: length 10,
                    // Spacing 3, Step 2 gives steps 3.33, so four loop passes plus the first point
                    // give points at 2, 5, 8, 11 and 14 from the base, the last beyond the end.
                    double steps = new LineSegment3d(m_basePoint, m_pt2).Length / diameter;
                    Point3d newPoint = m_basePoint + (m_basePoint.GetVectorTo(m_pt2).GetNormal() * rebar_Angle);
                    selectedPoints.Add(newPoint);
                    for (int i = 0; i < steps; i++)
                    {
                        Point3d nextPoint = newPoint + (m_basePoint.GetVectorTo(m_pt2).GetNormal() * diameter);
                        selectedPoints.Add(nextPoint);
                        newPoint = nextPoint;
                    }
                    try
                    {
                        // The Line is reshaped only after the preview succeeds; any exception
                        // makes Update return false.
                        UpdatePreview();
                        ((Line)Entity).StartPoint = m_basePoint;
                        ((Line)Entity).EndPoint = m_pt2;
                    }
                    catch (System.Exception)
                    {
                        return false;
                    }
                    return true;
                // Stages 0 and 1 leave the Line and Points untouched.
                default:
                    return true;
            }
        }
    }
}
