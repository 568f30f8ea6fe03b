using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using ProjectPub_EB;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub001_Wpf.xaml 的互動邏輯
    /// </summary>
    public partial class BEAM001001sub001_Wpf : Window
    {
        private bool _contentLoaded;
        /// <summary>
        /// The _contentLoaded guard stops a second call from adding the controls and handlers
        /// twice.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;

            this.Closing += Window_Closing;

            Grid mainGrid = new Grid();

            dataGrid = new DataGrid();
            // The grid shows the table its DataContext is set to.
            dataGrid.SetBinding(ItemsControl.ItemsSourceProperty, new Binding());
            textBlock = new TextBlock();
            textBlock1 = new TextBlock();

            // Each radio button sets the userTable flag that the table choice of its handler reads:
            // the case (boo_Num1, 2, 3), top (boo_Num4; radioButton4, bottom, clears it by unchecking
            // radioButton3) and the bar diameter (boo_Num6 … 11).
            radioButton = new RadioButton();
            radioButton.Click += radioButton_Click;
            radioButton.SetBinding(RadioButton.IsCheckedProperty, "boo_Num1");
            radioButton1 = new RadioButton();
            radioButton1.Click += radioButton1_Click;
            radioButton1.SetBinding(RadioButton.IsCheckedProperty, "boo_Num2");
            radioButton2 = new RadioButton();
            radioButton2.Click += radioButton2_Click;
            radioButton2.SetBinding(RadioButton.IsCheckedProperty, "boo_Num3");

            image1 = new Image();
            image2 = new Image();
            image3 = new Image();

            groupBox = new GroupBox();
            StackPanel groupPanel = new StackPanel();
            radioButton3 = new RadioButton();
            radioButton3.Click += radioButton3_Click;
            radioButton3.SetBinding(RadioButton.IsCheckedProperty, "boo_Num4");
            radioButton4 = new RadioButton();
            radioButton4.Click += radioButton4_Click;
            groupPanel.Children.Add(radioButton3);
            groupPanel.Children.Add(radioButton4);
            groupBox.Content = groupPanel;

            groupBox1 = new GroupBox();
            textBlock2 = new TextBlock();
            textBlock3 = new TextBlock();

            button = new Button();
            button.Click += button_Click;
            button1 = new Button();
            button1.Click += button1_Click;
            button2 = new Button();
            button2.Click += button2_Click;

            groupBox2 = new GroupBox();
            StackPanel groupPanel2 = new StackPanel();
            radioButton6 = new RadioButton();
            radioButton6.Click += radioButton6_Click;
            radioButton6.SetBinding(RadioButton.IsCheckedProperty, "boo_Num6");
            radioButton7 = new RadioButton();
            radioButton7.Click += radioButton7_Click;
            radioButton7.SetBinding(RadioButton.IsCheckedProperty, "boo_Num7");
            radioButton8 = new RadioButton();
            radioButton8.Click += radioButton8_Click;
            radioButton8.SetBinding(RadioButton.IsCheckedProperty, "boo_Num8");
            radioButton9 = new RadioButton();
            radioButton9.Click += radioButton9_Click;
            radioButton9.SetBinding(RadioButton.IsCheckedProperty, "boo_Num9");
            radioButton10 = new RadioButton();
            radioButton10.Click += radioButton10_Click;
            radioButton10.SetBinding(RadioButton.IsCheckedProperty, "boo_Num10");
            radioButton11 = new RadioButton();
            radioButton11.Click += radioButton11_Click;
            radioButton11.SetBinding(RadioButton.IsCheckedProperty, "boo_Num11");
            groupPanel2.Children.Add(radioButton6);
            groupPanel2.Children.Add(radioButton7);
            groupPanel2.Children.Add(radioButton8);
            groupPanel2.Children.Add(radioButton9);
            groupPanel2.Children.Add(radioButton10);
            groupPanel2.Children.Add(radioButton11);
            groupBox2.Content = groupPanel2;

            button3 = new Button();
            button3.Click += button3_Click;
            textBlock4 = new TextBlock();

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
    }
}
