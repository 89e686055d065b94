/*
 * Interactive AutoCAD drag jig that lets the user move or rotate a set of hanger markers as a
 * group before they are committed. Sampler reads each cursor sample and keyword, then updates the
 * mode, the selected marker, the pivot marker and the current point. WorldDraw turns the gap
 * between lastPoint and currentPoint into a displacement or a rotation, passes it to
 * TransformMarkers and redraws through DrawMarkers. The circles list carries the working positions
 * and is copied into the markers only when a point is accepted or the finishing keyword is chosen.
 * Sampler and WorldDraw share lastPoint and currentPoint, so each frame applies only the change
 * since the previous frame.
 */
namespace App.Singletons
{
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.Colors;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.AutoCAD.GraphicsInterface;
    using Autodesk.AutoCAD.Windows;
    using Autodesk.AutoCAD.EditorInput;
    using System.Collections.Generic;

    public sealed partial class PointPlacementJig : DrawJig
    {
        public Document ActiveDocument;
        public string title;

        /// <summary>
        /// Latest cursor position with Z forced to 0 by Sampler; WorldDraw compares it with
        /// lastPoint to decide whether to transform.
        /// </summary>
        private Point3d currentPoint;
        private Point3dCollection points;
        /// <summary>
        /// Indexed in step with circles: Sampler copies circles[i].Center into markers[i], so
        /// markers must hold at least as many items as circles.
        /// </summary>
        public List<HangerPoint> markers;
        public List<Point3d> vertices;

        /// <summary>
        /// 0 drags the markers by translation and 1 rotates them about the selected marker;
        /// WorldDraw draws nothing for any other value.
        /// </summary>
        private int mode;
        private Point3d anchor;
        /// <summary>
        /// While set, Sampler ignores cursor movement and returns NoChange; keyword handling sets
        /// it when the selection or the mode changes.
        /// </summary>
        public bool needsRedraw;
        public Point3d origin = new Point3d(0, 0, 0);
        /// <summary>
        /// Position the markers were last transformed to; each frame applies only the delta from
        /// here to currentPoint.
        /// </summary>
        private Point3d lastPoint = new Point3d(0, 0, 0);
        public Point3d center = new Point3d(0, 0, 0);
        private Color primaryColor = new Color();
        private Color secondaryColor = new Color();
        private List<Line> lines = new List<Line>();
        private List<Circle> circles = new List<Circle>();
        private List<Point3dCollection> textOutlines = new List<Point3dCollection>();
        private List<string> labels = new List<string>();
        private List<Point3d> starPoints = new List<Point3d>();
        /// <summary>
        /// Toggled by a keyword pair; here it only chooses which of the two keywords is offered.
        /// </summary>
        private bool alternateUnits;
        /// <summary>
        /// Index of the selected marker, used as the prompt's base point and as the centre of
        /// rotation in mode 1.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// Index of the marker whose direction the rotation turns towards the cursor; entering or
        /// stepping in mode 1 keeps it apart from currentIndex.
        /// </summary>
        private int pivotIndex;
        private TextStyle textStyle;

        private bool initialized;
        public bool isComplete;

        /// <summary>
        /// Starts in translation mode with primary colour RGB (0,255,0) and secondary colour RGB
        /// (255,255,0); the font name comes from a resource string and the text height from
        /// DwgUtil.MetricCheck.
        /// </summary>
        public PointPlacementJig()
        {
            this.mode = 0;
            this.points = new Point3dCollection();
            this.primaryColor = Color.FromRgb(0, 255, 0);
            this.secondaryColor = Color.FromRgb(255, 255, 0);
            this.textStyle = new TextStyle();
            this.textStyle.Font = new FontDescriptor(ResourceLoader.GetString(91624), false, true, 0, 0);
            this.textStyle.TextSize = JalreTec.DwgUtil.MetricCheck(8d);
        }

        public Point3dCollection Points
        {
            get { return points; }

            set { points = value; }
        }

        public int Mode
        {
            get { return mode; }

            set { mode = value; }
        }

        public Point3d Anchor
        {
            get { return anchor; }

            set { anchor = value; }
        }

        /// <summary>
        /// Called repeatedly by the drag loop; the returned status tells AutoCAD to call WorldDraw
        /// again (OK), skip it (NoChange) or end the drag (Cancel). Markers are initialised lazily
        /// on the first sample.
        /// </summary>
        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            if (!initialized)
            {
                InitializeMarkers();
            }

