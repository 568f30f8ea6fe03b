/*
 * Shows the given BEAM001001 object through the DataContext set in the constructor; the Closing
 * handler is empty, so any change is only what the bindings themselves write.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

using ProjectPub_EB;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub005_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub005_Wpf : Window
    {
        BEAM001001 beam_001001 = new BEAM001001();

        public BEAM001001sub005_Wpf(ref ProjectPub_EB.BEAM001001 beam001001)
        {
            InitializeComponent();
            beam_001001 = beam001001;

            this.DataContext = beam_001001;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {

        }
    }
}
