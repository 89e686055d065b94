/*
 * Holds the DuctHangerItem rows that DuctHangerTable draws, one row each.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace JalreTec
{
    public partial class BomList : List<DuctHangerItem>
    {
        public BomList() : base()
        {
            
        }
    }
}
