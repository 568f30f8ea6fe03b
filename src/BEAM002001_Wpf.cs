/*
 * Drives beam seat checking and editing through an external event, with a grid of the plot floors
 * loaded from BEAM001002. The constructor loads the beam settings, builds a BeamSeatCheckEvent
 * around them, wraps it with ExternalEvent.Create and places the window at the given rectangle.
 * Every grid and button handler follows one pattern: when the event's OperaType is none, it stores
 * any parameters on the event, sets the wanted OperaType and calls Raise; otherwise it tells the
 * user to press Esc first. The event object is the only state the window and the handler share:
 * OperaType, SelectedIndex, IfShow, LevelOff, PartLevelOff and textBlockStr.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.TextFormatting;
using System.Windows.Shapes;

using RevitAPI_Pub;

using ProjectPub_EB;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM002001_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM002001_Wpf : System.Windows.Window
    {
        public RevitAPI_Pub.Document doc;
        public ExternalCommandData commandData;
        /// <summary>
        /// Read in the constructor for the window's Top and Left.
        /// </summary>
        public RevitAPI_Pub.Rectangle rec;
        /// <summary>
        /// Loaded with the false path flag, unlike the settings window, which loads only after a
        /// true-flag check.
        /// </summary>
        public ProjectPub_EB.BEAM001002 beam_001002 = new ProjectPub_EB.BEAM001002();

        /// <summary>
        /// Carries each request's type and parameters to the handler; eventHandler is the
        /// ExternalEvent that runs it.
        /// </summary>
        BeamSeatCheckEvent seatCheckEvent = null;
        ExternalEvent eventHandler = null;

        public BEAM002001_Wpf(RevitAPI_Pub.Document Doc, ExternalCommandData CommandData, RevitAPI_Pub.Rectangle Rec)
        {
            InitializeComponent();

            doc = Doc;
            commandData = CommandData;
            rec = Rec;

            if (beam_001002.GetRevitModelPath(doc, commandData, false))
            {
                beam_001002.LoadData();
            }

            // Receives the loaded beam_001002, the same instance the grid binds to, so
            // SelectedIndex set later is a row index in that list.
            seatCheckEvent = new BeamSeatCheckEvent("梁支座查改", commandData, doc, beam_001002);
            eventHandler = ExternalEvent.Create(seatCheckEvent);

            //界面数据显示
            this.DataContext = beam_001002;
            this.dataGrid.DataContext = beam_001002.PlotFloorList;


            // Both text blocks bind to the event's textBlockStr, so the handler can change what
            // they show.
            textBlock01.DataContext = seatCheckEvent.textBlockStr;
            textBlock02.DataContext = seatCheckEvent.textBlockStr;


            //相应的窗体动态更新显示
            this.Top = Rec.Top;
            this.Left = Rec.Left;
        }

        /// <summary>
        /// Requests a check of the selected row. It runs on selection change and again on a left
        /// click, so clicking the current row asks for it again.
        /// </summary>
        private void dataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                int index = this.dataGrid.SelectedIndex;
                if (index >= 0)
                {
                    seatCheckEvent.OperaType = BeamSeatCheckOperaType.check;
                    seatCheckEvent.SelectedIndex = index;
                    eventHandler.Raise();                    
                }
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }

        private void dataGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                int index = this.dataGrid.SelectedIndex;
                if (index >= 0)
                {
                    seatCheckEvent.OperaType = BeamSeatCheckOperaType.check;
                    seatCheckEvent.SelectedIndex = index;
                    eventHandler.Raise();
                }
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }


        /// <summary>
        /// The check boxes do not map to IfShow in order: checkBox goes to 0, checkBox5 to 1,
        /// checkBox1 to 2, checkBox3 to 3, checkBox2 to 4, checkBox4 to 6 and checkBox6 to 7. Slot
        /// 5 is not set here.
        /// </summary>
        private void button02_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                seatCheckEvent.IfShow[0] = checkBox.IsChecked.Value;
                seatCheckEvent.IfShow[2] = checkBox1.IsChecked.Value;
                seatCheckEvent.IfShow[4] = checkBox2.IsChecked.Value;
                seatCheckEvent.IfShow[3] = checkBox3.IsChecked.Value;
                seatCheckEvent.IfShow[6] = checkBox4.IsChecked.Value;
                seatCheckEvent.IfShow[1] = checkBox5.IsChecked.Value;
                seatCheckEvent.IfShow[7] = checkBox6.IsChecked.Value;

                seatCheckEvent.OperaType = BeamSeatCheckOperaType.showSeats;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }

        /// <summary>
        /// Requests clearing of the shown seats; no parameters are set before Raise.
        /// </summary>
        private void button03_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                seatCheckEvent.OperaType = BeamSeatCheckOperaType.clearSeats;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }

        /// <summary>
        /// Requests span merging; button01_Click below requests span breaking in the same way.
        /// </summary>
        private void button0_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                seatCheckEvent.OperaType = BeamSeatCheckOperaType.mergeSpans;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }

        private void button01_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                seatCheckEvent.OperaType = BeamSeatCheckOperaType.breakSpan;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }


        /// <summary>
        /// Empty text is refused before parsing. Text that fails to parse throws before OperaType
        /// is set, so no operation starts. "-0.05" gives LevelOff -0.05, parsed with the current
        /// culture's number format.
        /// </summary>
        private void button05_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                if ((textBox.Text != null) && (textBox.Text != ""))
                {
                    try
                    {
                        seatCheckEvent.LevelOff = Convert.ToDouble(textBox.Text);
                        seatCheckEvent.OperaType = BeamSeatCheckOperaType.allLevelOff;
                        eventHandler.Raise();
                    }
                    catch
                    {
                        System.Windows.MessageBox.Show("输入的高差格式不对！");
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show("请输入梁段相对高差！");
                }
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }

        /// <summary>
        /// Same validation as button05_Click, but the result goes to PartLevelOff and starts
        /// levelOff instead of allLevelOff.
        /// </summary>
        private void button06_Click_1(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                if ((textBox1.Text != null) && (textBox1.Text != ""))
                {
                    try
                    {
                        seatCheckEvent.PartLevelOff = Convert.ToDouble(textBox1.Text);
                        seatCheckEvent.OperaType = BeamSeatCheckOperaType.levelOff;
                        eventHandler.Raise();
                    }
                    catch
                    {
                        System.Windows.MessageBox.Show("输入的高差格式不对！");
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show("请输入梁段相对高差！");
                }
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }


        /// <summary>
        /// Requests reinOff; button7_Click requests reinOn in the same way.
        /// </summary>
        private void button06_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                seatCheckEvent.OperaType = BeamSeatCheckOperaType.reinOff;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }

        /// <summary>
        /// This and the next six handlers differ only in the changeType_ value they set, each
        /// requesting one beam type change.
        /// </summary>
        private void button08_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                seatCheckEvent.OperaType = BeamSeatCheckOperaType.changeType_KL;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }


        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                seatCheckEvent.OperaType = BeamSeatCheckOperaType.changeType_WKL;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                seatCheckEvent.OperaType = BeamSeatCheckOperaType.changeType_KZL;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                seatCheckEvent.OperaType = BeamSeatCheckOperaType.changeType_LL;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }

        private void button4_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                seatCheckEvent.OperaType = BeamSeatCheckOperaType.changeType_L;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }

        private void button5_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                seatCheckEvent.OperaType = BeamSeatCheckOperaType.changeType_XL;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }

        private void button6_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                seatCheckEvent.OperaType = BeamSeatCheckOperaType.changeType_LLK;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }

        private void button7_Click(object sender, RoutedEventArgs e)
        {
            if (seatCheckEvent.OperaType == BeamSeatCheckOperaType.none)
            {
                seatCheckEvent.OperaType = BeamSeatCheckOperaType.reinOn;
                eventHandler.Raise();
            }
            else
            {
                System.Windows.MessageBox.Show("在切换操作之前请先按Esc退出当前操作！");
            }
        }

        /// <summary>
        /// Copies the value on every edit that parses, so PartLevelOff already holds the latest
        /// valid number. Empty or invalid text throws and is ignored, leaving the last valid value
        /// in place.
        /// </summary>
        private void textBox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                //如果输入有误，要剔除这个错误
                seatCheckEvent.PartLevelOff = Convert.ToDouble(textBox1.Text);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same for LevelOff: while the user types, it keeps the last text that parsed.
        /// </summary>
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                //如果输入有误，要剔除这个错误
                seatCheckEvent.LevelOff = Convert.ToDouble(textBox.Text);
            }
            catch
            {

            }
        }

        // 窗口获得鼠标焦点将鼠标设置为正常的指针类型
        private void Window_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Sets the application-wide cursor override to the arrow on every mouse move over the
            // window.
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
        }
    }
}
