/*
 * Wraps a fixed native window handle as an IWin32Window for use as a dialog owner.
 */
using System;
using System.Windows.Forms;

namespace App.Singletons
{
    public sealed class OwnerWindow : IWin32Window
    {
        private IntPtr handle;

        public OwnerWindow(IntPtr handle)
        {
            this.handle = handle;
        }

        public IntPtr Handle
        {
            get { return handle; }
        }
    }
}
