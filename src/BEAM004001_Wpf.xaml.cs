/*
 * Lists BeamFocusErrInfo rows and forwards the user's actions on them to a BeamFocusEvent object
 * through an ExternalEvent. Each row handler first requires an active view with a GenLevel. It
 * then writes the requested OperaType and the selected BeamFocusErrInfo into beamFocusEvent before
 * calling Raise, so the operation itself belongs to beamFocusEvent rather than to this window.
 * While OperaType is anything but COperaType_none, row actions are refused with a prompt to press
 * Esc. Closing the window always raises a quit request.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;

using RevitAPI_Pub;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM004001_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM004001_Wpf : System.Windows.Window
    {
        public Document doc = null;
        public ExternalCommandData commandData =null;
        /// <summary>
        /// Carries each request: OperaType, focusErr and FocusErrs are set by this window before
        /// each Raise.
        /// </summary>
        BeamFocusEvent beamFocusEvent = null;
        ExternalEvent eventHandler = null;
        public BEAM004001_Wpf(Document Doc,ExternalCommandData CommandData,RevitAPI_Pub.Rectangle Rec, ObservableCollection<BeamFocusErrInfo> focusErrs)
        {
            InitializeComponent();
            doc =Doc;
            commandData = CommandData;
            beamFocusEvent = new BeamFocusEvent("集中标注异常处理", commandData, doc,Rec);
            // The event is created around beamFocusEvent; calling Raise on it is how every handler
            // hands over a request.
            eventHandler = ExternalEvent.Create(beamFocusEvent);
            // A supplied list replaces the event's FocusErrs; with null, the event keeps its own
            // list.
            if(focusErrs!=null)
                beamFocusEvent.FocusErrs = focusErrs;
            // The grid's data context is the event's own collection, which is why the handlers use
            // dataGrid.SelectedIndex to index FocusErrs.
            dataGrid.DataContext = beamFocusEvent.FocusErrs;
            textBlock1.DataContext = beamFocusEvent.textBlockStr;
            textBlock3.DataContext = beamFocusEvent.textBlockStr;

            // The window is placed at Rec and its height is fixed to Rec's height. The controls
            // below are laid out from that height: for a Rec 600 high, textBlock sits at 450,
            // textBlock1 at 465, textBlock2 at 482, textBlock3 at 502 and button at 535, all
            // inside the 120-unit band the grid leaves free at the bottom.
            this.Top = Rec.Top;
            this.Left = Rec.Left;
            this.Height = Rec.Bottom - Rec.Top;
            this.MaxHeight = Rec.Bottom - Rec.Top;
            this.MinHeight = Rec.Bottom - Rec.Top;
            dataGrid.Margin = new Thickness(0, 0, 0, 120);

            textBlock.Margin = new Thickness(5, Rec.Bottom- Rec.Top-150, 0, 0);
            textBlock1.Margin = new Thickness(5, Rec.Bottom - Rec.Top - 135, 0, 0);
            textBlock2.Margin = new Thickness(5, Rec.Bottom - Rec.Top - 118, 0, 0);
            textBlock3.Margin = new Thickness(5, Rec.Bottom - Rec.Top - 98, 0, 0);
            button.Margin = new Thickness(0, Rec.Bottom - Rec.Top - 65, 0, 0);
        }
        private void dataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // A view with no GenLevel is treated as unusable for any request.
            if (doc.ActiveView.GenLevel != null)
            {
                // Selecting a row asks the event to display it, but only if no other request is
                // pending.
                if (beamFocusEvent.OperaType == OperaTypeEnum.COperaType_none)
                {
                    int seleIndex = dataGrid.SelectedIndex;
                    if (seleIndex >= 0)
                    {
                        beamFocusEvent.OperaType = OperaTypeEnum.COperaType_display;
                        beamFocusEvent.focusErr = beamFocusEvent.FocusErrs[seleIndex];
                        eventHandler.Raise();
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show("请按Esc退出当前操作！");
                }
            }
            else
            {
                System.Windows.MessageBox.Show("当前视图未激活(或不是可用视图)，请在平面视图中央点击以激活当前视图！");
            }
        }
        /// <summary>
        /// Sends the same display request as selecting a row, on left mouse button down.
        /// </summary>
        private void dataGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (doc.ActiveView.GenLevel != null)
            {
                if (beamFocusEvent.OperaType == OperaTypeEnum.COperaType_none)
                {
                    int seleIndex = dataGrid.SelectedIndex;
                    if (seleIndex >= 0)
                    {
                        beamFocusEvent.OperaType = OperaTypeEnum.COperaType_display;
                        beamFocusEvent.focusErr = beamFocusEvent.FocusErrs[seleIndex];
                        eventHandler.Raise();
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show("请按Esc退出当前操作！");
                }
            }
            else
            {
                System.Windows.MessageBox.Show("当前视图未激活(或不是可用视图)，请在平面视图中央点击以激活当前视图！");
            }
        }

        /// <summary>
        /// Sends a select request for the chosen row. Unlike the display handlers, it tells the
        /// user when no row is selected.
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            if (doc.ActiveView.GenLevel != null)
            {
                if (beamFocusEvent.OperaType == OperaTypeEnum.COperaType_none)
                {
                    int seleIndex = dataGrid.SelectedIndex;
                    if (seleIndex >= 0)
                    {
                        beamFocusEvent.OperaType = OperaTypeEnum.COperaType_select;
                        beamFocusEvent.focusErr = beamFocusEvent.FocusErrs[seleIndex];
                        eventHandler.Raise();
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("未选中任何集中标注!");
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show("请按Esc退出当前操作！");
                }
            }
            else
            {
                System.Windows.MessageBox.Show("当前视图未激活(或不是可用视图)，请在平面视图中央点击以激活当前视图！");
            }
        }
        /// <summary>
        /// Same checks as button_Click, but sends a confirm request.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (doc.ActiveView.GenLevel != null)
            {
                if (beamFocusEvent.OperaType == OperaTypeEnum.COperaType_none)
                {
                    int seleIndex = dataGrid.SelectedIndex;
                    if (seleIndex >= 0)
                    {
                        beamFocusEvent.OperaType = OperaTypeEnum.COperaType_confirm;
                        beamFocusEvent.focusErr = beamFocusEvent.FocusErrs[seleIndex];
                        eventHandler.Raise();
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("未选中任何集中标注!");
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show("请按Esc退出当前操作！");
                }
            }
            else
            {
                System.Windows.MessageBox.Show("当前视图未激活(或不是可用视图)，请在平面视图中央点击以激活当前视图！");
            }

        }
        /// <summary>
        /// Appends an empty BeamFocusErrInfo, selects it as the last row, and raises an add
        /// request.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            if (doc.ActiveView.GenLevel != null)
            {
                BeamFocusErrInfo focusErr = new BeamFocusErrInfo();
                beamFocusEvent.FocusErrs.Add(focusErr);
                dataGrid.SelectedIndex = beamFocusEvent.FocusErrs.Count -1;
                beamFocusEvent.OperaType = OperaTypeEnum.COperaType_add;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("当前视图未激活(或不是可用视图)，请在平面视图中央点击以激活当前视图！");
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Sets the quit request even if another request is pending, overwriting it.
            beamFocusEvent.OperaType = OperaTypeEnum.COpenType_quit;
            eventHandler.Raise();
        }
    }
}
