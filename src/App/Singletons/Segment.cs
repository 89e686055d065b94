/*
 * Data types for straight segments and planar offsets. Segment describes a span by its endpoints,
 * flags, an index, an angle and a list of candidate reference items, and it can be sorted by
 * length. Sorting uses either CompareTo or one of two comparer objects, and all three read the
 * stored Length rather than computing it from the endpoints, so Length must be set whenever the
 * points are filled in. OffsetList is a list of PlanarOffset, a HangerSpec that carries an X and a
 * Y value.
 */
namespace App.Singletons
{
    using Autodesk.AutoCAD.Geometry;
    using System;
    using System.Collections.Generic;

    public sealed class Segment : IComparable<Segment>
    {
        private bool isSelected;
        private bool isReversed;
        private bool isLocked;
        private int index;
        private Point3d startPoint;
        private Point3d endPoint;
        private double length;
        private Vector3d forwardDirection;
        private Vector3d reverseDirection;
        private double angle;

        public List<ReferenceItem> candidates = new List<ReferenceItem>();

        /// <summary>
        /// A new segment has zero length with both ends at the origin; isSelected and isLocked keep
        /// their default of false.
        /// </summary>
        public Segment()
        {
            this.startPoint = Point3d.Origin;
            this.endPoint = Point3d.Origin;
            this.length = 0;
            this.index = 0;
            this.isReversed = false;
            this.angle = 0;
        }

        /// <summary>
        /// Natural ordering by stored length, ascending; other must not be null.
        /// </summary>
        public int CompareTo(Segment other)
        {
            return this.length.CompareTo(other.length);
        }

        public bool IsSelected
        {
            get { return isSelected; }

            set { isSelected = value; }
        }

        public bool IsReversed
        {
            get { return isReversed; }

            set { isReversed = value; }
        }

        public bool IsLocked
        {
            get { return isLocked; }

            set { isLocked = value; }
        }

        public int Index
        {
            get { return index; }

            set { index = value; }
        }

        public Point3d StartPoint
        {
            get { return startPoint; }

            set { startPoint = value; }
        }

        public Point3d EndPoint
        {
            get { return endPoint; }

            set { endPoint = value; }
        }

        public double Length
        {
            get { return length; }

            set { length = value; }
        }

        public Vector3d ForwardDirection
        {
            get
            {
                // Recomputed from the current endpoints on every read, so the cached field never
                // lags behind a changed point; start (0,0,0) and end (3,4,0) give (0.6,0.8,0).
                var z = new Vector3d((endPoint.X - startPoint.X), (endPoint.Y - startPoint.Y), (endPoint.Z - startPoint.Z));

                this.forwardDirection = z.GetNormal();

                return this.forwardDirection;
            }
        }

        public Vector3d ReverseDirection
        {
            get
            {
                // Same as ForwardDirection with the ends swapped, so for a non-zero span it is the
                // negation of ForwardDirection.
                var z = new Vector3d((startPoint.X - endPoint.X), (startPoint.Y - endPoint.Y), (startPoint.Z - endPoint.Z));

                this.reverseDirection = z.GetNormal();

                return this.reverseDirection;
            }
        }

        public double Angle
        {
            get { return angle; }

            set { angle = value; }
        }

        /// <summary>
        /// A new comparer instance is created on each read.
        /// </summary>
        public static IComparer<Segment> ByLengthAscending
        {
            get { return new LengthAscendingComparer(); }
        }

        public static IComparer<Segment> ByLengthDescending
        {
            get { return new LengthDescendingComparer(); }
        }

        private sealed class LengthAscendingComparer : IComparer<Segment>
        {
            public int Compare(Segment x, Segment y)
            {
                if (x.Length > y.Length)
                    return 1;
                if (x.Length < y.Length)
                    return -1;

                return 0;
            }
        }

        private sealed class LengthDescendingComparer : IComparer<Segment>
        {
            /// <summary>
            /// Inverts the ascending test: for lengths 3 and 5, Compare returns 1, so the segment
            /// of length 5 sorts first.
            /// </summary>
            public int Compare(Segment x, Segment y)
            {
                if (x.Length < y.Length)
                    return 1;
                if (x.Length > y.Length)
                    return -1;

                return 0;
            }
        }
    }

    public sealed class OffsetList : List<PlanarOffset>
    {
    }

    public sealed class PlanarOffset : HangerSpec
    {
        private double x;
        private double y;

        /// <summary>
        /// Both coordinates start at zero.
        /// </summary>
        public PlanarOffset()
        {
            this.x = 0;
            this.y = 0;
        }

        public double X
        {
            get { return x; }

            set { x = value; }
        }

        public double Y
        {
            get { return y; }

            set { y = value; }
        }
    }
}
