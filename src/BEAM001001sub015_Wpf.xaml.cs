/*
 * Edits userTable.reinLen_L, a list of rows pairing a ReinDia with a TheLen, through a data grid
 * that the constructor binds to that list. The buttons append a row, delete the selected row or
 * close the window, and each edit changes the list in place.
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
    /// BEAM001001sub015_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub015_Wpf : Window
    {
        public MyClass.UserHabitTable6 userTable = new MyClass.UserHabitTable6();
        public BEAM001001sub015_Wpf(ref MyClass.UserHabitTable6 UserTable)
        {
            InitializeComponent();
            userTable = UserTable;
            dataGrid.DataContext = userTable.reinLen_L;
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            // New rows start with both values at 0 and copy nothing from earlier rows.
            MyClass.BeamReinLen iter = new MyClass.BeamReinLen
            {
                ReinDia = 0,
                TheLen = 0
            };
            userTable.reinLen_L.Add(iter);
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            int k = dataGrid.SelectedIndex;
            if (k >= 0)
            {
                userTable.reinLen_L.RemoveAt(k);
                // Row 0 can be deleted too. Math.Max keeps the selection at 0 instead of -1, and
                // focus returns to the grid afterwards.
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

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
