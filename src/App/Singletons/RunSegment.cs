/*
 * Describes one straight run between StartPoint and EndPoint, with a width, a height and trim
 * values, and derives its unit direction vectors and four corner points from them on every read.
 * The corner getters call the direction getters, which recompute and cache into private fields, so
 * results always follow the current endpoints. Runs sort by Width ascending through CompareTo or
 * either nested comparer, the descending comparer mirroring the ascending one. A new instance has
 * both endpoints at the origin, so the endpoints have to be set before the directions or corners
 * mean anything.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using System.Windows.Forms;

namespace App.Singletons
{
    public sealed class RunSegment : IComparable<RunSegment>
    {
        private double offset;

        private bool isFlipped;

        private bool isExtended;

        private double startTrim;

        private double endTrim;

        private bool isAligned;

        private int priority;

        private Point3d node1;

        private Point3d node2;

        private double width;

        private double height;

        private double totalSize;

        private Vector3d forward;

        private Vector3d backward;

        /// <summary>
        /// Created inline, so it is never null on a new instance.
        /// </summary>
        public List<SurveyPoint2> Annotations = new List<SurveyPoint2>();

        public double Offset
        {
            get
            {
                return this.offset;
            }
            set
            {
                this.offset = value;
            }
        }

        public bool IsFlipped
        {
            get
            {
                return this.isFlipped;
            }
            set
            {
                this.isFlipped = value;
            }
        }

        public bool IsExtended
        {
            get
            {
                return this.isExtended;
            }
            set
            {
                this.isExtended = value;
            }
        }

        public double StartTrim
        {
            get
            {
                return this.startTrim;
            }
            set
            {
                this.startTrim = value;
            }
        }

        public double EndTrim
        {
            get
            {
                return this.endTrim;
            }
            set
            {
                this.endTrim = value;
            }
        }

        public bool IsAligned
        {
            get
            {
                return this.isAligned;
            }
            set
            {
                this.isAligned = value;
            }
        }

        public int Priority
        {
            get
            {
                return this.priority;
            }
            set
            {
                this.priority = value;
            }
        }

        public Point3d StartPoint
        {
            get
            {
                return this.node1;
            }
            set
            {
                this.node1 = value;
            }
        }

        public Point3d EndPoint
        {
            get
            {
                return this.node2;
            }
            set
            {
                this.node2 = value;
            }
        }

        public double Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        public double Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        public double TotalSize
        {
            get
            {
                // Recomputed on every read as width plus height and cached in totalSize; a width
                // of 2 and a height of 3 give 5.
                this.totalSize = this.width + this.height;
                return this.totalSize;
            }

        }

        public Vector3d ForwardVector
        {
            get
            {
                RunSegment x = this;
                // The direction is EndPoint minus StartPoint, normalised: a run from (0,0,0) to
                // (10,0,0) gives (1,0,0), and BackwardVector gives the exact opposite, (-1,0,0).
                Vector3d direction = new Vector3d(this.node2.X - this.node1.X, this.node2.Y - this.node1.Y, this.node2.Z - this.node1.Z);
                x.forward = direction.GetNormal();
                return this.forward;
            }

        }

        public Vector3d BackwardVector
        {
            get
            {
                RunSegment x = this;
                Vector3d direction = new Vector3d(this.node1.X - this.node2.X, this.node1.Y - this.node2.Y, this.node1.Z - this.node2.Z);
                x.backward = direction.GetNormal();
                return this.backward;
            }

        }

        public Point3d LeftStartCorner
        {
            get
            {
                // The offset from the endpoint is half the width plus startTrim, plus endTrim only
                // when IsExtended is true: width 4, startTrim 1 and endTrim 2 give 5 when extended
                // and 3 otherwise. All four corner getters use this same distance.
                double trim = this.endTrim;
                if (this.isExtended == false)
                {
                    trim = 0.0;
                }
                Point3d point = this.node1;
                Vector3d forward = this.ForwardVector;
                // The left corners take a perpendicular of ForwardVector and the right corners a
                // perpendicular of BackwardVector; each perpendicular is normalised before it is
                // scaled by the distance.
                Vector3d a = forward.GetPerpendicularVector();
                return point + a.GetNormal() * (this.width / 2.0 + this.startTrim + trim);
            }

        }

        public Point3d RightStartCorner
        {
            get
            {
                double trim = this.endTrim;
                if (this.isExtended == false)
                {
                    trim = 0.0;
                }
                Point3d point = this.node1;
                Vector3d backward = this.BackwardVector;
                Vector3d a = backward.GetPerpendicularVector();
                return point + a.GetNormal() * (this.width / 2.0 + this.startTrim + trim);
            }

        }

        public Point3d LeftEndCorner
        {
            get
            {
                double trim = this.endTrim;
                if (this.isExtended == false)
                {
                    trim = 0.0;
                }
                // End corners start from EndPoint but use the same direction and distance as the
                // start corners, so each end corner is its start corner moved by EndPoint minus
                // StartPoint.
                Point3d point = this.node2;
                Vector3d forward = this.ForwardVector;
                Vector3d a = forward.GetPerpendicularVector();
                return point + a.GetNormal() * (this.width / 2.0 + this.startTrim + trim);
            }

        }

        public Point3d RightEndCorner
        {
            get
            {
                double trim = this.endTrim;
                if (this.isExtended == false)
                {
                    trim = 0.0;
                }
                Point3d point = this.node2;
                Vector3d backward = this.BackwardVector;
                Vector3d a = backward.GetPerpendicularVector();
                return point + a.GetNormal() * (this.width / 2.0 + this.startTrim + trim);
            }

        }



        /// <summary>
        /// Each read returns a new comparer instance; neither nested comparer holds any state.
        /// </summary>
        public static IComparer<RunSegment> WidthAscendingComparer
        {
            get
            {
                return new RunSegment.AscendingWidthComparer();
            }
        }

        public static IComparer<RunSegment> WidthDescendingComparer
        {
            get
            {
                return new RunSegment.DescendingWidthComparer();
            }
        }

        /// <summary>
        /// Orders by Width ascending through double.CompareTo, which matches WidthAscendingComparer
        /// except for NaN widths: CompareTo puts NaN first, while the comparer calls it equal.
        /// other must not be null.
        /// </summary>
        public int CompareTo(RunSegment other)
        {
            double size = this.Width;
            return size.CompareTo(other.Width);
        }

        /// <summary>
        /// Height, isExtended and the two direction fields are not set here, so they keep their
        /// defaults of 0.0, false and zero vectors.
        /// </summary>
        public RunSegment()
        {
            this.node1 = new Point3d();
            this.node2 = new Point3d();
            this.width = 0.0;
            this.priority = 0;
            this.isAligned = false;
            this.startTrim = 0.0;
            this.endTrim = 0.0;
            this.isFlipped = false;
            this.offset = 0.0;
        }

        private sealed class AscendingWidthComparer : IComparer<RunSegment>
        {
            public int Compare(RunSegment x, RunSegment y)
            {
                if (x.Width > y.Width)
                {
                    return 1;
                }
                if (x.Width < y.Width)
                {
                    return -1;
                }
                return 0;
            }
        }

        private sealed class DescendingWidthComparer : IComparer<RunSegment>
        {
            public int Compare(RunSegment x, RunSegment y)
            {
                // Mirrors AscendingWidthComparer with the signs swapped, so wider runs sort first
                // and equal widths return 0.
                if (x.Width < y.Width)
                {
                    return 1;
                }
                if (x.Width > y.Width)
                {
                    return -1;
                }
                return 0;
            }
        }
    }
}
