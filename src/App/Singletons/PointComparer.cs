/*
 * Orders HangerPoint items by their plan distance from one of four reference nodes, nearest first,
 * with SortMode choosing the node. Only X and Y of each Location are used, so Z never affects the
 * order. The node fields all start at the origin, so callers set them before sorting.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using System.Windows.Forms;
using Autodesk.AutoCAD.Windows;

namespace App.Singletons
{
    public sealed class PointComparer : IComparer<HangerPoint>
    {
        /// <summary>
        /// The constructor always replaces this inline default with its argument.
        /// </summary>
        public PatternKind SortMode = PatternKind.XgEndToEnd;
        public Point2d node1 = new Point2d(0.0, 0.0);
        public Point2d node2 = new Point2d(0.0, 0.0);
        public Point2d node3 = new Point2d(0.0, 0.0);
        public Point2d node4 = new Point2d(0.0, 0.0);


        public PointComparer(PatternKind e)
        {
            this.SortMode = e;
        }



        public int Compare(HangerPoint x, HangerPoint y)
        {

            double d1 = 0.0;
            double d2 = 0.0;



            // A mode that has no case here leaves both distances at 0.0, so every pair compares
            // equal.
            switch (this.SortMode)
            {

                case PatternKind.XgEndToEnd:
                    {
                        // With node2 at (0,0), x at (3,4) gives 5 and y at (1,0) gives 1, so
                        // Compare returns 1 and y sorts before x.
                        d1 = this.node2.DistanceTo(new Point2d(x.Location.X, x.Location.Y));

                        d2 = this.node2.DistanceTo(new Point2d(y.Location.X, y.Location.Y));

                        break;
                    }


                case PatternKind.XgOuterToInner:
                    {
                        d1 = this.node1.DistanceTo(new Point2d(x.Location.X, x.Location.Y));

                        d2 = this.node1.DistanceTo(new Point2d(y.Location.X, y.Location.Y));

                        break;
                    }


                case PatternKind.HgEndToEnd:
                    {
                        d1 = this.node4.DistanceTo(new Point2d(x.Location.X, x.Location.Y));

                        d2 = this.node4.DistanceTo(new Point2d(y.Location.X, y.Location.Y));

                        break;
                    }


                case PatternKind.HgOuterToInner:
                    {
                        d1 = this.node3.DistanceTo(new Point2d(x.Location.X, x.Location.Y));

                        d2 = this.node3.DistanceTo(new Point2d(y.Location.X, y.Location.Y));

                        break;
                    }

            }


            // Equal distances return 0, and List.Sort does not keep the input order of equal
            // items, so tied points can come out in any order.
            if (d1 < d2)
            {
                return -1;
            }
            else if (d1 > d2)
            {
                return 1;
            }
            else
            {
                return 0;
            }

        }
    }
}
