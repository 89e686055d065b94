using System;
using System.Drawing;

namespace App.Holders
{
    public sealed partial class MouseHook
    {
        /// <summary>The hook procedure: tells the listeners what the mouse did, then hands the message on to the next hook.</summary>
        private Int32 edy(Int32 nCode, Int32 wParam, ref MouseHookStruct lParam)
        {
            if (nCode == HC_ACTION)
            {
                Point location = lParam.Location;
                switch (wParam)
                {
                    case WM_MOUSEMOVE: MouseMove?.Invoke(location); break;
                    case WM_LBUTTONDOWN: LeftButtonDown?.Invoke(location); break;
                    case WM_LBUTTONUP: LeftButtonUp?.Invoke(location); break;
                    case WM_LBUTTONDBLCLK: LeftDoubleClick?.Invoke(location); break;
                    case WM_RBUTTONDOWN: RightButtonDown?.Invoke(location); break;
                    case WM_RBUTTONUP: RightButtonUp?.Invoke(location); break;
                    case WM_RBUTTONDBLCLK: RightDoubleClick?.Invoke(location); break;
                    case WM_MBUTTONDOWN: MiddleButtonDown?.Invoke(location); break;
                    case WM_MBUTTONUP: MiddleButtonUp?.Invoke(location); break;
                    case WM_MBUTTONDBLCLK: MiddleDoubleClick?.Invoke(location); break;
                    case WM_MOUSEWHEEL: MouseWheel?.Invoke(location, (Int16)(lParam.MouseData >> 16) > 0 ? ScrollDirection.Up : ScrollDirection.Down); break;
                }
            }
            return CallNextHookEx(hookHandle, nCode, wParam, lParam);
        }
    }
}
