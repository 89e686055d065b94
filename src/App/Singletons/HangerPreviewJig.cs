/*
 * Previews a set of vertex groups and lets the user reposition them by cursor and keywords. In
 * mode 0 (Index 0) the geometry follows the cursor by a displacement from the center of circle A.
 * In mode 1 it rotates about circle A's center so the direction to circle B points at the cursor.
 * Keywords step the A or B index through Segments with wraparound, switch modes, pick a color and
 * toggle flags. The finish keyword fills SnapPoints and ends the drag. Segments and the circle
 * list must be filled before any stepping keyword is used.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace App.Singletons
{
    public sealed partial class HangerPreviewJig : DrawJig
    {
        #region Variable Listing

        //Internal Variable Declarations
        public Document Document;
        public string Label;
        private Point3d m_InitPoint;
        private Point3dCollection vertices;
        public List<ControlPoint> StrutSegments;
        public List<ControlPoint> Segments;
        public List<Point3d> SnapPoints;
        /// <summary>
        /// 0 selects the move mode and 1 the rotate mode in WorldDraw and in the stepping keywords.
        /// </summary>
        private int m_ActionStatus = 0;

        private Point3d m_basePoint;
        private Point3d m_endPoint;
        private Point3d m_textPoint;
        /// <summary>
        /// Last cursor position already applied to the geometry; WorldDraw builds a transform only
        /// when the cursor differs from it.
        /// </summary>
        private Point3d m_ctr1 = new Point3d(0, 0, 0);

        public bool NeedsRedraw;
        private bool m_Updated;


        //private variables
        private Autodesk.AutoCAD.Colors.Color m_redColor = new Autodesk.AutoCAD.Colors.Color();
        private Autodesk.AutoCAD.Colors.Color m_yellowColor = new Autodesk.AutoCAD.Colors.Color();
        private List<Line> m_listOfLines = new List<Line>();
        private List<Circle> m_listOfCircles = new List<Circle>();
        private List<Point3dCollection> m_vertices = new List<Point3dCollection>();
        private List<string> m_msg = new List<string>();

        private List<Point3d> m_usedLead = new List<Point3d>();


        private Autodesk.AutoCAD.GraphicsInterface.TextStyle m_labelStyle;

        /// <summary>
        /// A is the anchor circle and B the reference circle for rotation. Both index
        /// m_listOfCircles but wrap on Segments.Count, so the two lists must be at least as long.
        /// </summary>
        private int m_indexA, m_indexB;

        bool m_HasUpdated;
        public bool IsComplete;

        #endregion Variable Listing
        // Constructor
        public HangerPreviewJig()
        {
            m_ActionStatus = 0;
            vertices = new Point3dCollection();
            // m_redColor starts as RGB (0,255,0) and is the value shown in, and replaced from, the
            // color dialog.
            m_redColor = Autodesk.AutoCAD.Colors.Color.FromRgb(0, 255, 0);
            m_yellowColor = Autodesk.AutoCAD.Colors.Color.FromRgb(255, 255, 0);
            m_labelStyle = new Autodesk.AutoCAD.GraphicsInterface.TextStyle();
            m_labelStyle.Font = new Autodesk.AutoCAD.GraphicsInterface.FontDescriptor(ResourceLoader.czs(91624), false, true, 0, 0);
            m_labelStyle.TextSize = JalreTec.DwgUtil.MetricCheck(8);
        }

        public Point3dCollection Points
        {
            get { return vertices; }
            set { vertices = value; }
        }

        public int Index
        {
            get { return m_ActionStatus; }
            set { m_ActionStatus = value; }
        }

        public Point3d BasePoint
        {
            get { return m_basePoint; }
            set { m_basePoint = value; }
        }

        public Point3d EndPoint
        {
            get { return m_endPoint; }
            set { m_endPoint = value; }
        }

        public Point3d TextPoint
        {
            get { return m_textPoint; }
            set { m_textPoint = value; }
        }

        //Display prompt in AutoCAD to get Coordinates
        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            Point3d temp;
            if (!m_HasUpdated)
            {
                UpdateButtonFunc();
            }

            JigPromptPointOptions jigOpts = new JigPromptPointOptions();
            jigOpts.UserInputControls = (UserInputControls.Accept3dCoordinates | UserInputControls.NullResponseAccepted | UserInputControls.NoNegativeResponseAccepted | UserInputControls.NoZDirectionOrtho);
            jigOpts.Keywords.Add(ResourceLoader.czs(91418));
            jigOpts.Keywords.Add(ResourceLoader.czs(17549));
            // Only the keyword that switches to the other mode is offered, chosen by the current
            // mode; the keyword at 424 toggles the same way on m_Updated.
            jigOpts.Keywords.Add((m_ActionStatus == 0) ? ResourceLoader.czs(91427) : ResourceLoader.czs(14322));
            jigOpts.Keywords.Add(ResourceLoader.czs(91440));
            jigOpts.Keywords.Add(ResourceLoader.czs(12477));
            jigOpts.Keywords.Add(!m_Updated ? ResourceLoader.czs(91466) : ResourceLoader.czs(91451));
            jigOpts.AppendKeywordsToMessage = true;
            jigOpts.Message = ResourceLoader.czs(91483);
            PromptPointResult promptRes = prompts.AcquirePoint(jigOpts);

            if (promptRes.Status == PromptStatus.Keyword)
            {
                string keyword = promptRes.StringResult;

                if (keyword == ResourceLoader.czs(12477))
                {
                    // Takes the first point of each vertex group. IsComplete is set only here,
                    // which separates this exit from an Esc cancel that also returns Cancel.
                    SnapPoints = new List<Point3d>();
                    foreach (Point3dCollection points in m_vertices)
                    {
                        SnapPoints.Add(points[0]);
                    }
                    IsComplete = true;
                    return SamplerStatus.Cancel;
                }
                else if (keyword == ResourceLoader.czs(91602))
                {
                    NeedsRedraw = true;
                }
                else if (keyword == ResourceLoader.czs(91611))
                {
                    NeedsRedraw = false;
                }
                else if (keyword == ResourceLoader.czs(91440))
                {
                    // Returns OK to force a redraw only when the chosen color differs; an
                    // unchanged color falls through to NoChange.
                    Autodesk.AutoCAD.Windows.ColorDialog dialog = new Autodesk.AutoCAD.Windows.ColorDialog();
                    dialog.Color = m_redColor;
                    System.Windows.Forms.DialogResult res = dialog.ShowDialog();
                    if (m_redColor != dialog.Color)
                    {
                        m_redColor = dialog.Color;
                        return SamplerStatus.OK;
                    }
                }
                else if (keyword == ResourceLoader.czs(14322))
                {
                    m_ActionStatus = 0;
                    NeedsRedraw = true;
                }
                else if (keyword == ResourceLoader.czs(91427))
                {
                    // Entering rotate mode with B equal to A moves B to the next circle. Example:
                    // three segments, A=2, B=2: B becomes 3, which exceeds 2, so it wraps to 0.
                    m_ActionStatus = 1;
                    if (m_indexB == m_indexA)
                    {
                        m_indexB = m_indexA + 1;
                        if (m_indexB > Segments.Count - 1)
                        {
                            m_indexB = 0;
                        }
                    }
                    NeedsRedraw = true;
                }
                else if (keyword == ResourceLoader.czs(17549))
                {
                    // In rotate mode, B advances with wraparound and skips A once. Example: four
                    // segments, A=1, B=0: B becomes 1, equals A, then becomes 2.
                    if (m_ActionStatus == 1)
                    {
                        m_indexB = (m_indexB != Segments.Count - 1) ? m_indexB + 1 : 0;

                        if (m_indexA == m_indexB)
                        {
                            m_indexB = (m_indexB != Segments.Count - 1) ? m_indexB + 1 : 0;
                        }
                        m_ctr1 = m_listOfCircles[m_indexA].Center;
                    }
                    else
                    {
                        // In move mode, A advances, and the cursor and applied positions are both
                        // set to the new center, so no displacement is applied until the cursor
                        // moves.
                        m_indexA = (m_indexA != Segments.Count - 1) ? m_indexA + 1 : 0;
                        NeedsRedraw = true;
                        m_InitPoint = m_listOfCircles[m_indexA].Center;
                        m_ctr1 = m_listOfCircles[m_indexA].Center;
                    }
                    return SamplerStatus.OK;
                }
                else if (keyword == ResourceLoader.czs(91418))
                {
                    if (m_ActionStatus == 1)
                    {
                        // Mirror of the next-keyword branch, stepping backward and wrapping from 0
                        // to Segments.Count - 1.
                        m_indexB = (m_indexB != 0) ? m_indexB - 1 : Segments.Count - 1;

                        if (m_indexA == m_indexB)
                        {
                            m_indexB = (m_indexB != 0) ? m_indexB - 1 : Segments.Count - 1;
                        }
                        m_ctr1 = m_listOfCircles[m_indexA].Center;
                    }
                    else
                    {
                        m_indexA = (m_indexA != 0) ? m_indexA - 1 : Segments.Count - 1;
                        NeedsRedraw = true;
                        m_InitPoint = m_listOfCircles[m_indexA].Center;
                        m_ctr1 = m_listOfCircles[m_indexA].Center;
                    }
                    return SamplerStatus.OK;
                }
                else if (keyword == ResourceLoader.czs(91466))
                {
                    m_Updated = true;
                }
                else if (keyword == ResourceLoader.czs(91451))
                {
                    m_Updated = false;
                }
                return SamplerStatus.NoChange;
            }

            if (promptRes.Status == PromptStatus.Cancel)
            {
                return SamplerStatus.Cancel;
            }
            Point3d result = promptRes.Value;
            // Z is dropped, so all cursor positions lie in the XY plane.
            temp = new Point3d(result.X, result.Y, 0.0);
            // While NeedsRedraw is true, every cursor sample reports NoChange, and the geometry
            // holds still.
            if (temp != m_InitPoint && !NeedsRedraw)
            {
                m_InitPoint = temp;
            }
            else
            {
                return SamplerStatus.NoChange;
            }
            return SamplerStatus.OK;
        }

        //Setting up Jig Lines for Cursor Drag
        protected override bool WorldDraw(Autodesk.AutoCAD.GraphicsInterface.WorldDraw draw)
        {
            if (m_ActionStatus == 0)
            {
                if (m_InitPoint != m_ctr1)
                {
                    // Carries circle A's center onto the cursor. Example: center (10,0,0), cursor
                    // (15,5,0) gives displacement (5,5,0).
                    Matrix3d UCS = Matrix3d.Displacement(m_listOfCircles[m_indexA].Center.GetVectorTo(m_InitPoint));
                    DisplayVertices(UCS);
                    m_ctr1 = m_InitPoint;
                }
                DisplayVertices(draw);
            }
            else if (m_ActionStatus == 1)
            {
                if (m_InitPoint != m_ctr1)
                {
                    Vector3d toSecond = m_listOfCircles[m_indexA].Center.GetVectorTo(m_listOfCircles[m_indexB].Center);
                    Vector3d toCursor = m_listOfCircles[m_indexA].Center.GetVectorTo(m_InitPoint);
                    // If the cursor already lies exactly along the A-to-B direction, no rotation
                    // is built.
                    if (!toSecond.Equals(toCursor))
                    {
                        Point2d source = new Point2d(m_listOfCircles[m_indexA].Center.X, m_listOfCircles[m_indexA].Center.Y);
                        Point2d destination = new Point2d(m_InitPoint.X, m_InitPoint.Y);
                        Point2d point4 = new Point2d(m_listOfCircles[m_indexB].Center.X, m_listOfCircles[m_indexB].Center.Y);
                        Vector2d vector = source.GetVectorTo(destination);
                        Vector2d vector2 = source.GetVectorTo(point4);
                        // Rotates about Z through A's center by the angle between A-to-cursor and
                        // A-to-B. Example: A (0,0), B (10,0), cursor (0,10): π/2 − 0 gives +90°.
                        Matrix3d transform = Matrix3d.Rotation(vector.Angle - vector2.Angle, new Vector3d(0.0, 0.0, 1.0), m_listOfCircles[m_indexA].Center);
                        DisplayVertices(transform);
                    }
                    m_ctr1 = m_InitPoint;
                }
                DisplayVertices(draw);
            }
            return true;
        }

    }
}
