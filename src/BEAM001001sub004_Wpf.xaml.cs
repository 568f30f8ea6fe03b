/*
 * Shows a window bound straight to the given BEAM001001 object; its controls read and write the
 * object's properties through the DataContext set in the constructor, with no other logic.
 */
using System.Windows;
using System.Windows.Controls;

using ProjectPub_EB;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub004_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub004_Wpf : Window
    {
        BEAM001001 beam_001001 = new BEAM001001();

        public BEAM001001sub004_Wpf(ref ProjectPub_EB.BEAM001001 beam001001)
        {
            InitializeComponent();

            beam_001001 = beam001001;

            this.DataContext = beam_001001;

        }

    }
}
