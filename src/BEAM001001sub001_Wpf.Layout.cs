/*
 * Builds the window's controls in code: one grid with the table, the case and top/bottom choices
 * with images, a hidden diameter group and the bottom button row, each wired to its handler and
 * bound flag.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using ProjectPub_EB;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub001_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub001_Wpf : Window
    {
        /// <summary>
        /// Makes a second call return at once, so nothing is added or wired twice.
        /// </summary>
        private bool _contentLoaded;
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;

            this.Closing += Window_Closing;

            // One grid: the table above, the table choices below it, the buttons in a row at the
            // bottom. Controls below the table are placed by their left and bottom margins.
            this.Width = 1480;
            this.Height = 760;
            Grid mainGrid = new Grid();
            mainGrid.Margin = new Thickness(10);

            dataGrid = new DataGrid();
            // The grid shows the table its DataContext is set to.
            dataGrid.SetBinding(ItemsControl.ItemsSourceProperty, new Binding());
            dataGrid.Margin = new Thickness(0, 0, 0, 225);
            textBlock = new TextBlock();
            Place(textBlock, 0, 5, 300, double.NaN);
            textBlock1 = new TextBlock();
            Place(textBlock1, 310, 5, 300, double.NaN);

            // Each radio button sets the userTable flag that the table choice of its handler reads:
            // the case (boo_Num1, 2, 3), top (boo_Num4; radioButton4, bottom, clears it by unchecking
            // radioButton3) and the bar diameter (boo_Num6 … 11).
            radioButton = new RadioButton();
            radioButton.Click += radioButton_Click;
            radioButton.SetBinding(RadioButton.IsCheckedProperty, "boo_Num1");
            radioButton.Content = "两侧均不考虑避让";
            Place(radioButton, 10, 190, 230, double.NaN);
            radioButton1 = new RadioButton();
            radioButton1.Click += radioButton1_Click;
            radioButton1.SetBinding(RadioButton.IsCheckedProperty, "boo_Num2");
            radioButton1.Content = "一侧需要考虑避让";
            Place(radioButton1, 250, 190, 230, double.NaN);
            radioButton2 = new RadioButton();
            radioButton2.Click += radioButton2_Click;
            radioButton2.SetBinding(RadioButton.IsCheckedProperty, "boo_Num3");
            radioButton2.Content = "两侧均需考虑避让";
            Place(radioButton2, 490, 190, 230, double.NaN);

            image1 = new Image();
            Place(image1, 10, 45, 230, 135);
            image2 = new Image();
            Place(image2, 250, 45, 230, 135);
            image3 = new Image();
            Place(image3, 490, 45, 230, 135);

            groupBox = new GroupBox();
            StackPanel groupPanel = new StackPanel();
            radioButton3 = new RadioButton();
            radioButton3.Click += radioButton3_Click;
            radioButton3.SetBinding(RadioButton.IsCheckedProperty, "boo_Num4");
            radioButton3.Content = "上部";
            radioButton4 = new RadioButton();
            radioButton4.Click += radioButton4_Click;
            radioButton4.Content = "下部";
            groupPanel.Children.Add(radioButton3);
            groupPanel.Children.Add(radioButton4);
            groupBox.Content = groupPanel;
            Place(groupBox, 750, 110, 120, 70);

            // groupBox1 frames the three cases and their images, behind them.
            groupBox1 = new GroupBox();
            Place(groupBox1, 0, 35, 730, 185);
            Panel.SetZIndex(groupBox1, -1);
            textBlock2 = new TextBlock();
            Place(textBlock2, 880, 155, 200, double.NaN);
            textBlock3 = new TextBlock();
            Place(textBlock3, 880, 120, 200, double.NaN);

            // The buttons share the bottom row. The export button ends it; the diameter table
            // moves it right and puts button3 in its place.
            button = new Button();
            button.Click += button_Click;
            button.Content = "导出";
            Place(button, 1141, 0, 90, 25);
            button1 = new Button();
            button1.Click += button1_Click;
            button1.Content = "导入";
            Place(button1, 1041, 0, 90, 25);
            button2 = new Button();
            button2.Click += button2_Click;
            button2.Content = "关闭";
            Place(button2, 0, 0, 90, 25);
            button2.HorizontalAlignment = HorizontalAlignment.Right;

            // The diameter choice is shown only for the diameter table.
            groupBox2 = new GroupBox();
            groupBox2.Visibility = Visibility.Hidden;
            Place(groupBox2, 1100, 45, 120, 135);
            StackPanel groupPanel2 = new StackPanel();
            radioButton6 = new RadioButton();
            radioButton6.Click += radioButton6_Click;
            radioButton6.SetBinding(RadioButton.IsCheckedProperty, "boo_Num6");
            radioButton6.Content = "14";
            radioButton7 = new RadioButton();
            radioButton7.Click += radioButton7_Click;
            radioButton7.SetBinding(RadioButton.IsCheckedProperty, "boo_Num7");
            radioButton7.Content = "16";
            radioButton8 = new RadioButton();
            radioButton8.Click += radioButton8_Click;
            radioButton8.SetBinding(RadioButton.IsCheckedProperty, "boo_Num8");
            radioButton8.Content = "18";
            radioButton9 = new RadioButton();
            radioButton9.Click += radioButton9_Click;
            radioButton9.SetBinding(RadioButton.IsCheckedProperty, "boo_Num9");
            radioButton9.Content = "20";
            radioButton10 = new RadioButton();
            radioButton10.Click += radioButton10_Click;
            radioButton10.SetBinding(RadioButton.IsCheckedProperty, "boo_Num10");
            radioButton10.Content = "22";
            radioButton11 = new RadioButton();
            radioButton11.Click += radioButton11_Click;
            radioButton11.SetBinding(RadioButton.IsCheckedProperty, "boo_Num11");
            radioButton11.Content = "25";
            groupPanel2.Children.Add(radioButton6);
            groupPanel2.Children.Add(radioButton7);
            groupPanel2.Children.Add(radioButton8);
            groupPanel2.Children.Add(radioButton9);
            groupPanel2.Children.Add(radioButton10);
            groupPanel2.Children.Add(radioButton11);
            groupBox2.Content = groupPanel2;

            button3 = new Button();
            button3.Click += button3_Click;
            button3.Content = "同步";
            button3.Visibility = Visibility.Hidden;
            Place(button3, 1141, 0, 90, 25);
            textBlock4 = new TextBlock();
            Place(textBlock4, 620, 5, 300, double.NaN);

            mainGrid.Children.Add(dataGrid);
            mainGrid.Children.Add(textBlock);
            mainGrid.Children.Add(textBlock1);
            mainGrid.Children.Add(radioButton);
            mainGrid.Children.Add(radioButton1);
            mainGrid.Children.Add(radioButton2);
            mainGrid.Children.Add(image1);
            mainGrid.Children.Add(image2);
            mainGrid.Children.Add(image3);
            mainGrid.Children.Add(groupBox);
            mainGrid.Children.Add(groupBox1);
            mainGrid.Children.Add(textBlock2);
            mainGrid.Children.Add(textBlock3);
            mainGrid.Children.Add(button);
            mainGrid.Children.Add(button1);
            mainGrid.Children.Add(button2);
            mainGrid.Children.Add(groupBox2);
            mainGrid.Children.Add(button3);
            mainGrid.Children.Add(textBlock4);

            this.Content = mainGrid;
        }

        /// <summary>
        /// Places a control below the table by its left and bottom margins; NaN leaves a size to
        /// the control.
        /// </summary>
        private static void Place(FrameworkElement element, double left, double bottom, double width, double height)
        {
            element.HorizontalAlignment = HorizontalAlignment.Left;
            element.VerticalAlignment = VerticalAlignment.Bottom;
            element.Margin = new Thickness(left, 0, 0, bottom);
            element.Width = width;
            element.Height = height;
        }
    }
}
