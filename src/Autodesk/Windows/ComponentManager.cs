/*
 * Keeps one pointer-sized value in static state, shared by every caller in the process that reads
 * or writes it.
 */
using System;

using System.Windows.Interop;
using System.Windows;
using System.Windows.Threading;

using System.Windows.Controls;
using ComboBox = System.Windows.Controls.ComboBox;
using DataGrid = System.Windows.Controls.DataGrid;
using MessageBox = System.Windows.MessageBox;


namespace Autodesk.Windows
{
    public static class ComponentManager
    {
        /// <summary>
        /// Starts at zero until a caller sets it, and each set replaces the previous value without
        /// any check.
        /// </summary>
        public static nint ApplicationWindow
        {
            get;
            set;
        }
    }
}
