using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace App.Holders
{
    public sealed partial class MouseHook
    {
        #region Const

        private const Int32 HC_ACTION = 0;

        private const Int32 WH_MOUSE_LL = 14;

        private const Int32 WH_MOUSE = 7;

        private const Int32 WM_MOUSEMOVE = 0x200;

        private const Int32 WM_LBUTTONDOWN = 0x201;

        private const Int32 WM_LBUTTONUP = 0x202;

        private const Int32 WM_LBUTTONDBLCLK = 0x203;

        private const Int32 WM_RBUTTONDOWN = 0x204;

        private const Int32 WM_RBUTTONUP = 0x205;

        private const Int32 WM_RBUTTONDBLCLK = 0x206;

        private const Int32 WM_MBUTTONDOWN = 0x207;

        private const Int32 WM_MBUTTONUP = 0x208;

        private const Int32 WM_MBUTTONDBLCLK = 0x209;

        private const Int32 WM_MOUSEWHEEL = 0x20A;

        #endregion

        private Int32 hookHandle;

        private HookProc hookProc;

        public IntPtr moduleHandle;

        [DllImport("user32", SetLastError = true)]
        private static extern Int32 SetWindowsHookEx(Int32 idHook, HookProc callback, IntPtr module, UInt32 threadId);

        [DllImport("user32", SetLastError = true)]
        private static extern Int32 CallNextHookEx(Int32 hook, Int32 nCode, Int32 wParam, MouseHookStruct lParam);

        [DllImport("user32", SetLastError = true)]
        private static extern Int32 UnhookWindowsHookEx(Int32 hook);

        [DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr)] String fileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetModuleHandle(String moduleName);

        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(Point point);

        [DllImport("user32.dll")]
        private static extern UInt32 RealGetWindowClass(IntPtr window, [Out] System.Text.StringBuilder className, UInt32 maxCount);

        private delegate Int32 HookProc(Int32 nCode, Int32 wParam, ref MouseHookStruct lParam);

        private struct MouseHookStruct
        {
            public Point Location;

            public Int32 MouseData;

            public Int32 Flags;

            public Int32 Time;

            public Int32 ExtraInfo;
        }

        public enum ScrollDirection
        {
            Up,
            Down,
        }

        public delegate void MouseMoveHandler(Point ptLocat);

        public delegate void LeftButtonDownHandler(Point ptLocat);

        public delegate void LeftButtonUpHandler(Point ptLocat);

        public delegate void LeftDoubleClickHandler(Point ptLocat);

        public delegate void RightButtonDownHandler(Point ptLocat);

        public delegate void RightButtonUpHandler(Point ptLocat);

        public delegate void RightDoubleClickHandler(Point ptLocat);

        public delegate void MiddleButtonDownHandler(Point ptLocat);

        public delegate void MiddleButtonUpHandler(Point ptLocat);

        public delegate void MiddleDoubleClickHandler(Point ptLocat);

        public delegate void MouseWheelHandler(Point ptLocat, ScrollDirection Direction);

        public MouseHook()
        {
            hookProc = edy;
            var process = System.Diagnostics.Process.GetCurrentProcess();
            try
            {
                var mainModule = process.MainModule;
                try
                {
                    var handle = GetModuleHandle(mainModule.ModuleName);
                    hookHandle = SetWindowsHookEx(WH_MOUSE, hookProc, handle, (UInt32)AppDomain.GetCurrentThreadId());
                }
                finally
                {
                    if (mainModule != null)
                    {
                        ((IDisposable)mainModule).Dispose();
                    }
                }
            }
            finally
            {
                if (process != null)
                {
                    ((IDisposable)process).Dispose();
                }
            }
        }

        public event MouseMoveHandler MouseMove;

        public event LeftButtonDownHandler LeftButtonDown;

        public event LeftButtonUpHandler LeftButtonUp;

        public event LeftDoubleClickHandler LeftDoubleClick;

        public event RightButtonDownHandler RightButtonDown;

        public event RightButtonUpHandler RightButtonUp;

        public event RightDoubleClickHandler RightDoubleClick;

        public event MiddleButtonDownHandler MiddleButtonDown;

        public event MiddleButtonUpHandler MiddleButtonUp;

        public event MiddleDoubleClickHandler MiddleDoubleClick;

        public event MouseWheelHandler MouseWheel;
    }
}
