using System;
using System.Windows.Forms;

namespace MyClass
{
    /// <summary>A window handle of another program (the host) as a WinForms owner.</summary>
    public class WindowWrapper : IWin32Window
    {
        public WindowWrapper(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }
    }
}
