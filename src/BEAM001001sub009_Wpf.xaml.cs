/*
 * A window whose code-behind only loads its XAML. The closing handler and the six radio-button
 * click handlers have empty bodies, so any effect of those controls comes from the XAML itself.
 */
using System.Windows;
using System.Windows.Controls;

using RevitAPI_Pub;
using ProjectPub_EB;
using MyClass;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub009_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub009_Wpf : Window
    {
        RevitAPI_Pub.ExternalCommandData commandData;
        /// <summary>
        /// Starts as a new UserHabitTable4, and the constructor leaves it and commandData as they
        /// are.
        /// </summary>
        public MyClass.UserHabitTable4 userTable = new MyClass.UserHabitTable4();
        public BEAM001001sub009_Wpf(RevitAPI_Pub.ExternalCommandData CommandData,ref MyClass.UserHabitTable4 UserTable)
        {
            InitializeComponent();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        private void radioButton1_Click(object sender, RoutedEventArgs e)
        {
        }

        private void radioButton2_Click(object sender, RoutedEventArgs e)
        {
        }

        private void radioButton3_Click(object sender, RoutedEventArgs e)
        {
        }

        private void radioButton4_Click(object sender, RoutedEventArgs e)
        {
        }

        private void radioButton5_Click(object sender, RoutedEventArgs e)
        {
        }

        private void radioButton6_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
