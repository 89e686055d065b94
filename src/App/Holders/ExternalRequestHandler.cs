/*
 * Runs queued requests as a Revit external event handler: when Revit calls Execute with a
 * UIApplication, it reads the request kind from State and dispatches to a duct, pipe or
 * equipment-room check, or to marker placement. Each branch passes a string fetched from
 * StringLookup by numeric key. The public properties only wrap private fields with no checks, so a
 * request's inputs must be assigned before Revit calls Execute.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;

namespace App.Holders
{
    public sealed partial class ExternalRequestHandler : IExternalEventHandler
    {
        /// <summary>
        /// 偏差信息
        /// </summary>
        private List<List<string>> deviations;

        /// <summary>
        /// 父窗体
        /// </summary>
        private System.Windows.Forms.IWin32Window owner;

        /// <summary>
        /// 标识服务器列表
        /// </summary>
        private List<DrawingServer> drawingServers;

        /// <summary>
        /// 跳转的坐标位置
        /// </summary>
        private XYZ zoomPoint;
        /// <summary>
        /// 跳转的点击位置
        /// </summary>
        private System.Drawing.Point hitPosition;
        /// <summary>
        /// 跳转的窗口句柄
        /// </summary>
        private IntPtr hitHandle;
        /// <summary>
        /// 回调函数
        /// </summary>
        private Action<List<Guid>> resultCallback;

        /// <summary>
        /// 参数
        /// </summary>
        private RequestState state = new RequestState();

        public List<List<string>> deviationList
        {
            get
            {
                return deviations;
            }
            set
            {
                deviations = value;
            }
        }
        public System.Windows.Forms.IWin32Window ownerWindow
        {
            get
            {
                return owner;
            }
            set
            {
                owner = value;
            }
        }
        public List<DrawingServer> drawingServerList
        {
            get
            {
                return drawingServers;
            }
            set
            {
                drawingServers = value;
            }
        }
        public XYZ zoomXYZ
        {
            get
            {
                return zoomPoint;
            }
            set
            {
                zoomPoint = value;
            }
        }
        public System.Drawing.Point hitPoint
        {
            get
            {
                return hitPosition;
            }
            set
            {
                hitPosition = value;
            }
        }
        public IntPtr hitHwnd
        {
            get
            {
                return hitHandle;
            }
            set
            {
                hitHandle = value;
            }
        }
        public Action<List<Guid>> callback
        {
            get
            {
                return resultCallback;
            }
            set
            {
                resultCallback = value;
            }
        }

        /// <summary>
        /// Returns the same RequestState instance for the handler's whole life; callers set the
        /// kind on it and Execute reads it back.
        /// </summary>
        public RequestState State => state;

        #region IExternalEventHandler 成员

        /// <summary>
        /// Revit uses this name to identify the handler; the text comes from StringLookup rather
        /// than a literal.
        /// </summary>
        public string GetName()
        {
            return StringLookup.Get(40058);
        }

        public void Execute(UIApplication uiapp)
        {
            // Every recognized kind returns from its own case, so only a kind with no case reaches
            // the message at the end.
            switch (State.GetKind())
            {
                // Nothing is pending, so it returns without showing any message.
                case RequestKind.None:
                    return;
                // The outdoor and indoor deviation cases call the same routine and differ in the
                // title key, the boolean flag (false here, true for indoor) and the message key;
                // the message box appears only after the check returns.
                case RequestKind.OutdoorDuctDeviation:
                    CheckDuctDeviation(uiapp, StringLookup.Get(40129), false);
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(StringLookup.Get(40164));
                    return;
                case RequestKind.IndoorDuctDeviation:
                    CheckDuctDeviation(uiapp, StringLookup.Get(40227), true);
                    System.Windows.Forms.DialogResult dialogResult2 = System.Windows.Forms.MessageBox.Show(StringLookup.Get(40266));
                    return;
                case RequestKind.IndoorDuctMetadata:
                    CheckDuctMetadata(uiapp, StringLookup.Get(40337));
                    return;
                case RequestKind.IndoorPipeMetadata:
                    CheckPipeMetadata(uiapp, StringLookup.Get(40380));
                    return;
                // Runs the pipe check before the duct check, reusing the title keys of the
                // single-kind cases.
                case RequestKind.IndoorPipeAndDuctMetadata:
                    CheckPipeMetadata(uiapp, StringLookup.Get(40380));
                    CheckDuctMetadata(uiapp, StringLookup.Get(40337));
                    return;
                // Only this case passes a numeric argument, 3.0, alongside the title.
                case RequestKind.EquipmentRoomDeviation:
                    CheckEquipmentRoomDeviation(uiapp, StringLookup.Get(40417), 3.0);
                    return;
                // Uses the hit point, window handle and callback stored through the properties, so
                // all three must be set before this request runs.
                case RequestKind.PlaceMarkers:
                    PelviDex.RevitMainApp.PlaceMarkersAtPoint(this.hitPoint, this.hitHwnd, uiapp, this.callback);
                    return;
            }
            // Reached only by a kind without a case above, which shows a message instead of
            // returning silently.
            System.Windows.Forms.MessageBox.Show(StringLookup.Get(40458));
        }

        #endregion
    }
}
