/*
 * Dialog for choosing one source drawing and any number of target drawings among the project's
 * views of type "S06", then passing data from the source to the targets. Each of the three list
 * boxes is backed by a pair of lists: a List of CMyExtendStr holding the view name and its level
 * (dou_num0), and an ObservableCollection of names bound to the box. A box's SelectedIndex is used
 * directly as an index into the matching CMyExtendStr list. For that reason, every move keeps both
 * lists of a pair in the same order, re-sorting by level and rebuilding the name collection where
 * needed. button6_Click hands the chosen names and StanAng to BeamFunc.BeamSpanPlacePass_Gui.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Input;


using EBCore;
namespace BeamDe_EB
{
    /// <summary>
    /// BEAM003002_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM003002_Wpf : System.Windows.Window
    {
        private EBDB EbDb = null;
        /// <summary>
        /// Angle passed unchanged to BeamSpanPlacePass_Gui.
        /// </summary>
        private double StanAng = 0;
        /// <summary>
        /// Views still available to choose from (listBox), ordered by level.
        /// </summary>
        List<MyClass.CMyExtendStr> totalList_mid = new List<MyClass.CMyExtendStr>();
        /// <summary>
        /// Holds at most one entry: the source view shown in listBox2.
        /// </summary>
        List<MyClass.CMyExtendStr> sourceList_mid = new List<MyClass.CMyExtendStr>();
        /// <summary>
        /// Chosen target views (listBox1), ordered by level.
        /// </summary>
        List<MyClass.CMyExtendStr> targetList_mid = new List<MyClass.CMyExtendStr>();
        ObservableCollection<string> totalList = new ObservableCollection<string>();
        ObservableCollection<string> sourceList = new ObservableCollection<string>();
        ObservableCollection<string> targetList = new ObservableCollection<string>();
        public BEAM003002_Wpf(EBDB ebDb, double stanAng)
        {
            InitializeComponent();
            EbDb = ebDb;
            StanAng = stanAng;
            foreach (GuiDB.GuiView vp in EbDb.GProject.GViews)
            {
                // Only views of type S06 are offered. Their level becomes the sort key, so a view
                // at level 3.0 is listed before one at 6.0.
                if (vp.ViewType == "S06")
                {
                    MyClass.CMyExtendStr _b_label = new MyClass.CMyExtendStr();
                    _b_label.Str = vp.ViewName;
                    _b_label.dou_num0 = vp.GLevel;

                    totalList_mid.Add(_b_label);


                }
            }
            // List.Sort is not stable, so views with equal levels may appear in either order
            // relative to each other.
            totalList_mid.Sort((a, b) => a.dou_num0.CompareTo(b.dou_num0));
            foreach (MyClass.CMyExtendStr cc in totalList_mid)
            {
                totalList.Add(cc.Str);
            }
            // The item sources are set after the initial fill. Later changes reach the boxes
            // through the collections' change notifications.
            listBox.ItemsSource = totalList;
            listBox1.ItemsSource = targetList;
            listBox2.ItemsSource = sourceList;
        }

        //添加到资源源
        private void button4_Click(object sender, RoutedEventArgs e)
        {
            // Moves the selected available view into the source slot. If a source is already set,
            // the two swap: with A as source and B selected, B becomes the source and A returns to
            // the available list at its level position.
            int f = listBox.SelectedIndex;
            if (f < 0)
            {
                System.Windows.MessageBox.Show("请先选中需要作为传递源的图纸！");
                return;
            }   
            if (sourceList_mid.Count == 0)
            {
                MyClass.CMyExtendStr _b_label = totalList_mid[f];
                totalList_mid.RemoveAt(f);
                sourceList_mid.Add(_b_label);
                sourceList.Add(_b_label.Str);
            }
            else
            {
                MyClass.CMyExtendStr _b_label = totalList_mid[f];
                MyClass.CMyExtendStr _b_label_temp = sourceList_mid[0];
                totalList_mid.RemoveAt(f);

                sourceList_mid[0] = _b_label;
                totalList_mid.Add(_b_label_temp);

                sourceList[0] = _b_label.Str;

                // Only the swap branch re-sorts, because it appends the old source at the end;
                // removing an item alone keeps the order.
                totalList_mid.Sort((a, b) => a.dou_num0.CompareTo(b.dou_num0));

            }
            // The name list is rebuilt in both branches so that it matches totalList_mid index for
            // index.
            totalList.Clear();
            foreach (MyClass.CMyExtendStr cc in totalList_mid)
            {
                totalList.Add(cc.Str);
            }

        }

        //移除资源源
        private void button5_Click(object sender, RoutedEventArgs e)
        {
            // Returns the source view to the available list at its level position. Nothing happens
            // when no source is set.
            if (sourceList_mid.Count > 0)
            {
                MyClass.CMyExtendStr _b_label = sourceList_mid[0];
                sourceList_mid.RemoveAt(0);
                sourceList.RemoveAt(0);

                totalList_mid.Add(_b_label);
                totalList_mid.Sort((a, b) => a.dou_num0.CompareTo(b.dou_num0));
                totalList.Clear();
                foreach (MyClass.CMyExtendStr cc in totalList_mid)
                {
                    totalList.Add(cc.Str);
                }
            }
        }

        //添加按钮
        private void button_Click(object sender, RoutedEventArgs e)
        {
         
            // Moves the selected available view to the targets. Removing at the same index from
            // both available lists keeps them aligned without a rebuild, while the target names
            // are rebuilt after sorting by level.
            int f = listBox.SelectedIndex;
            if (f < 0)
            {
                System.Windows.MessageBox.Show("请先选中需要作为传递目标的图纸！");
                return;
            }
            MyClass.CMyExtendStr _b_label = totalList_mid[f];
            totalList_mid.RemoveAt(f);
            totalList.RemoveAt(f);
            targetList_mid.Add(_b_label);
            targetList.Clear(); 
            targetList_mid.Sort((a, b) => a.dou_num0.CompareTo(b.dou_num0));
            foreach (MyClass.CMyExtendStr cc in targetList_mid)
            {
                targetList.Add(cc.Str);
            }

        }

        //移除按钮
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Moves the selected target back to the available list. f indexes targetList_mid
            // because listBox1 shows targetList, which mirrors it.
            int f = listBox1.SelectedIndex;
            if (f < 0)
            {
                System.Windows.MessageBox.Show("请先选中需要作为传递目标的图纸！");
                return;
            }   
            if (targetList_mid.Count>0)
            {
                MyClass.CMyExtendStr _b_label = targetList_mid[f];
                targetList_mid.RemoveAt(f);
                targetList.RemoveAt(f);

                totalList_mid.Add(_b_label);
                totalList_mid.Sort((a, b) => a.dou_num0.CompareTo(b.dou_num0));
                totalList.Clear();
                foreach (MyClass.CMyExtendStr cc in totalList_mid)
                {
                    totalList.Add(cc.Str);
                }

            }
        }

        //全部添加
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Moves every available view to the targets, then empties both available lists and
            // rebuilds the target names in level order.
            for (int a = 0; a < totalList_mid.Count; a++)
            {
                MyClass.CMyExtendStr _b_label = totalList_mid[a];
                targetList_mid.Add(_b_label);
            }
            totalList_mid.Clear();
            totalList.Clear();

            targetList.Clear();
            targetList_mid.Sort((a, b) => a.dou_num0.CompareTo(b.dou_num0));
            foreach (MyClass.CMyExtendStr cc in targetList_mid)
            {
                targetList.Add(cc.Str);
            }
        }

        //全部移除
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            // Reverse of button2_Click: all targets return to the available list, which is
            // re-sorted and rebuilt.
            for (int a = 0; a < targetList_mid.Count; a++)
            {
                MyClass.CMyExtendStr _b_label = targetList_mid[a];
                totalList_mid.Add(_b_label);
            }
            targetList.Clear();
            targetList_mid.Clear();
            totalList.Clear();
            totalList_mid.Sort((a, b) => a.dou_num0.CompareTo(b.dou_num0));
            foreach (MyClass.CMyExtendStr cc in totalList_mid)
            {
                totalList.Add(cc.Str);
            }
        }

        private void button6_Click(object sender, RoutedEventArgs e)
        {
            // A source and at least one target are both required before the transfer runs.
            if (sourceList.Count == 0)
            {
                System.Windows.MessageBox.Show("请先设置做为数据传递源的图纸！");
                return;
            }
            if (targetList.Count == 0)
            {
                System.Windows.MessageBox.Show("请先设置需要传递数据的目标图纸！");
                return;
            }
            // Copies the bound names into a plain list; views are identified to
            // BeamSpanPlacePass_Gui by name only.
            List<string> listStr = new List<string> { };
            foreach (string str in targetList)
            {
                listStr.Add(str);
            }

            BeamFunc.BeamSpanPlacePass_Gui(EbDb.GProject, sourceList[0], listStr, StanAng);
            // After the transfer, asks EbDb to redraw and posts the completion message through
            // UICmdLine.
            EbDb.UIReDrawAll(true);
            EbDb.UICmdLine("字符传递已完成!");

        }

        private void button7_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Double-click shortcut with the same effect as button_Click.
        /// </summary>
        private void listBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            int f = listBox.SelectedIndex;
            if (f < 0)
            {
                System.Windows.MessageBox.Show("请先选中需要作为传递目标的图纸！");
                return;
            }
            MyClass.CMyExtendStr _b_label = totalList_mid[f];
            totalList_mid.RemoveAt(f);
            totalList.RemoveAt(f);
            targetList_mid.Add(_b_label);
            targetList.Clear();
            targetList_mid.Sort((a, b) => a.dou_num0.CompareTo(b.dou_num0));
            foreach (MyClass.CMyExtendStr cc in targetList_mid)
            {
                targetList.Add(cc.Str);
            }
        }

        /// <summary>
        /// Double-click shortcut with the same effect as button1_Click.
        /// </summary>
        private void listBox1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            int f = listBox1.SelectedIndex;
            if (f < 0)
            {
                System.Windows.MessageBox.Show("请先选中需要作为传递目标的图纸！");
                return;
            }
            if (targetList_mid.Count > 0)
            {
                MyClass.CMyExtendStr _b_label = targetList_mid[f];
                targetList_mid.RemoveAt(f);
                targetList.RemoveAt(f);

                totalList_mid.Add(_b_label);
                totalList_mid.Sort((a, b) => a.dou_num0.CompareTo(b.dou_num0));
                totalList.Clear();
                foreach (MyClass.CMyExtendStr cc in totalList_mid)
                {
                    totalList.Add(cc.Str);
                }

            }
        }

        /// <summary>
        /// Double-click shortcut with the same effect as button5_Click. It ignores which item was
        /// clicked, since the source list holds only one.
        /// </summary>
        private void listBox2_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sourceList_mid.Count > 0)
            {
                MyClass.CMyExtendStr _b_label = sourceList_mid[0];
                sourceList_mid.RemoveAt(0);
                sourceList.RemoveAt(0);

                totalList_mid.Add(_b_label);
                totalList_mid.Sort((a, b) => a.dou_num0.CompareTo(b.dou_num0));
                totalList.Clear();
                foreach (MyClass.CMyExtendStr cc in totalList_mid)
                {
                    totalList.Add(cc.Str);
                }
            }
        }

    }
}