            // Empty input is accepted and negative values are rejected. The keyword list is
            // rebuilt on every sample, so the mode and units entries offer the option that is not
            // currently active.
            JigPromptPointOptions options = new JigPromptPointOptions();
            options.UserInputControls = UserInputControls.NullResponseAccepted | UserInputControls.NoNegativeResponseAccepted |
                                        UserInputControls.Accept3dCoordinates | UserInputControls.NoZDirectionOrtho;
            // The rubber band starts at the selected marker's stored location, not at its circle's
            // current centre.
            options.BasePoint = markers[currentIndex].Location;
            options.UseBasePoint = true;
            options.Keywords.Add(ResourceLoader.GetString(91418));
            options.Keywords.Add(ResourceLoader.GetString(17549));
            options.Keywords.Add(mode == 0 ? ResourceLoader.GetString(91427) : ResourceLoader.GetString(14322));
            options.Keywords.Add(ResourceLoader.GetString(91440));
            options.Keywords.Add(ResourceLoader.GetString(12477));
            options.Keywords.Add(!alternateUnits ? ResourceLoader.GetString(91466) : ResourceLoader.GetString(91451));
            options.AppendKeywordsToMessage = true;
            options.Message = ResourceLoader.GetString(92013);
            PromptPointResult result = prompts.AcquirePoint(options);
            if (result.Status == PromptStatus.Keyword)
            {
                string keyword = result.StringResult;
                // This keyword commits each circle centre to the marker with the same index and
                // marks the jig complete.
                if (keyword == ResourceLoader.GetString(12477))
                {
                    for (int i = 0; i < circles.Count; i++)
                    {
                        markers[i].Location = circles[i].Center;
                    }

                    this.isComplete = true;
                    return SamplerStatus.OK;
                }
                else if (keyword == ResourceLoader.GetString(91602))
                {
                    this.needsRedraw = true;
                }
                else if (keyword == ResourceLoader.GetString(91611))
                {
                    this.needsRedraw = false;
                }
                else if (keyword == ResourceLoader.GetString(91440))
                {
                    // A redraw follows only when the chosen colour differs from the current one;
                    // otherwise control falls through to NoChange.
                    var dialog = new ColorDialog();
                    dialog.Color = this.primaryColor;
                    dialog.ShowDialog();
                    if (this.primaryColor != dialog.Color)
                    {
                        this.primaryColor = dialog.Color;
                        return SamplerStatus.OK;
                    }
                }
                else if (keyword == ResourceLoader.GetString(14322))
                {
                    this.mode = 0;
                    this.needsRedraw = true;
                }
                else if (keyword == ResourceLoader.GetString(91427))
                {
                    // Rotation needs a pivot other than the selected marker, so a clash moves
                    // pivotIndex one step forward with wraparound. With 3 markers and currentIndex
                    // 2, pivotIndex becomes 3, which exceeds 2 and wraps to 0.
                    this.mode = 1;
                    if (pivotIndex == currentIndex)
                    {
                        pivotIndex = currentIndex + 1;
                        if (pivotIndex > markers.Count - 1)
                        {
                            pivotIndex = 0;
                        }
                    }

                    this.needsRedraw = true;
                }
                else if (keyword == ResourceLoader.GetString(17549))
                {
                    // Steps forward with wraparound from last to 0. In rotation mode it moves
                    // pivotIndex and steps again to skip the selected marker: with 3 markers,
                    // currentIndex 1 and pivotIndex 0, the first step gives 1, which clashes, so
                    // the result is 2. In translation mode it moves the selection and sets both
                    // points to the new circle, so the next frame applies no displacement.
                    int last = markers.Count - 1;
                    if (mode == 1)
                    {
                        pivotIndex = pivotIndex == last ? 0 : pivotIndex + 1;
                        if (currentIndex == pivotIndex)
                        {
                            pivotIndex = pivotIndex == last ? 0 : pivotIndex + 1;
                        }

                        lastPoint = circles[currentIndex].Center;
                    }
                    else
                    {
                        currentIndex = currentIndex == last ? 0 : currentIndex + 1;
                        this.needsRedraw = true;
                        currentPoint = circles[currentIndex].Center;
                        lastPoint = circles[currentIndex].Center;
                    }

                    return SamplerStatus.OK;
                }
                else if (keyword == ResourceLoader.GetString(91418))
                {
                    // Mirrors the forward step: decrements with wraparound from 0 to last and
                    // again skips the selected marker in rotation mode.
                    int last = markers.Count - 1;
                    if (mode == 1)
                    {
                        pivotIndex = pivotIndex == 0 ? last : pivotIndex - 1;
                        if (currentIndex == pivotIndex)
                        {
                            pivotIndex = pivotIndex == 0 ? last : pivotIndex - 1;
                        }

                        lastPoint = circles[currentIndex].Center;
                    }
                    else
                    {
                        currentIndex = currentIndex == 0 ? last : currentIndex - 1;
                        this.needsRedraw = true;
                        currentPoint = circles[currentIndex].Center;
                        lastPoint = circles[currentIndex].Center;
                    }

                    return SamplerStatus.OK;
                }
                else if (keyword == ResourceLoader.GetString(91466))
                {
                    this.alternateUnits = true;
                }
                else if (keyword == ResourceLoader.GetString(91451))
                {
                    this.alternateUnits = false;
                }

                // Toggle keywords and an unchanged colour end here without a redraw.
                return SamplerStatus.NoChange;
            }

