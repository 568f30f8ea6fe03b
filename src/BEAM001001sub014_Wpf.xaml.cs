/*
 * Edits userTable.beamMinNum, a list of rows each pairing a BeamWidth with a MinNum, through a
 * data grid that the constructor binds to that list. Rows can be appended or deleted in place, and
 * the last button just closes the window.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ProjectPub_EB;
using GuiDB;
using EBCore;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub014_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub014_Wpf : Window
    {
        public MyClass.UserHabitTable5 userTable = new MyClass.UserHabitTable5();
        public BEAM001001sub014_Wpf(ref MyClass.UserHabitTable5 UserTable)
        {
            InitializeComponent();
            userTable = UserTable;
            dataGrid.DataContext = userTable.beamMinNum;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// The first row starts at width 150 with MinNum 2. Each later row adds 50 to the last
        /// row's width and 1 to its MinNum, so a last row of 300 and 5 yields 350 and 6.
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            if (userTable.beamMinNum.Count == 0)
            {
                MyClass.BeamMinRein addBeamMin = new MyClass.BeamMinRein
                {
                    BeamWidth = 150,
                    MinNum = 2
                };
                userTable.beamMinNum.Add(addBeamMin);
            }
            else
            {
                MyClass.BeamMinRein addBeamMin = new MyClass.BeamMinRein
                {
                    BeamWidth = userTable.beamMinNum.Last().BeamWidth + 50,
                    MinNum = userTable.beamMinNum.Last().MinNum + 1
                };
                userTable.beamMinNum.Add(addBeamMin);
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            int k = dataGrid.SelectedIndex;
            if (k >= 0)
            {
                userTable.beamMinNum.RemoveAt(k);
                // Any selected row, including row 0, can be removed. Math.Max keeps the new
                // selection at 0 instead of -1 when index 0 is deleted.
                dataGrid.SelectedIndex = Math.Max(0, k - 1);
                dataGrid.Focus();
            }
            else
            {
                MessageBox.Show("请选中需要删除的行！");
            }
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
