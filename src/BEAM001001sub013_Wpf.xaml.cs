/*
 * Provides a window for editing the rows of userTable.bestDia in a data grid, where each row
 * carries an integer ReinData and one string value per BeamW_ column from 150 to 2500. The
 * constructor binds the grid to that collection, and the buttons then change it in place. One
 * button appends a row, one duplicates the selected row and renumbers the rows after it, one
 * deletes the selected row, and one closes the window. No copy of the collection is made, so every
 * edit lands directly in the collection the table holds.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ProjectPub_EB;
using GuiDB;
using EBCore;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub013_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub013_Wpf : Window
    {
        /// <summary>
        /// The constructor replaces this with the caller's table, so the instance created here only
        /// exists until then.
        /// </summary>
        public MyClass.UserHabitTable4 userTable = new MyClass.UserHabitTable4();
        /// <summary>
        /// The table arrives by ref but is stored in a field, so only its value at this moment is
        /// kept; if it is a reference type, the caller sees every row change made here.
        /// InitializeComponent has to run first because it creates dataGrid from the XAML.
        /// </summary>
        public BEAM001001sub013_Wpf(ref MyClass.UserHabitTable4 UserTable)
        {
            InitializeComponent();
            userTable = UserTable;
            dataGrid.DataContext = userTable.bestDia;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Appends one row. If rows exist, the new row copies every BeamW_ value of the last row
        /// and numbers itself one past it. If there are none, it starts at ReinData 0 and every
        /// width column gets the sign string. k1 stays 0 unless the first branch runs.
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            int k1 = 0;
            if (userTable.bestDia.Count > 0)
            {
                // Example: if the last row has ReinData 25, the new row gets 26 and the same
                // column strings as that row.
                k1 = userTable.bestDia.Last().ReinData + 1;
                MyClass.BeamStr iter = new MyClass.BeamStr
                {
                    ReinData = k1,
                    BeamW_150 = userTable.bestDia.Last().BeamW_150,
                    BeamW_180 = userTable.bestDia.Last().BeamW_180,
                    BeamW_200 = userTable.bestDia.Last().BeamW_200,
                    BeamW_250 = userTable.bestDia.Last().BeamW_250,
                    BeamW_300 = userTable.bestDia.Last().BeamW_300,
                    BeamW_350 = userTable.bestDia.Last().BeamW_350,
                    BeamW_400 = userTable.bestDia.Last().BeamW_400,
                    BeamW_450 = userTable.bestDia.Last().BeamW_450,
                    BeamW_500 = userTable.bestDia.Last().BeamW_500,
                    BeamW_550 = userTable.bestDia.Last().BeamW_550,
                    BeamW_600 = userTable.bestDia.Last().BeamW_600,
                    BeamW_650 = userTable.bestDia.Last().BeamW_650,
                    BeamW_700 = userTable.bestDia.Last().BeamW_700,
                    BeamW_750 = userTable.bestDia.Last().BeamW_750,
                    BeamW_800 = userTable.bestDia.Last().BeamW_800,
                    BeamW_850 = userTable.bestDia.Last().BeamW_850,
                    BeamW_900 = userTable.bestDia.Last().BeamW_900,
                    BeamW_950 = userTable.bestDia.Last().BeamW_950,
                    BeamW_1000 = userTable.bestDia.Last().BeamW_1000,
                    BeamW_1050 = userTable.bestDia.Last().BeamW_1050,
                    BeamW_1100 = userTable.bestDia.Last().BeamW_1100,
                    BeamW_1150 = userTable.bestDia.Last().BeamW_1150,
                    BeamW_1200 = userTable.bestDia.Last().BeamW_1200,
                    BeamW_1250 = userTable.bestDia.Last().BeamW_1250,
                    BeamW_1300 = userTable.bestDia.Last().BeamW_1300,
                    BeamW_1350 = userTable.bestDia.Last().BeamW_1350,
                    BeamW_1400 = userTable.bestDia.Last().BeamW_1400,
                    BeamW_1450 = userTable.bestDia.Last().BeamW_1450,
                    BeamW_1500 = userTable.bestDia.Last().BeamW_1500,
                    BeamW_1550 = userTable.bestDia.Last().BeamW_1550,
                    BeamW_1600 = userTable.bestDia.Last().BeamW_1600,
                    BeamW_1650 = userTable.bestDia.Last().BeamW_1650,
                    BeamW_1700 = userTable.bestDia.Last().BeamW_1700,
                    BeamW_1750 = userTable.bestDia.Last().BeamW_1750,
                    BeamW_1800 = userTable.bestDia.Last().BeamW_1800,
                    BeamW_1850 = userTable.bestDia.Last().BeamW_1850,
                    BeamW_1900 = userTable.bestDia.Last().BeamW_1900,
                    BeamW_1950 = userTable.bestDia.Last().BeamW_1950,
                    BeamW_2000 = userTable.bestDia.Last().BeamW_2000,
                    BeamW_2050 = userTable.bestDia.Last().BeamW_2050,
                    BeamW_2100 = userTable.bestDia.Last().BeamW_2100,
                    BeamW_2150 = userTable.bestDia.Last().BeamW_2150,
                    BeamW_2200 = userTable.bestDia.Last().BeamW_2200,
                    BeamW_2250 = userTable.bestDia.Last().BeamW_2250,
                    BeamW_2300 = userTable.bestDia.Last().BeamW_2300,
                    BeamW_2350 = userTable.bestDia.Last().BeamW_2350,
                    BeamW_2400 = userTable.bestDia.Last().BeamW_2400,
                    BeamW_2450 = userTable.bestDia.Last().BeamW_2450,
                    BeamW_2500 = userTable.bestDia.Last().BeamW_2500
                };
                userTable.bestDia.Add(iter);
            }
            else
            {
                // This branch runs only when the table is empty, and all width columns share this
                // one string.
                string sign = "!!!!!";
                MyClass.BeamStr iter = new MyClass.BeamStr
                {
                    ReinData = k1,
                    BeamW_150 = sign,
                    BeamW_180 = sign,
                    BeamW_200 = sign,
                    BeamW_250 = sign,
                    BeamW_300 = sign,
                    BeamW_350 = sign,
                    BeamW_400 = sign,
                    BeamW_450 = sign,
                    BeamW_500 = sign,
                    BeamW_550 = sign,
                    BeamW_600 = sign,
                    BeamW_650 = sign,
                    BeamW_700 = sign,
                    BeamW_750 = sign,
                    BeamW_800 = sign,
                    BeamW_850 = sign,
                    BeamW_900 = sign,
                    BeamW_950 = sign,
                    BeamW_1000 = sign,
                    BeamW_1050 = sign,
                    BeamW_1100 = sign,
                    BeamW_1150 = sign,
                    BeamW_1200 = sign,
                    BeamW_1250 = sign,
                    BeamW_1300 = sign,
                    BeamW_1350 = sign,
                    BeamW_1400 = sign,
                    BeamW_1450 = sign,
                    BeamW_1500 = sign,
                    BeamW_1550 = sign,
                    BeamW_1600 = sign,
                    BeamW_1650 = sign,
                    BeamW_1700 = sign,
                    BeamW_1750 = sign,
                    BeamW_1800 = sign,
                    BeamW_1850 = sign,
                    BeamW_1900 = sign,
                    BeamW_1950 = sign,
                    BeamW_2000 = sign,
                    BeamW_2050 = sign,
                    BeamW_2100 = sign,
                    BeamW_2150 = sign,
                    BeamW_2200 = sign,
                    BeamW_2250 = sign,
                    BeamW_2300 = sign,
                    BeamW_2350 = sign,
                    BeamW_2400 = sign,
                    BeamW_2450 = sign,
                    BeamW_2500 = sign
                };
                userTable.bestDia.Add(iter);
            }
        }

        /// <summary>
        /// Duplicates the selected row in place. The copy is inserted at the selected index, which
        /// pushes the original down one. Then every row from the original onward has its ReinData
        /// raised by one, so the copy keeps the old number and the rows below it shift up by one.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            int k = dataGrid.SelectedIndex;
            // Index 0 and -1 (no selection) both fail this test, so selecting the first row also
            // shows the prompt to choose an insert position.
            if (k > 0)
            {
                MyClass.BeamStr iter = new MyClass.BeamStr
                {
                    ReinData = userTable.bestDia[k].ReinData,
                    BeamW_150 = userTable.bestDia[k].BeamW_150,
                    BeamW_180 = userTable.bestDia[k].BeamW_180,
                    BeamW_200 = userTable.bestDia[k].BeamW_200,
                    BeamW_250 = userTable.bestDia[k].BeamW_250,
                    BeamW_300 = userTable.bestDia[k].BeamW_300,
                    BeamW_350 = userTable.bestDia[k].BeamW_350,
                    BeamW_400 = userTable.bestDia[k].BeamW_400,
                    BeamW_450 = userTable.bestDia[k].BeamW_450,
                    BeamW_500 = userTable.bestDia[k].BeamW_500,
                    BeamW_550 = userTable.bestDia[k].BeamW_550,
                    BeamW_600 = userTable.bestDia[k].BeamW_600,
                    BeamW_650 = userTable.bestDia[k].BeamW_650,
                    BeamW_700 = userTable.bestDia[k].BeamW_700,
                    BeamW_750 = userTable.bestDia[k].BeamW_750,
                    BeamW_800 = userTable.bestDia[k].BeamW_800,
                    BeamW_850 = userTable.bestDia[k].BeamW_850,
                    BeamW_900 = userTable.bestDia[k].BeamW_900,
                    BeamW_950 = userTable.bestDia[k].BeamW_950,
                    BeamW_1000 = userTable.bestDia[k].BeamW_1000,
                    BeamW_1050 = userTable.bestDia[k].BeamW_1050,
                    BeamW_1100 = userTable.bestDia[k].BeamW_1100,
                    BeamW_1150 = userTable.bestDia[k].BeamW_1150,
                    BeamW_1200 = userTable.bestDia[k].BeamW_1200,
                    BeamW_1250 = userTable.bestDia[k].BeamW_1250,
                    BeamW_1300 = userTable.bestDia[k].BeamW_1300,
                    BeamW_1350 = userTable.bestDia[k].BeamW_1350,
                    BeamW_1400 = userTable.bestDia[k].BeamW_1400,
                    BeamW_1450 = userTable.bestDia[k].BeamW_1450,
                    BeamW_1500 = userTable.bestDia[k].BeamW_1500,
                    BeamW_1550 = userTable.bestDia[k].BeamW_1550,
                    BeamW_1600 = userTable.bestDia[k].BeamW_1600,
                    BeamW_1650 = userTable.bestDia[k].BeamW_1650,
                    BeamW_1700 = userTable.bestDia[k].BeamW_1700,
                    BeamW_1750 = userTable.bestDia[k].BeamW_1750,
                    BeamW_1800 = userTable.bestDia[k].BeamW_1800,
                    BeamW_1850 = userTable.bestDia[k].BeamW_1850,
                    BeamW_1900 = userTable.bestDia[k].BeamW_1900,
                    BeamW_1950 = userTable.bestDia[k].BeamW_1950,
                    BeamW_2000 = userTable.bestDia[k].BeamW_2000,
                    BeamW_2050 = userTable.bestDia[k].BeamW_2050,
                    BeamW_2100 = userTable.bestDia[k].BeamW_2100,
                    BeamW_2150 = userTable.bestDia[k].BeamW_2150,
                    BeamW_2200 = userTable.bestDia[k].BeamW_2200,
                    BeamW_2250 = userTable.bestDia[k].BeamW_2250,
                    BeamW_2300 = userTable.bestDia[k].BeamW_2300,
                    BeamW_2350 = userTable.bestDia[k].BeamW_2350,
                    BeamW_2400 = userTable.bestDia[k].BeamW_2400,
                    BeamW_2450 = userTable.bestDia[k].BeamW_2450,
                    BeamW_2500 = userTable.bestDia[k].BeamW_2500
                };
                userTable.bestDia.Insert(k, iter);
                // The loop starts at k + 1, which skips the copy. Example: ReinData 10, 12, 14
                // with index 1 selected becomes 10, 12, 12, 14 after the insert, and this loop
                // turns it into 10, 12, 13, 15.
                for (int i = k + 1; i < userTable.bestDia.Count; i++)
                {
                    userTable.bestDia[i].ReinData++;
                }
            }
            else
            {
                MessageBox.Show("请选中插入的位置！");
            }
        }

        /// <summary>
        /// Removes the selected row, moves the selection to the row above and gives keyboard focus
        /// back to the grid.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            int k = dataGrid.SelectedIndex;
            // As with inserting, index 0 and no selection both show the prompt instead of
            // deleting.
            if (k > 0)
            {
                userTable.bestDia.RemoveAt(k);
                // Example: deleting index 3 selects index 2, and deleting index 1 selects index 0,
                // the first row.
                if (k > 1)
                {
                    dataGrid.SelectedIndex = k - 1;
                }
                else
                {
                    dataGrid.SelectedIndex = 0;
                }
                dataGrid.Focus();
            }
            else
            {
                MessageBox.Show("请选中需要删除的行！");
            }
        }

        /// <summary>
        /// There is no separate save step, because each button has already applied its change to
        /// bestDia.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
