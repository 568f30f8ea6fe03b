/*
 * A WPF window manages named beam reinforcement setting sets. Each set is stored as a .beamset
 * file in the BeamSet folder under bimiPath, and the sets are listed by name in listBox.
 * beam_001001 and the six user tables hold the values of the selected set in memory, and
 * beam_001001 is the window's DataContext. Buttons open modal sub-windows that receive beam_001001
 * or one of the tables by reference. Changing the selection saves the in-memory values under
 * name_old, then loads the newly selected file. The copy, delete, rename and import buttons all
 * end by setting SelectedIndex, so that same save-then-load path runs. Closing the window saves
 * the current set and records its name in a .dat file in bimiPath.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001_Wpf : Window
    {

        /// <summary>
        /// Only the first constructor sets doc and commandData; the string constructor leaves both
        /// null, and they are then passed as null to BeamFunc and to the sub-windows.
        /// </summary>
        public RevitAPI_Pub.Document doc;
        public RevitAPI_Pub.ExternalCommandData commandData;

        public string bimiPath = null;


        /// <summary>
        /// Each set is stored in this folder as "&lt;name&gt;.beamset", as the delete, rename and
        /// import handlers build the path.
        /// </summary>
        public string path = null;
        /// <summary>
        /// Stays false until the constructor has filled and selected the list, so that
        /// listBox_SelectionChanged neither saves nor loads during setup.
        /// </summary>
        public bool ifGlgOpen = false;
        /// <summary>
        /// Name of the set whose values are currently in memory; listBox_SelectionChanged saves
        /// under this name before it loads another set.
        /// </summary>
        public String name_old = null;

        /// <summary>
        /// Bound as DataContext; ReadBeamSetData and LoadData receive it by ref and refill it for
        /// the selected set.
        /// </summary>
        public ProjectPub_EB.BEAM001001 beam_001001
        = new ProjectPub_EB.BEAM001001();

        /// <summary>
        /// These six tables are saved and loaded together with beam_001001 in every SaveData and
        /// LoadData call, so they belong to the selected set.
        /// </summary>
        public MyClass.UserHabitTable userTable
        = new MyClass.UserHabitTable("_");

        public MyClass.UserHabitTable4 userTable4
        = new MyClass.UserHabitTable4();

        public MyClass.UserHabitTable3 userTable3
        = new MyClass.UserHabitTable3();

        public MyClass.UserHabitTable2 userTable2
        = new MyClass.UserHabitTable2("_");

        public MyClass.UserHabitTable5 userTable5
        = new MyClass.UserHabitTable5();

        public MyClass.UserHabitTable6 userTable6
            = new MyClass.UserHabitTable6();

        public BEAM001001_Wpf(RevitAPI_Pub.Document Doc, RevitAPI_Pub.ExternalCommandData CommandData)
        {
            InitializeComponent();
            doc = Doc;
            commandData = CommandData;

            bimiPath = MyFunction.Function.GetBIMIPath(CommandData);
            path = bimiPath + "\\BeamSet";

            int num = 0;
            // Fills beam_001001 and the tables, returns the set names, and sets num to the index
            // of the set to select first.
            List<string> list = BeamFunc.ReadBeamSetData
            (doc, commandData, bimiPath, ref beam_001001, ref userTable, ref userTable4, ref userTable3, ref userTable2, ref userTable5, ref userTable6, ref num);

            // Assigned after reading, so the bindings show the values that were just loaded.
            this.DataContext = beam_001001;

            //如果编辑过默认配筋方案就不能取消
            if (beam_001001.boo_Num46)
            {
                radioButton44.IsEnabled = false;
                radioButton45.IsEnabled = false;
                radioButton46.IsEnabled = false;
                checkBox31.IsEnabled = false;
            }
            //如果编辑过默认配筋方案就不能取消
            if (beam_001001.boo_Num43)
            {
                checkBox30.IsEnabled = false;
                textBox50.IsEnabled = false;
            }

            for (int i = 0; i < list.Count; i++)
            {
                listBox.Items.Add(list[i]);
            }
            // This raises SelectionChanged, but ifGlgOpen is still false, so the handler does
            // nothing and the values from ReadBeamSetData stay in memory.
            listBox.SelectedIndex = num;
            listBox.Focus();

            // Requires num to be a valid index into list; recording the name here lets the first
            // selection change save the edits under the right file.
            name_old = list[num];

            // Set last, so that only selection changes made by the user or by the buttons trigger
            // save and load.
            ifGlgOpen = true;
        }

        public BEAM001001_Wpf(string softPath)
        {
            InitializeComponent();

            // This path takes the folder directly instead of deriving it from command data.
            bimiPath = softPath;
            path = bimiPath + "\\BeamSet";

            int num = 0;
            // doc and commandData are still null at this point, so ReadBeamSetData receives null
            // for both.
            List<string> list = BeamFunc.ReadBeamSetData
            (doc, commandData, bimiPath, ref beam_001001, ref userTable, ref userTable4, ref userTable3, ref userTable2, ref userTable5, ref userTable6, ref num);
            
            this.DataContext = beam_001001;

            if (beam_001001.boo_Num46)
            {
                radioButton44.IsEnabled = false;
                radioButton45.IsEnabled = false;
                radioButton46.IsEnabled = false;
                checkBox31.IsEnabled = false;
            }
            if (beam_001001.boo_Num43)
            {
                checkBox30.IsEnabled = false;
                textBox50.IsEnabled = false;
            }

            for (int i = 0; i < list.Count; i++)
            {
                listBox.Items.Add(list[i]);
            }
            listBox.SelectedIndex = num;
            listBox.Focus();

            name_old = list[num];

            ifGlgOpen = true;
        }


        /// <summary>
        /// button1, button2, button4 and button5 open BEAM001001sub002_Wpf with modes 1 to 4, and
        /// button3 and button6 open BEAM001001sub003_Wpf with modes 1 and 2. All of them share
        /// beam_001001 by ref, and ShowDialog blocks until the sub-window closes.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub002_Wpf shiTiZhuJiangCe = new
                BEAM001001sub002_Wpf(doc, commandData, 1, ref beam_001001);
            shiTiZhuJiangCe.ShowDialog();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub002_Wpf qieTiZhuJiangCe = new
                BEAM001001sub002_Wpf(doc, commandData, 2, ref beam_001001);
            qieTiZhuJiangCe.ShowDialog();
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub003_Wpf shiTiZhuGuBu = new
                BEAM001001sub003_Wpf(doc, commandData, 1, ref beam_001001);
            shiTiZhuGuBu.ShowDialog();
        }

        private void button4_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub002_Wpf shiTiGuJinBu = new
                BEAM001001sub002_Wpf(doc, commandData, 3, ref beam_001001);
            shiTiGuJinBu.ShowDialog();
        }

        private void button5_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub002_Wpf qieTiGuJinBu = new
                BEAM001001sub002_Wpf(doc, commandData, 4, ref beam_001001);
            qieTiGuJinBu.ShowDialog();
        }

        private void button6_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub003_Wpf qieTiZhuGuBu = new
                BEAM001001sub003_Wpf(doc, commandData, 2, ref beam_001001);
            qieTiZhuGuBu.ShowDialog();
        }

        /// <summary>
        /// If nothing is selected, neither the set nor the current-set name is written.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            int selNum = listBox.SelectedIndex;
            if (selNum >= 0)
            {
                String name = listBox.Items[selNum].ToString();
                // Passing null as the last argument is what separates a save into the BeamSet
                // folder from an export, which passes a file path instead.
                BeamFunc.SaveData(commandData, path, name, beam_001001, userTable, userTable4, userTable3, userTable2, userTable5, userTable6, null);

                //写入当前使用的配筋方案名
                FileStream fs = File.Create(bimiPath + "\\当前使用的配筋方案.dat");
                // File.Create above truncates any earlier file, so the .dat file holds only the
                // latest name, written in the system default encoding.
                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                sw.Write(name);
                sw.Close();
                fs.Close();
            }
        }

        private void button7_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub004_Wpf yaoChiJin
                = new BEAM001001sub004_Wpf(ref beam_001001);
            yaoChiJin.ShowDialog();
        }

        private void button8_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub005_Wpf yaoDuanJin
                = new BEAM001001sub005_Wpf(ref beam_001001);
            yaoDuanJin.ShowDialog();
        }

        private void button10_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub007_Wpf hengGuJin
                = new BEAM001001sub007_Wpf(ref beam_001001);
            hengGuJin.ShowDialog();
        }

        private void button14_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// radioButton42 and radioButton43 turn the same four controls off and on; the constructor
        /// disables them in the same way when boo_Num46 is set.
        /// </summary>
        private void radioButton42_Click(object sender, RoutedEventArgs e)
        {
            radioButton44.IsEnabled = false;
            radioButton45.IsEnabled = false;
            radioButton46.IsEnabled = false;
            checkBox31.IsEnabled = false;
        }

        private void radioButton43_Click(object sender, RoutedEventArgs e)
        {
            radioButton44.IsEnabled = true;
            radioButton45.IsEnabled = true;
            radioButton46.IsEnabled = true;
            checkBox31.IsEnabled = true;
        }

        /// <summary>
        /// radioButton40 and radioButton41 turn checkBox30 and textBox50 off and on, matching what
        /// the constructor does when boo_Num43 is set.
        /// </summary>
        private void radioButton40_Click(object sender, RoutedEventArgs e)
        {
            checkBox30.IsEnabled = false;
            textBox50.IsEnabled = false;
        }

        private void radioButton41_Click(object sender, RoutedEventArgs e)
        {
            checkBox30.IsEnabled = true;
            textBox50.IsEnabled = true;
        }

        private void button15_Click(object sender, RoutedEventArgs e)
        {
            beam_001001.int_Num2 = 7;
            beam_001001.int_Num3 = 6;
            beam_001001.int_Num4 = 5;
            beam_001001.int_Num5 = 4;
            beam_001001.int_Num6 = 3;
            beam_001001.int_Num7 = 2;
            beam_001001.int_Num8 = 3;
            beam_001001.int_Num9 = -2;
            beam_001001.int_Num10 = -5;
            beam_001001.int_Num11 = 45;
            beam_001001.int_Num12 = 2;
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            // button, button16, button17 and button18 all open BEAM001001sub001_Wpf over
            // userTable, each passing zero to three extra integer arguments.
            BEAM001001sub001_Wpf BEAM001001sub001_Wpf
                = new BEAM001001sub001_Wpf(commandData, ref userTable);
            BEAM001001sub001_Wpf.ShowDialog();
        }

        private void button16_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub001_Wpf BEAM001001sub001_Wpf
                = new BEAM001001sub001_Wpf(commandData, ref userTable, 1);
            BEAM001001sub001_Wpf.ShowDialog();
        }

        private void button17_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub001_Wpf BEAM001001sub001_Wpf
                = new BEAM001001sub001_Wpf(commandData, ref userTable, 2, 25);
            BEAM001001sub001_Wpf.ShowDialog();
        }

        private void button18_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub001_Wpf BEAM001001sub001_Wpf
                = new BEAM001001sub001_Wpf(commandData, ref userTable, 3, 25, 25);
            BEAM001001sub001_Wpf.ShowDialog();
        }

        private void button11_Click(object sender, RoutedEventArgs e)
        {
            // button11, button9, button9a and button10a each open a sub-window on a single user
            // table instead of on beam_001001.
            BEAM001001sub008_Wpf BEAM001001sub008_Wpf
                = new BEAM001001sub008_Wpf(commandData, ref userTable3);
            BEAM001001sub008_Wpf.ShowDialog();
        }

        private void button9_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub006_Wpf BEAM001001sub006_Wpf
                = new BEAM001001sub006_Wpf(commandData, ref userTable2);
            BEAM001001sub006_Wpf.ShowDialog();
        }

        private void button19_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub010_Wpf BEAM001001sub010_Wpf
                = new BEAM001001sub010_Wpf(ref beam_001001);
            BEAM001001sub010_Wpf.ShowDialog();
        }

        private void button20_Click(object sender, RoutedEventArgs e)
        {
            int selNum = listBox.SelectedIndex;
            if (selNum >= 0)
            {
                String name = listBox.Items[selNum].ToString();
                // The copy name gets another suffix for each clash. For example, with "A" and
                // "A-副本" in the list, the result is "A-副本-副本".
                String newName = name + "-副本";
                //判断重名
                for (int i = 0; i < listBox.Items.Count; i++)
                {
                    if (listBox.Items[i].ToString() == newName)
                    {
                        newName += "-副本";
                        // Resetting i to -1 restarts the scan, because the longer name may match
                        // an earlier item.
                        i = -1;
                    }
                }

                // Writes the current in-memory values under the new name, so the copy includes
                // edits that have not been saved yet.
                BeamFunc.SaveData(commandData, path, newName, beam_001001, userTable, userTable4, userTable3, userTable2, userTable5, userTable6, null);
                listBox.Items.Add(newName);

                // This selection change first saves the original set under name_old, then loads
                // the copy back from its new file.
                listBox.SelectedIndex = listBox.Items.Count - 1;
            }
            else
            {
                MessageBox.Show("请选择一个配筋方案！");
            }
        }

        private void button21_Click(object sender, RoutedEventArgs e)
        {
            int selNum = listBox.SelectedIndex;
            if (selNum >= 0)
            {
                // At least one set must remain, so that the list always has an item to select.
                if (listBox.Items.Count > 1)
                {
                    if (System.Windows.Forms.MessageBox.Show("该操作将删除选中的配筋方案，是否继续？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                    {
                        String name = listBox.Items[selNum].ToString();
                        File.Delete(path + "\\" + name + ".beamset");

                        // Removing the selected item clears the selection; the SelectionChanged
                        // call with index -1 that this causes is ignored by the handler.
                        listBox.Items.RemoveAt(selNum);

                        // The previous item is selected if there is one, otherwise the new first
                        // item. For example, deleting index 0 of three leaves two items and
                        // selects index 0, while deleting index 2 selects index 1.
                        if (selNum - 1 >= 0)
                        {
                            listBox.SelectedIndex = selNum - 1;
                        }
                        else if (listBox.Items.Count > 0)
                        {
                            listBox.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("不能删除所有的配筋方案！");
                }
            }
            else
            {
                MessageBox.Show("请选择一个配筋方案！");
            }
        }

        private void button22_Click(object sender, RoutedEventArgs e)
        {
            int selNum = listBox.SelectedIndex;
            if (selNum >= 0)
            {
                String name = listBox.Items[selNum].ToString();
                MyClass.CMyExtendStr newName = new MyClass.CMyExtendStr();
                // The dialog writes the entered name into newName.Str; if it leaves Str null or
                // empty, the checks below do nothing.
                BEAM001001sub011_Wpf nameWpf = new BEAM001001sub011_Wpf(name, ref newName);
                nameWpf.ShowDialog();

                //重命名和已有方案重名了
                for (int i = 0; i < listBox.Items.Count; i++)
                {
                    // The selected item is skipped, so keeping the same name does not count as a
                    // clash.
                    if (i != selNum)
                    {
                        if (listBox.Items[i].ToString() == newName.Str)
                        {
                            MessageBox.Show("新的配筋方案与已有配筋方案重名，请修改！");
                            i = listBox.Items.Count + 2;
                            return;
                        }
                    }
                }


                // Nothing is moved when the name is empty or unchanged.
                if (newName.Str != null && newName.Str != "" && newName.Str != name)
                {
                    // The new name is inserted in place of the old item so its position is kept.
                    listBox.Items.Insert(selNum, newName.Str);
                    listBox.Items.RemoveAt(selNum + 1);

                    // The file is moved and name_old follows it before SelectedIndex is set below.
                    // That selection then saves the edits under the new name and loads them back.
                    File.Move(path + "\\" + name + ".beamset", path + "\\" + newName.Str + ".beamset");
                    name_old = newName.Str;

                    listBox.SelectedIndex = selNum;
                    listBox.Focus();
                }
            }
            else
            {
                MessageBox.Show("请选择一个配筋方案！");
            }
        }

        private void button23_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Title = "导入梁配筋参数";
            openFileDialog.Filter = ".beamset文件|*.beamset";
            if (openFileDialog.ShowDialog().ToString() == "OK")
            {
                // Replace removes every ".beamset" occurrence in the file name, not only the
                // extension.
                string newName = openFileDialog.SafeFileName.Replace(".beamset", "");
                //判断重名
                for (int i = 0; i < listBox.Items.Count; i++)
                {
                    if (listBox.Items[i].ToString() == newName)
                    {
                        newName += "-新导入";
                        // The scan restarts after each "-新导入" suffix until the name is unique in
                        // the list.
                        i = -1;
                    }
                }

                // The file is copied into the BeamSet folder under the unique name, so the
                // imported source file is never overwritten.
                System.IO.File.Copy(openFileDialog.FileName, path + "\\" + newName + ".beamset");
                listBox.Items.Add(newName);
                // Selecting the imported set saves the previous set under name_old, then loads the
                // imported file.
                listBox.SelectedIndex = listBox.Items.Count - 1;
            }
        }

        private void button24_Click(object sender, RoutedEventArgs e)
        {
            int selNum = listBox.SelectedIndex;
            if (selNum >= 0)
            {
                String name = listBox.Items[selNum].ToString();

                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.Title = "导出梁配筋参数";
                saveFileDialog.Filter = ".beamset文件|*.beamset";
                saveFileDialog.FileName = name;
                if (saveFileDialog.ShowDialog().ToString() == "OK")
                {
                    // Exports the in-memory values, which are those of the selected set, including
                    // edits that are not yet saved.
                    BeamFunc.SaveData(commandData, path, name, beam_001001, userTable, userTable4, userTable3, userTable2, userTable5, userTable6, saveFileDialog.FileName);
                }
            }
            else
            {
                MessageBox.Show("请选择一个配筋方案！");
            }
        }

        private void listBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            int selNum = listBox.SelectedIndex;
            // selNum is -1 while a removed item leaves no selection, and ifGlgOpen is false during
            // construction; the handler does nothing in both cases.
            if (selNum >= 0 && ifGlgOpen == true)
            {
                // The old name is gone from the list after a delete. Then the save is skipped, so
                // the in-memory fields are not written back under a name that no longer exists.
                if (listBox.Items.Contains(name_old))
                {
                    BeamFunc.SaveData(commandData, path, name_old, beam_001001, userTable, userTable4, userTable3, userTable2, userTable5, userTable6, null);
                }

                String name = listBox.Items[selNum].ToString();
                // name_old is updated before loading, so the next switch saves under this set's
                // name.
                name_old = name;
                BeamFunc.LoadData(commandData, path, name, ref beam_001001, ref userTable, ref userTable4, ref userTable3, ref userTable2, ref userTable5, ref userTable6);
                // Reassigned because LoadData takes beam_001001 by ref; the bindings always follow
                // the object that is set here.
                this.DataContext = beam_001001;
            }
        }

        private void button12_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub012_Wpf BEAM001001sub012_Wpf
                = new BEAM001001sub012_Wpf(ref beam_001001);
            BEAM001001sub012_Wpf.ShowDialog();
        }

        private void button9a_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub013_Wpf BEAM001001sub013_Wpf
                = new BEAM001001sub013_Wpf(ref userTable4);
            BEAM001001sub013_Wpf.ShowDialog();
        }

        private void button10a_Click(object sender, RoutedEventArgs e)
        {
            // Like the other table buttons, this edits userTable5, which is saved with the
            // selected set on the next switch or on close.
            BEAM001001sub014_Wpf BEAM001001sub014_Wpf
                = new BEAM001001sub014_Wpf(ref userTable5);
            BEAM001001sub014_Wpf.ShowDialog();
        }

        private void button11a_Click(object sender, RoutedEventArgs e)
        {
            BEAM001001sub015_Wpf BEAM001001sub015_Wpf
                = new BEAM001001sub015_Wpf(ref userTable6);
            BEAM001001sub015_Wpf.ShowDialog();
        }
    }
}
