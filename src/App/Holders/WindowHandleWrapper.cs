/*
 * Presents a raw native window handle as an IWin32Window, so it can be passed where Windows Forms
 * expects an owner window.
 */
using System;
using System.Windows.Forms;

namespace App.Holders
{
  public sealed class WindowHandleWrapper : IWin32Window
  {
    private IntPtr handle;

    public WindowHandleWrapper(IntPtr handle)
    {
      this.handle = handle;
    }

    public IntPtr Handle
    {
      get
      {
        return handle;
      }
    }
  }
}
