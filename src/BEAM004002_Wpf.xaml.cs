using System.Collections.Generic;
using System.Windows.Controls;

using RevitAPI_Pub;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM004002_Wpf.xaml 的交互逻辑：编号重复或无编号的集中标注，一组一行
    /// </summary>
    public partial class BEAM004002_Wpf : System.Windows.Window
    {
        /// <summary>
        /// The window does not touch the model itself: a chosen row is handed to the event object,
        /// whose external event highlights and zooms to that group.
        /// </summary>
        BeamCompNumReleEvent beamCompNumReleEvent = null;
        ExternalEvent eventHandler = null;
        public BEAM004002_Wpf(Document Doc, ExternalCommandData CommandData, RevitAPI_Pub.Rectangle Rec, List<BeamCompNumReleInfo> errorInfo)
        {
            InitializeComponent();
            beamCompNumReleEvent = new BeamCompNumReleEvent("集中标注编号重复", CommandData, Doc);
            eventHandler = ExternalEvent.Create(beamCompNumReleEvent);
            dataGrid.DataContext = errorInfo;

            // The window is placed and sized to the given rectangle.
            this.Top = Rec.Top;
            this.Left = Rec.Left;
            this.Height = Rec.Bottom - Rec.Top;
        }
        private void dataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BeamCompNumReleInfo beamComprele = dataGrid.SelectedItem as BeamCompNumReleInfo;
            if (beamComprele != null)
            {
                beamCompNumReleEvent.beamComprele = beamComprele;
                beamCompNumReleEvent.OperaType = 1;
                eventHandler.Raise();
            }
        }

        /// <summary>
        /// Closing restores the colours of the group shown last.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            beamCompNumReleEvent.OperaType = 2;
            eventHandler.Raise();
        }
    }
}
