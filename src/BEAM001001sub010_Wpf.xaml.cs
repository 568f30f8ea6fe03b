/*
 * Binds the window's DataContext to the BEAM001001 object passed in for the XAML bindings. The
 * empty Closing handler never cancels a close.
 */
using System.Windows;
using System.Windows.Controls;

using RevitAPI_Pub;
using ProjectPub_EB;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub010_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub010_Wpf : Window
    {
        BEAM001001 beam_001001 = new BEAM001001();
        public BEAM001001sub010_Wpf(ref BEAM001001 beam001001)
        {
            InitializeComponent();
            beam_001001 = beam001001;
            this.DataContext = beam_001001;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
