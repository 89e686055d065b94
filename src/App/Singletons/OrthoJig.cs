/*
 * Lets the user move or rotate a set of marker graphics laid over support points on screen, and
 * holds the point and layout data records those markers come from. PointPlacementJig.Sampler reads
 * each cursor point or keyword and updates the cursor point, the mode and the active and reference
 * indexes. WorldDraw turns the gap between that cursor point and the last applied point into a
 * move (mode 0) or a rotation about the active marker (mode 1), applies it through
 * TransformGraphics, then draws. When the user accepts, marker centers are copied back into
 * SupportPoints by index and Committed is set. ControlPoint and SupportPoint keep coordinates in
 * inches, convert them to feet and meters, and sort by a static mode shared by all instances.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Windows;
using System;
using System.Collections.Generic;
namespace App.Singletons
{
	public sealed partial class PointPlacementJig : DrawJig
	{
		public Document ActiveDocument;
		public string PromptLabel;
		/// <summary>
		/// Latest cursor point, flattened to Z = 0 by Sampler; WorldDraw acts only when it differs
		/// from lastPoint.
		/// </summary>
		private Point3d currentPoint;
		private Point3dCollection points;
		public List<SupportPoint> SupportPoints;
		public List<Point3d> PickedPoints;
		private int currentIndex;
		private Point3d anchorPoint;
		/// <summary>
		/// While true, Sampler ignores cursor movement and returns NoChange for plain point input;
		/// several keywords set it.
		/// </summary>
		public bool RedrawRequested;
		/// <summary>
		/// Chooses which of two alternate keywords the prompt offers (entry 91302 when true, 91317
		/// when false); picking one flips it.
		/// </summary>
		private bool optionEnabled;
		private TextStyle textStyle;
		/// <summary>
		/// Index into SupportPoints and markers of the pivot marker; it wraps around at both ends
		/// of the list.
		/// </summary>
		private int activeIndex;
		/// <summary>
		/// In rotate mode, the marker whose direction from the active marker is aligned with the
		/// cursor; the keyword handlers move it past activeIndex so the two differ.
		/// </summary>
		private int referenceIndex;
		private bool initialized;
		public bool Committed;
		public Point3d Origin = new Point3d(0.0, 0.0, 0.0);
		/// <summary>
		/// Point up to which the graphics have already been transformed; the vector from here to
		/// currentPoint drives the next transform.
		/// </summary>
		private Point3d lastPoint = new Point3d(0.0, 0.0, 0.0);
		public Point3d BasePoint = new Point3d(0.0, 0.0, 0.0);
		private Color lineColor = new Color();
		private Color highlightColor = new Color();
		private List<Line> lines = new List<Line>();
		private List<Circle> markers = new List<Circle>();
		private List<Point3dCollection> outlines = new List<Point3dCollection>();
		private List<string> labels = new List<string>();
		private List<Point3d> labelPoints = new List<Point3d>();
		public Point3dCollection Points
		{
			get
			{
				return this.points;
			}
			set
			{
				this.points = value;
			}
		}
		public int CurrentIndex
		{
			get
			{
				return this.currentIndex;
			}
			set
			{
				this.currentIndex = value;
			}
		}
		public Point3d AnchorPoint
		{
			get
			{
				return this.anchorPoint;
			}
			set
			{
				this.anchorPoint = value;
			}
		}
		/// <summary>
		/// Sets the green line color and yellow highlight color, and a label text size passed
		/// through UnitScale.Apply so it follows the drawing units.
		/// </summary>
		public PointPlacementJig()
		{
			this.currentIndex = 0;
			this.points = new Point3dCollection();
			this.lineColor = Color.FromRgb(0, 255, 0);
			this.highlightColor = Color.FromRgb(255, 255, 0);
			this.textStyle = new TextStyle();
			this.textStyle.Font = new FontDescriptor(StringTable.Get(91475), false, true, 0, 0);
			this.textStyle.TextSize = UnitScale.Apply(8.0);
		}
		/// <summary>
		/// Each sampling cycle offers a point prompt with keywords. A keyword changes mode, index
		/// or flags, and returns OK when the display must refresh and NoChange otherwise. A plain
		/// point is flattened and stored for WorldDraw.
		/// </summary>
		protected override SamplerStatus Sampler(JigPrompts prompts)
		{
			// Graphics are built lazily on the first sample, before any index into markers is
			// used.
			if (!this.initialized)
			{
				this.BuildGraphics();
			}
			JigPromptPointOptions jigPromptPointOptions = new JigPromptPointOptions();
			jigPromptPointOptions.UserInputControls = UserInputControls.DoNotEchoCancelForCtrlC | UserInputControls.Accept3dCoordinates | UserInputControls.AcceptMouseUpAsPoint | UserInputControls.NoZDirectionOrtho;
			// Rubber-band line starts at the active support point, so SupportPoints must be
			// non-empty and activeIndex must be in range.
			jigPromptPointOptions.BasePoint = this.SupportPoints[this.activeIndex].Location;
			jigPromptPointOptions.UseBasePoint = true;
			jigPromptPointOptions.Keywords.Add(StringTable.Get(91269));
			jigPromptPointOptions.Keywords.Add(StringTable.Get(17549));
			// The offered keyword names the mode that is not active: entry 91278 while
			// translating, 14322 while rotating.
			jigPromptPointOptions.Keywords.Add((this.currentIndex == 0) ? StringTable.Get(91278) : StringTable.Get(14322));
			jigPromptPointOptions.Keywords.Add(StringTable.Get(91291));
			jigPromptPointOptions.Keywords.Add(StringTable.Get(12477));
			jigPromptPointOptions.Keywords.Add(this.optionEnabled ? StringTable.Get(91302) : StringTable.Get(91317));
			jigPromptPointOptions.AppendKeywordsToMessage = true;
			jigPromptPointOptions.Message = StringTable.Get(91864);
			PromptPointResult promptPointResult = prompts.AcquirePoint(jigPromptPointOptions);
			if (promptPointResult.Status == PromptStatus.Keyword)
			{
				string text = promptPointResult.StringResult;
				// Accept keyword: copy every marker center back to the support point at the same
				// index. SupportPoints must hold at least markers.Count entries.
				if (text == StringTable.Get(12477))
				{
					for (int j = 0; j < this.markers.Count; j++)
					{
						this.SupportPoints[j].Location = this.markers[j].Center;
					}
					this.Committed = true;
					return SamplerStatus.OK;
				}
				else if (text == StringTable.Get(91453))
				{
					this.RedrawRequested = true;
				}
				else if (text == StringTable.Get(91462))
				{
					this.RedrawRequested = false;
				}
				else if (text == StringTable.Get(91291))
				{
					// Returns OK, forcing a redraw, only when the chosen color differs; an
					// unchanged color falls through to NoChange.
					ColorDialog colorDialog = new ColorDialog();
					colorDialog.Color = this.lineColor;
					colorDialog.ShowDialog();
					if (this.lineColor != colorDialog.Color)
					{
						this.lineColor = colorDialog.Color;
						return SamplerStatus.OK;
					}
				}
				else if (text == StringTable.Get(14322))
				{
					// Back to translate mode.
					this.currentIndex = 0;
					this.RedrawRequested = true;
				}
				else if (text == StringTable.Get(91278))
				{
					// Entering rotate mode: push the reference off the active marker. Example with
					// 3 points, active 2 and reference 2: reference becomes 3, exceeds Count - 1 =
					// 2, and wraps to 0.
					this.currentIndex = 1;
					if (this.referenceIndex == this.activeIndex)
					{
						this.referenceIndex = this.activeIndex + 1;
						if (this.referenceIndex > this.SupportPoints.Count - 1)
						{
							this.referenceIndex = 0;
						}
					}
					this.RedrawRequested = true;
				}
				else if (text == StringTable.Get(17549))
				{
					// Forward cycling. In rotate mode it advances the reference and skips the
					// active marker, e.g. Count 3, active 1, reference 0 gives 1, equal to active,
					// so 2. Resetting lastPoint to the active center makes the next WorldDraw
					// recompute the rotation unless the cursor sits exactly on that center.
					if (this.currentIndex == 1)
					{
						this.referenceIndex = ((this.referenceIndex == this.SupportPoints.Count - 1) ? 0 : (this.referenceIndex + 1));
						if (this.activeIndex == this.referenceIndex)
						{
							this.referenceIndex = ((this.referenceIndex == this.SupportPoints.Count - 1) ? 0 : (this.referenceIndex + 1));
						}
						this.lastPoint = this.markers[this.activeIndex].Center;
					}
					else
					{
						// Translate mode: advance the active marker, wrapping from Count - 1 to 0.
						// Setting both currentPoint and lastPoint to its center means no
						// displacement is applied for the switch itself.
						this.activeIndex = ((this.activeIndex == this.SupportPoints.Count - 1) ? 0 : (this.activeIndex + 1));
						this.RedrawRequested = true;
						this.currentPoint = this.markers[this.activeIndex].Center;
						this.lastPoint = this.markers[this.activeIndex].Center;
					}
					return SamplerStatus.OK;
				}
				else if (text == StringTable.Get(91269))
				{
					// Backward cycling mirrors the forward keyword, wrapping from 0 to Count - 1
					// for both the reference and the active index.
					if (this.currentIndex == 1)
					{
						this.referenceIndex = ((this.referenceIndex == 0) ? (this.SupportPoints.Count - 1) : (this.referenceIndex - 1));
						if (this.activeIndex == this.referenceIndex)
						{
							this.referenceIndex = ((this.referenceIndex == 0) ? (this.SupportPoints.Count - 1) : (this.referenceIndex - 1));
						}
						this.lastPoint = this.markers[this.activeIndex].Center;
					}
					else
					{
						this.activeIndex = ((this.activeIndex == 0) ? (this.SupportPoints.Count - 1) : (this.activeIndex - 1));
						this.RedrawRequested = true;
						this.currentPoint = this.markers[this.activeIndex].Center;
						this.lastPoint = this.markers[this.activeIndex].Center;
					}
					return SamplerStatus.OK;
				}
				else if (text == StringTable.Get(91317))
				{
					this.optionEnabled = true;
				}
				else if (text == StringTable.Get(91302))
				{
					this.optionEnabled = false;
				}
				// The remaining keywords only change flags, so no redraw is requested here.
				return SamplerStatus.NoChange;
			}
			Point3d value = promptPointResult.Value;
			// Z is dropped so the translation and rotation stay in the XY plane.
			Point3d point = new Point3d(value.X, value.Y, 0.0);
			// A picked point commits like the accept keyword, but the method still goes on to
			// record the point below.
			if (promptPointResult.Status == PromptStatus.OK)
			{
				for (int i = 0; i < this.markers.Count; i++)
				{
					this.SupportPoints[i].Location = this.markers[i].Center;
				}
				this.Committed = true;
			}
			if (promptPointResult.Status == PromptStatus.Cancel)
			{
				return SamplerStatus.Cancel;
			}
			// Ignores repeated identical points and any point while RedrawRequested is set,
			// returning NoChange to skip a needless WorldDraw.
			if (point != this.currentPoint && !this.RedrawRequested)
			{
				this.currentPoint = point;
			}
			else
			{
				return SamplerStatus.NoChange;
			}
			return SamplerStatus.OK;
		}
		/// <summary>
		/// Mode 0 moves all graphics by lastPoint→currentPoint, e.g. last (0,0) and current (5,2)
		/// shift everything by (5,2). Mode 1 rotates about the active marker by the cursor
		/// direction's angle minus the reference direction's angle. Example: reference due east
		/// (0°), cursor due north (90°) gives +90°, turning the reference onto the cursor's ray.
		/// Other mode values draw nothing.
		/// </summary>
		protected override bool WorldDraw(Autodesk.AutoCAD.GraphicsInterface.WorldDraw draw)
		{
			int num = this.currentIndex;
			if (num != 0)
			{
				if (num == 1)
				{
					if (this.currentPoint != this.lastPoint)
					{
						Point3d origin = this.markers[this.activeIndex].Center;
						Vector3d rhs = origin.GetVectorTo(this.markers[this.referenceIndex].Center);
						Vector3d rhs2 = origin.GetVectorTo(this.currentPoint);
						// If the cursor direction exactly equals the reference direction, the
						// angle would be zero, so the transform is skipped.
						if (!rhs.Equals(rhs2))
						{
							Point3d reference = this.markers[this.referenceIndex].Center;
							Point2d a = new Point2d(origin.X, origin.Y);
							Point2d b = new Point2d(this.currentPoint.X, this.currentPoint.Y);
							Point2d b2 = new Point2d(reference.X, reference.Y);
							Vector2d vector2d = a.GetVectorTo(b);
							Vector2d vector2d2 = a.GetVectorTo(b2);
							// Vector2d.Angle is measured from the X axis, so the difference is the
							// signed turn from the reference ray to the cursor ray about +Z.
							Matrix3d mat = Matrix3d.Rotation(vector2d.Angle - vector2d2.Angle, new Vector3d(0.0, 0.0, 1.0), this.markers[this.activeIndex].Center);
							this.TransformGraphics(mat);
						}
						// Recorded even when no rotation was applied, so the same cursor point is
						// not processed twice.
						this.lastPoint = this.currentPoint;
					}
					this.DrawGraphics(draw);
				}
			}
			else
			{
				if (this.currentPoint != this.lastPoint)
				{
					Matrix3d mat2 = Matrix3d.Displacement(this.lastPoint.GetVectorTo(this.currentPoint));
					this.TransformGraphics(mat2);
					this.lastPoint = this.currentPoint;
				}
				this.DrawGraphics(draw);
			}
			return true;
		}
	}
	/// <summary>
	/// Pairs a list of points with a list of support points; settings is kept from construction.
	/// </summary>
	public sealed class PointGroup
	{
		public List<Point3d> Points;
		public List<SupportPoint> Supports;
		private ProjectSettings settings;
		private int groupIndex;
		public PointGroup(ProjectSettings e)
		{
			this.settings = e;
			this.Points = new List<Point3d>();
			this.Supports = new List<SupportPoint>();
		}
	}
	/// <summary>
	/// Control point record. Northing, Easting and Elevation read from location, so location is the
	/// authoritative coordinate; their setters rebuild it one axis at a time.
	/// </summary>
	public sealed class ControlPoint : PointBase, IComparable<ControlPoint>
	{
		private const string TypeName = "BuildingControlPoint";
		private string pointDesc;
		private double pointNumber;
		private string type;
		private Point3d location;
		private string pointPrefix;
		private string layer;
		private Scale3d scale;
		private double textHeight;
		public ObjectId BlockId_;
		private double northing;
		private double easting;
		private double elevation;
		private DRADATOR.MEPsystem mepSystem;
		private string role = "";
		/// <summary>
		/// Static, so changing it reorders comparisons for every ControlPoint at once.
		/// </summary>
		private static SortMode sortingBy = SortMode.PointNumber;
		public string SystemDesc
		{
			get
			{
				return this.DescribeSystem(this.mepSystem);
			}
		}
		public string PointDesc
		{
			get
			{
				return this.pointDesc;
			}
			set
			{
				this.pointDesc = value;
			}
		}
		public double PointNumber
		{
			get
			{
				return this.pointNumber;
			}
			set
			{
				this.pointNumber = value;
			}
		}
		public string Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}
		public Point3d Location
		{
			get
			{
				return this.location;
			}
			set
			{
				this.location = value;
			}
		}
		/// <summary>
		/// Prefix followed by the number as formatted by double.ToString, e.g. prefix "A" and 12
		/// give "A12", and 12.5 gives "A12.5".
		/// </summary>
		public string PointString
		{
			get
			{
				string result;
				if (!string.IsNullOrEmpty(this.pointPrefix))
				{
					result = this.pointPrefix + this.pointNumber.ToString();
				}
				else
				{
					result = this.pointNumber.ToString();
				}
				return result;
			}
		}
		public string PointPrefix
		{
			get
			{
				return this.pointPrefix;
			}
			set
			{
				this.pointPrefix = value;
			}
		}
		public string Layer
		{
			get
			{
				return this.layer;
			}
			set
			{
				this.layer = value;
			}
		}
		public Scale3d Scale
		{
			get
			{
				return this.scale;
			}
			set
			{
				this.scale = value;
			}
		}
		public double TextHeight
		{
			get
			{
				return this.textHeight;
			}
			set
			{
				this.textHeight = value;
			}
		}
		/// <summary>
		/// Selection filter using DXF group 0 (entity type) and group 2 (name), with values from
		/// string table entries.
		/// </summary>
		public TypedValue[] BlkFilter
		{
			get
			{
				return new TypedValue[]
				{
					new TypedValue(0, StringTable.Get(211)),
					new TypedValue(2, StringTable.Get(23230))
				};
			}
		}
		public double Northing
		{
			get
			{
				return this.location.Y;
			}
			set
			{
				this.northing = value;
				this.location = new Point3d(this.location.X, value, this.location.Z);
			}
		}
		public double Easting
		{
			get
			{
				return this.location.X;
			}
			set
			{
				this.easting = value;
				this.location = new Point3d(value, this.location.Y, this.location.Z);
			}
		}
		public double Elevation
		{
			get
			{
				return this.location.Z;
			}
			set
			{
				this.elevation = value;
				this.location = new Point3d(this.location.X, this.location.Y, value);
			}
		}
		/// <summary>
		/// Divides by 12 inches per foot, e.g. Easting 30 gives 2.5.
		/// </summary>
		public double EastingToDecimalFeet
		{
			get
			{
				return this.Easting / 12.0;
			}
		}
		public double NorthingToDecimalFeet
		{
			get
			{
				return this.Northing / 12.0;
			}
		}
		public double ElevationToDecimalFeet
		{
			get
			{
				return this.Elevation / 12.0;
			}
		}
		public double EastingToDecimalInch
		{
			get
			{
				return this.Easting;
			}
		}
		public double NorthingToDecimalInch
		{
			get
			{
				return this.Northing;
			}
		}
		public double ElevationToDecimalInch
		{
			get
			{
				return this.Elevation;
			}
		}
		/// <summary>
		/// Multiplies by 0.0254 meters per inch, e.g. 100 gives 2.54.
		/// </summary>
		public double EastingToDecimalMeters
		{
			get
			{
				return this.Easting * 0.0254;
			}
		}
		public double NorthingToDecimalMeters
		{
			get
			{
				return this.Northing * 0.0254;
			}
		}
		public double ElevationToMeters
		{
			get
			{
				return this.Elevation * 0.0254;
			}
		}
		public static SortMode SortingBy
		{
			get
			{
				return ControlPoint.sortingBy;
			}
			set
			{
				ControlPoint.sortingBy = value;
			}
		}
		public string Role
		{
			get
			{
				return this.role;
			}
			set
			{
				this.role = value;
			}
		}
		/// <summary>
		/// Sorts in descending order: by number, where this 3 against other 5 returns 1, placing
		/// this later; otherwise by Easting descending, with ties broken by Northing descending. A
		/// null argument throws.
		/// </summary>
		public int CompareTo(ControlPoint other)
		{
			if (other == null)
			{
				throw new ArgumentNullException(StringTable.Get(92105));
			}
			if (ControlPoint.SortingBy == SortMode.PointNumber)
			{
				double number = other.PointNumber;
				return number.CompareTo(this.pointNumber);
			}
			if (other.Easting > this.Easting)
			{
				return 1;
			}
			if (other.Easting == this.Easting)
			{
				double num2 = other.Northing;
				return num2.CompareTo(this.Northing);
			}
			return -1;
		}
		/// <summary>
		/// Defaults: number 0, uniform scale 4, text height 1, location at the origin, and layer
		/// and description from string table entries.
		/// </summary>
		public ControlPoint()
		{
			this.pointNumber = 0.0;
			this.layer = StringTable.Get(10664);
			this.pointPrefix = "";
			this.textHeight = 1.0;
			this.scale = new Scale3d(4.0);
			this.location = Point3d.Origin;
			this.northing = 0.0;
			this.easting = 0.0;
			this.elevation = 1.0;
			this.pointDesc = StringTable.Get(92479);
		}
	}
	/// <summary>
	/// Drawing item with a start and end point plus offsets and descriptive fields; it sorts by
	/// start point, then by end point.
	/// </summary>
	public sealed class LocatedItem : DrawingItem, IComparable<LocatedItem>
	{
		public string LayerName;
		public string BlockName;
		public string HandleText;
		public string PointLabel;
		public double Distance;
		public string RodType;
		public string HangerType;
		public string SupportNote;
		public string Material;
		public double Weight;
		public string Notes;
		public bool IsSelected;
		public ObjectId EntityId;
		private bool flagged;
		public string Description;
		private double startOffset;
		private double endOffset;
		private double leftOffset;
		private double rightOffset;
		public bool Flagged
		{
			get
			{
				return this.flagged;
			}
			set
			{
				this.flagged = value;
			}
		}
		public double StartOffset
		{
			get
			{
				return this.startOffset;
			}
			set
			{
				this.startOffset = value;
			}
		}
		public double EndOffset
		{
			get
			{
				return this.endOffset;
			}
			set
			{
				this.endOffset = value;
			}
		}
		public double LeftOffset
		{
			get
			{
				return this.leftOffset;
			}
			set
			{
				this.leftOffset = value;
			}
		}
		public double RightOffset
		{
			get
			{
				return this.rightOffset;
			}
			set
			{
				this.rightOffset = value;
			}
		}
		/// <summary>
		/// Every string field starts as "" rather than null, so callers can concatenate or compare
		/// without null checks.
		/// </summary>
		public LocatedItem(Document e)
		{
			this.OwnerDocument = e;
			this.StartPoint = new Point3d(0.0, 0.0, 0.0);
			this.EndPoint = new Point3d(0.0, 0.0, 0.0);
			this.Name = "";
			this.Tag = "";
			this.Size = "";
			this.Comment = "";
			this.leftOffset = 0.0;
			this.startOffset = 0.0;
			this.rightOffset = 0.0;
			this.endOffset = 0.0;
			this.flagged = false;
			this.LayerName = "";
			this.BlockName = "";
			this.HandleText = "";
			this.PointLabel = "";
			this.Distance = 0.0;
			this.RodType = "";
			this.HangerType = "";
			this.SupportNote = "";
			this.Material = "";
			this.Weight = 0.0;
			this.Notes = "";
			this.Description = "";
			this.IsSelected = false;
		}
		/// <summary>
		/// Lexicographic order on StartPoint, with EndPoint deciding ties; other must not be null.
		/// </summary>
		public int CompareTo(LocatedItem other)
		{
			int result = ComparePoints(this.StartPoint, other.StartPoint);
			if (result == 0)
			{
				result = ComparePoints(this.EndPoint, other.EndPoint);
			}
			return result;
		}
		/// <summary>
		/// X, then Y, then Z, e.g. (1,5,0) against (1,2,0) ties on X and returns 1 on Y. The
		/// equality check returns 0 before any axis comparison.
		/// </summary>
		private static int ComparePoints(Point3d a, Point3d b)
		{
			if (a == b)
			{
				return 0;
			}
			int result = a.X.CompareTo(b.X);
			if (result == 0)
			{
				result = a.Y.CompareTo(b.Y);
			}
			if (result == 0)
			{
				result = a.Z.CompareTo(b.Z);
			}
			return result;
		}
	}
	/// <summary>
	/// Container for items, locations, labels, supports, segments and fittings tied to one
	/// ProjectSettings.
	/// </summary>
	public sealed class LayoutData
	{
		public List<DrawingItem> Items;
		public List<Point3d> Locations;
		public List<string> Labels;
		public List<SupportPoint> SupportPoints;
		public List<Segment> Segments;
		public List<Fitting> Fittings;
		private ProjectSettings settings;
		private Point3d origin;
		private double textHeight;
		private double spacing;
		private int count;
		private int currentIndex;
		private Plane workPlane;
		public int CurrentIndex
		{
			get
			{
				return this.currentIndex;
			}
			set
			{
				this.currentIndex = value;
			}
		}
		/// <summary>
		/// Each read rebuilds the plane through (1,1,Elevation) with a +Z normal, so it follows
		/// later changes to settings.Elevation.
		/// </summary>
		public Plane WorkPlane
		{
			get
			{
				this.workPlane = new Plane(new Point3d(1.0, 1.0, this.settings.Elevation), Vector3d.ZAxis);
				return this.workPlane;
			}
			private set
			{
				this.workPlane = value;
			}
		}
		public LayoutData(ProjectSettings e)
		{
			this.settings = e;
			this.Items = new List<DrawingItem>();
			this.Locations = new List<Point3d>();
			this.Labels = new List<string>();
			this.Segments = new List<Segment>();
			this.Fittings = new List<Fitting>();
			this.SupportPoints = new List<SupportPoint>();
			this.currentIndex = 0;
			this.textHeight = 2.0;
			// Only a positive spacing is used: 6 stays 6, while 0 or -3 fall back to 2.0.
			if (e.Spacing > 0.0)
			{
				this.spacing = e.Spacing;
				return;
			}
			this.spacing = 2.0;
		}
	}
	/// <summary>
	/// Support point record with shape dimensions and system data. Coordinates live in location,
	/// and both ordering and equality depend on the static SortingBy.
	/// </summary>
	public sealed class SupportPoint : PointEntityBase, IComparable<SupportPoint>, IEquatable<SupportPoint>
	{
		private const string TypeName = "LocationPoint";
		private double pointNumber;
		private Point3d location;
		private string type;
		private DRADATOR.MEPsystem mepSystem;
		public ShapeType Shape;
		public Vector3d direction;
		public double Width;
		public double Height;
		public double Diameter;
		public int btype;
		public double cElev;
		public string RodDesc;
		public string HangerDesc;
		private string pointPrefix;
		private string pointDesc;
		private string layer;
		private Scale3d scale;
		private double textHeight;
		public DRADATOR.MEPsystem MepSys
		{
			get
			{
				return this.mepSystem;
			}
			set
			{
				this.mepSystem = value;
			}
		}
		public ObjectId BlockId_;

		/// <summary>
		/// Every constructor sets this to -1.0.
		/// </summary>
		public double SisterpointNumber;

		public PatternType Pattern;

		private string role;
		
		public string Role
		{
			get
			{
				return this.role;
			}
			set
			{
				this.role = value;
			}
		}
		public Point3d Location
		{
			get
			{
				return this.location;
			}
			set
			{
				this.location = value;
			}
		}
		public string PointString
		{
			get
			{
				string result;
				if (!string.IsNullOrEmpty(this.pointPrefix))
				{
					result = this.pointPrefix + this.pointNumber.ToString();
				}
				else
				{
					result = this.pointNumber.ToString();
				}
				return result;
			}
		}
		public double PointNumber
		{
			get
			{
				return this.pointNumber;
			}
			set
			{
				this.pointNumber = value;
			}
		}
		public string SystemDesc
		{
			get
			{
				return this.DescribeSystem(this.MepSys);
			}
		}
		public string Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}
		public string PointPrefix
		{
			get
			{
				return this.pointPrefix;
			}
			set
			{
				this.pointPrefix = value;
			}
		}
		public string PointDesc
		{
			get
			{
				return this.pointDesc;
			}
			set
			{
				this.pointDesc = value;
			}
		}
		public string Layer
		{
			get
			{
				return this.layer;
			}
			set
			{
				this.layer = value;
			}
		}
		public double Easting
		{
			get
			{
				return this.location.X;
			}
			set
			{
				this.location = new Point3d(value, this.location.Y, this.location.Z);
			}
		}
		public double Northing
		{
			get
			{
				return this.location.Y;
			}
			set
			{
				this.location = new Point3d(this.location.X, value, this.location.Z);
			}
		}
		public double Elevation
		{
			get
			{
				return this.location.Z;
			}
			set
			{
				this.location = new Point3d(this.location.X, this.location.Y, value);
			}
		}
		public Scale3d Scale
		{
			get
			{
				return this.scale;
			}
			set
			{
				this.scale = value;
			}
		}
		public double TextHeight
		{
			get
			{
				return this.textHeight;
			}
			set
			{
				this.textHeight = value;
			}
		}
		public double EastingToDecimalFeet
		{
			get
			{
				return this.Easting / 12.0;
			}
		}
		public double NorthingToDecimalFeet
		{
			get
			{
				return this.Northing / 12.0;
			}
		}
		public double ElevationToDecimalFeet
		{
			get
			{
				return this.Elevation / 12.0;
			}
		}
		public double EastingToDecimalInch
		{
			get
			{
				return this.Easting;
			}
		}
		public double NorthingToDecimalInch
		{
			get
			{
				return this.Northing;
			}
		}
		public double ElevationToDecimalInch
		{
			get
			{
				return this.Elevation;
			}
		}
		public double EastingToDecimalMeters
		{
			get
			{
				return this.Easting * 0.0254;
			}
		}
		public double NorthingToDecimalMeters
		{
			get
			{
				return this.Northing * 0.0254;
			}
		}
		public double ElevationToMeters
		{
			get
			{
				return this.Elevation * 0.0254;
			}
		}
		/// <summary>
		/// Selection filter using DXF groups 0 (entity type), 67 = 1 (paper space), 8 (layer) and
		/// 66 = 1 (attributes follow).
		/// </summary>
		public TypedValue[] BlkFilter
		{
			get
			{
				return new TypedValue[]
				{
					new TypedValue(0, StringTable.Get(211)),
					new TypedValue(67, 1),
					new TypedValue(8, StringTable.Get(93763)),
					new TypedValue(66, 1)
				};
			}
		}
		public static SortMode SortingBy
		{
			get
			{
				return SupportPoint.sortingBy;
			}
			set
			{
				SupportPoint.sortingBy = value;
			}
		}
		/// <summary>
		/// Leaves location at its default value and does not assign scale, unlike the other two
		/// constructors.
		/// </summary>
		public SupportPoint()
		{
			this.SisterpointNumber = -1.0;
			this.Pattern = PatternType.Single;
			this.role = "";
			this.pointPrefix = "";
			this.layer = StringTable.Get(10664);
			this.pointNumber = 1.0;
			this.type = SystemType.PIPE.ToString();
			this.textHeight = UnitScale.Apply(1.0);
			this.Shape = ShapeType.Round;
		}
		private static SortMode sortingBy = SortMode.PointNumber;
		public SupportPoint(Point3d e)
		{
			this.SisterpointNumber = -1.0;
			this.Pattern = PatternType.Single;
			this.role = "";
			this.pointPrefix = "";
			this.layer = StringTable.Get(10664);
			this.location = e;
			this.pointNumber = 1.0;
			this.type = SystemType.PIPE.ToString();
			this.scale = new Scale3d(UnitScale.Apply(1.0));
			this.textHeight = UnitScale.Apply(1.0);
			this.Shape = ShapeType.Round;
		}
		/// <summary>
		/// x becomes the type string and y the uniform scale factor.
		/// </summary>
		public SupportPoint(Point3d e, string x, double y)
		{
			this.SisterpointNumber = -1.0;
			this.Pattern = PatternType.Single;
			this.role = "";
			this.pointPrefix = "";
			this.layer = StringTable.Get(10664);
			this.location = e;
			this.pointNumber = 1.0;
			this.type = x;
			this.scale = new Scale3d(y);
			this.textHeight = UnitScale.Apply(1.0);
			this.Shape = ShapeType.Round;
		}
		/// <summary>
		/// A null other returns -1. In number mode, two unprefixed points compare numerically in
		/// descending order. With any prefix, PointString is compared as text, so "A10" sorts
		/// against "A9" by characters, not by value. Type mode compares type strings in descending
		/// order, and coordinate mode uses Easting descending, then Northing descending.
		/// </summary>
		public int CompareTo(SupportPoint other)
		{
			if (other == null)
			{
				return -1;
			}
			switch (SupportPoint.SortingBy)
			{
			case SortMode.PointNumber:
				if (string.IsNullOrEmpty(this.PointPrefix) && string.IsNullOrEmpty(other.PointPrefix))
				{
					double num3 = other.PointNumber;
					return num3.CompareTo(this.PointNumber);
				}
				return string.Compare(other.PointString, this.PointString);
			case SortMode.Type:
				return string.Compare(other.type, this.type);
			}
			if (other.Easting > this.Easting)
			{
				return 1;
			}
			if (other.Easting == this.Easting)
			{
				double num2 = other.Northing;
				return num2.CompareTo(this.Northing);
			}
			return -1;
		}
		/// <summary>
		/// Equality follows the current sort mode. Coordinates match on Easting and Northing, Type
		/// on the type string, and any other mode on PointString. In coordinate mode a smaller
		/// other Easting reaches the final false.
		/// </summary>
		public bool Equals(SupportPoint other)
		{
			if (other == null)
			{
				return false;
			}
			switch (SupportPoint.SortingBy)
			{
			case SortMode.Coordinates:
				if (other.Easting > this.Easting)
				{
					return false;
				}
				if (other.Easting == this.Easting)
				{
					return other.Northing == this.Northing;
				}
				break;
			case SortMode.Type:
				return other.type == this.type;
			case SortMode.PointNumber:
			default:
				return other.PointString == this.PointString;
			}
			return false;
		}
	}
}
