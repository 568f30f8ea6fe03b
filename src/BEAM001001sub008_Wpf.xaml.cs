/*
 * Edits the beamStirrStr rows of a UserHabitTable3 in a data grid, with buttons that add and
 * delete rows. Rows keep a one-based Index. Closing, from either button or the title bar, runs a
 * check on every row. If any row fails, the close is cancelled and a message is shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using RevitAPI_Pub;
using ProjectPub_EB;
using MyClass;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub008_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub008_Wpf : Window
    {
        RevitAPI_Pub.ExternalCommandData commandData;
        public MyClass.UserHabitTable3 userTable = new MyClass.UserHabitTable3();
        public BEAM001001sub008_Wpf(RevitAPI_Pub.ExternalCommandData CommandData,ref MyClass.UserHabitTable3 UserTable)
        {
            InitializeComponent();
            commandData = CommandData;
            userTable = UserTable;
            dataGrid.DataContext = userTable.beamStirrStr;
        }

        /// <summary>
        /// Stops at the first row whose max height is below its min height or whose MinDia is 0. A
        /// row with both heights 0 sets the message but does not stop the loop. A set message skips
        /// the overlap check for all later rows.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string str = null;
            //数据合法性检查
            for (int ii = 0; ii < userTable.beamStirrStr.Count; ii++)
            {
                //Check 数据合法性
                if(userTable.beamStirrStr[ii].MaxHight< userTable.beamStirrStr[ii].MinHight)
                {
                    str = "数据检查未通过：最大梁高<最小梁高" + "\n" + "请检查并修正数据";
                    // Setting ii past Count ends the outer loop after continue.
                    ii = userTable.beamStirrStr.Count + 2;
                    continue;
                }
                else if (userTable.beamStirrStr[ii].MinDia == 0)
                {
                    str = "数据检查未通过：填写的最小箍筋值为0" + "\n" + "请检查并修正数据！";
                    ii = userTable.beamStirrStr.Count + 2;
                    continue;
                }
                else if (userTable.beamStirrStr[ii].MinHight==0 && userTable.beamStirrStr[ii].MaxHight == 0)
                {
                    str = "数据检查未通过：最小梁高和最大梁高均为0" + "\n" + "请检查并修正数据！";
                }

                if (str == null)
                {
                    //Check梁高区间是否有重叠
                    for (int jj = 0; jj < userTable.beamStirrStr.Count; jj++)
                    {
                        if (jj == ii)
                        { continue; }
                        else
                        {
                            // The ranges are inclusive, so rows sharing a bound overlap. For
                            // example, with ii 300–500 and jj 400–600, the first test fails
                            // (300<400) but the second passes (500>=400, 300<=600).
                            if ((userTable.beamStirrStr[ii].MinHight >= userTable.beamStirrStr[jj].MinHight && userTable.beamStirrStr[ii].MinHight <= userTable.beamStirrStr[jj].MaxHight) ||
                                (userTable.beamStirrStr[ii].MaxHight >= userTable.beamStirrStr[jj].MinHight && userTable.beamStirrStr[ii].MinHight <= userTable.beamStirrStr[jj].MaxHight))
                            {
                                str = "数据检查未通过：梁高区间重叠" + "\n" + "请检查并修正数据！";
                                // Both indices are pushed past Count so that both loops end.
                                jj = userTable.beamStirrStr.Count + 2;
                                ii = userTable.beamStirrStr.Count + 2;
                            }
                        }
                    }
                }
            }

            if (str == null)
            {
                return;
            }
            else//有不合法的数据
            {
                // Cancelling the close keeps the window open so the user can fix the rows.
                e.Cancel = true;
                System.Windows.MessageBox.Show(str);
                return;
            }
        }
        //17.8.22 增加按钮增加一行
        private void button_Click(object sender, RoutedEventArgs e)
        {
            MyClass.BeamStirrStr beamstirrstr_tmp = new MyClass.BeamStirrStr();
            // The new row gets the next one-based Index, so with 3 rows it gets 4.
            beamstirrstr_tmp.Index = userTable.beamStirrStr.Count + 1;
            userTable.beamStirrStr.Add(beamstirrstr_tmp);
        }
        //17.8.23 删除按钮
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            int ii = dataGrid.SelectedIndex;
            if (ii >= 0)
            {
                userTable.beamStirrStr.RemoveAt(ii);
                for(int jj=0;jj<userTable.beamStirrStr.Count;jj++)
                {
                    // Renumbering keeps the indexes one-based and without gaps. For example, after
                    // removing the second of three rows, the old row 3 becomes Index 2.
                    userTable.beamStirrStr[jj].Index = jj + 1;
                }
            }
            else
                System.Windows.MessageBox.Show("请先选中需要删除的行！");
        }
        //17.8.23 确定按钮
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        //17.8.23 取消按钮
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            // This button only calls Close, the same as the OK button, so the Closing check runs
            // here too.
            this.Close();
        }
    }
}