            Point3d picked = result.Value;
            // Z is dropped so movement and rotation stay in the XY plane.
            Point3d cursor = new Point3d(picked.X, picked.Y, 0d);

            // Accepting a point commits circle centres to markers in the same way as the finishing
            // keyword. Unlike that keyword, it then falls through to the cursor check below
            // instead of returning at once.
            if (result.Status == PromptStatus.OK)
            {
                for (int j = 0; j < circles.Count; j++)
                {
                    markers[j].Location = circles[j].Center;
                }

                this.isComplete = true;
            }

            if (result.Status == PromptStatus.Cancel)
            {
                return SamplerStatus.Cancel;
            }

            // Only a real cursor move with no pending redraw updates currentPoint and asks for a
            // redraw; an unchanged point or a set needsRedraw returns NoChange.
            if (cursor != currentPoint && !needsRedraw)
            {
                currentPoint = cursor;
            }
            else
            {
                return SamplerStatus.NoChange;
            }

            return SamplerStatus.OK;
        }

        /// <summary>
        /// Applies the change since lastPoint, then draws the markers; returning true requests no
        /// extra per-viewport drawing.
        /// </summary>
        protected override bool WorldDraw(WorldDraw draw)
        {
            if (mode == 0)
            {
                if (currentPoint != lastPoint)
                {
                    // Translation by the delta only: with lastPoint (0,0,0) and currentPoint
                    // (5,2,0), a displacement of (5,2,0) goes to TransformMarkers. lastPoint then
                    // catches up, so the next frame starts from (5,2,0).
                    Matrix3d displacement = Matrix3d.Displacement(lastPoint.GetVectorTo(currentPoint));
                    TransformMarkers(displacement);
                    this.lastPoint = currentPoint;
                }

                DrawMarkers(draw);
            }
            else if (mode == 1)
            {
                if (currentPoint != lastPoint)
                {
                    // Rotation is about the selected circle's centre; the angle turns the
                    // pivotIndex circle onto the cursor's direction from that centre.
                    Point3d pivot = circles[currentIndex].Center;
                    Point3d target = circles[pivotIndex].Center;
                    Vector3d toTarget = pivot.GetVectorTo(target);
                    Vector3d toCursor = pivot.GetVectorTo(currentPoint);
                    // Skips the transform when the cursor vector exactly equals the vector to the
                    // target circle, since no turn is needed.
                    if (!toTarget.Equals(toCursor))
                    {
                        Point2d pivot2d = new Point2d(pivot.X, pivot.Y);
                        Point2d cursor2d = new Point2d(currentPoint.X, currentPoint.Y);
                        Point2d target2d = new Point2d(target.X, target.Y);
                        // Angles are measured in 2D from the X axis, and the rotation axis is
                        // world Z through the selected centre. Example: centre (0,0), target
                        // (10,0) at angle 0 and cursor (0,5) at angle π/2 give a rotation of π/2,
                        // swinging the target towards (0,10).
                        Vector2d cursorVector = pivot2d.GetVectorTo(cursor2d);
                        Vector2d targetVector = pivot2d.GetVectorTo(target2d);
                        var rotation = Matrix3d.Rotation(cursorVector.Angle - targetVector.Angle,
                            new Vector3d(0d, 0d, 1d), pivot);
                        TransformMarkers(rotation);
                    }

                    this.lastPoint = currentPoint;
                }

                DrawMarkers(draw);
            }

            return true;
        }
    }
}
