using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace App.Holders
{
    /// <summary>
    /// What the external event is asked to do (RequestState); the same requests as SingletonHolders.ColumnKind, with
    /// the markers' placement where that has Idle.
    /// </summary>
    public enum RequestKind
    {
        None,
        OutdoorDuctDeviation,
        IndoorDuctDeviation,
        IndoorDuctMetadata,
        IndoorPipeMetadata,
        IndoorPipeAndDuctMetadata,
        EquipmentRoomDeviation,
        PlaceMarkers,
    }

    public sealed partial class RequestState
    {
        public RequestKind GetKind() => (RequestKind)value;
    }

    public sealed partial class ExternalRequestHandler
    {
        /// <summary>The layout points the user picked, which PlaceMarkersAtPoint looks for under the cursor.</summary>
        public List<LayoutPointData> pickedElementIds;

        // The deviation and metadata checks: their work is not in the code (nothing sets a request kind that reaches them).
        private void CheckDuctDeviation(UIApplication uiapp, string prompt, bool indoor) => throw new NotImplementedException("its work is not in the code");

        private void CheckDuctMetadata(UIApplication uiapp, string prompt) => throw new NotImplementedException("its work is not in the code");

        private void CheckPipeMetadata(UIApplication uiapp, string prompt) => throw new NotImplementedException("its work is not in the code");

        private void CheckEquipmentRoomDeviation(UIApplication uiapp, string prompt, double tolerance) => throw new NotImplementedException("its work is not in the code");
    }

    /// <summary>A server that marks drawings (ExternalRequestHandler.drawingServerList); the code reads none of its members.</summary>
    public sealed class DrawingServer
    {
    }

    /// <summary>A layout point the user picked: the element that stands for it, and the shared parameter's guid that names it.</summary>
    public sealed class LayoutPointData
    {
        public Element Element;

        public Guid SharedParameterGuid;

        /// <summary>The box the point's element takes in the view (null: in the model).</summary>
        public Outline getOutline(View view)
        {
            BoundingBoxXYZ box = Element.get_BoundingBox(view);
            return new Outline(box.Min, box.Max);
        }
    }
}
