using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace JalreTec
{
    public class BomList : List<DuctHangerItem>
    {
        public BomList() : base()
        {
            
        }
    }
}
