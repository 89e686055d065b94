/*
 * Wraps a single private integer; the empty constructor leaves it at zero.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
namespace App.Holders
{
    public sealed partial class RequestState
    {
        private int value;

        public RequestState()
        {
        }
    }
}
