/*
 * Holds selected hanger points in a public list next to a private list of fabrication items. Both
 * lists start empty.
 */
using System.Collections.Generic;

namespace App.Singletons
{
    internal sealed class SelectionBuffer
    {
        public List<HangerPoint> Elements = new List<HangerPoint>();

        private List<Autodesk.Fabrication.Item> items = new List<Autodesk.Fabrication.Item>();

        public SelectionBuffer()
        {
        }
    }
}
