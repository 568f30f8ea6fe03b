/*
 * Edits the beam plot floor list kept by a BEAM001002 object and saves it when the window closes.
 * The constructor loads model relations through plane_001001, layer settings through plane_002001
 * and the beam settings through beam_001002, then binds the window to beam_001002 and the grid to
 * its PlotFloorList. The button handlers add or remove rows and keep a row selected. Other
 * handlers open sub-windows with beam_001002 passed by ref plus the selected row index, so every
 * window edits the same list. Closing is blocked while any row has an empty CalFloorList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;


using RevitAPI_Pub;

using BeamDe_EB;
using ProjectPub_EB;

using GuiDB;
using MyDataInterface;

using System.Windows.Forms;

using EBCore;

using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.Forms.MessageBox;
using Point = System.Windows.Point;
using TaskDialog = RevitAPI_Pub.TaskDialog;
using TaskDialogResult = RevitAPI_Pub.TaskDialogResult;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001002_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001002_Wpf : System.Windows.Window
    {
        /// <summary>
        /// Passed on to GetRevitModelPath and to every sub-window this window opens.
        /// </summary>
        public RevitAPI_Pub.Document doc;
        public ExternalCommandData commandData;

        /// <summary>
        /// Holds the edited PlotFloorList, which the sub-windows change through the ref argument
        /// and Window_Closing saves.
        /// </summary>
        public BEAM001002 beam_001002 = new BEAM001002();
        /// <summary>
        /// Supplies ModelRelate, used when adding rows and looking up models, and the
        /// RevitModelPath/RevitProName that make up the floor data file path.
        /// </summary>
        PLANE001001 plane_001001 = new PLANE001001();
        /// <summary>
        /// Only entry 6 of its SeedRegulationList is used, passed on to the modal floor picker.
        /// </summary>
        PLANE002001 plane_002001 = new PLANE002001();
        public GuiDB.GuiProject GProject;
        /// <summary>
        /// Stays null unless the caller supplies it; it is passed straight to GetFloorInfo.
        /// </summary>
        private EBCore.EBDB EbDb = null;
        public BEAM001002_Wpf(RevitAPI_Pub.Document Doc, ExternalCommandData CommandData, GuiProject gPro = null, EBCore.EBDB ebDb = null)
        {
            InitializeComponent();

            doc = Doc;
            commandData = CommandData;
            GProject = gPro;
            EbDb = ebDb;
            //1-读取计算模型数据
            plane_001001.GetRevitModelPath(Doc, CommandData, false);
            plane_001001.LoadModelRelateData();

            //2-读取平面图层组合
            plane_002001.GetRevitModelPath(Doc, CommandData, false);
            plane_002001.LoadData();

            //3-读取梁边线出图配置
            if (beam_001002.GetRevitModelPath(doc, commandData, true))
            {
                beam_001002.LoadData();
            }
            //4-界面数据显示
            this.DataContext = beam_001002;
            this.dataGrid.DataContext = beam_001002.PlotFloorList;
        }


        /// <summary>
        /// Adds a row whose Index is the current count plus one, so a list of 3 rows gets a row
        /// with Index 4. The "点击设置" placeholder is what ChoiceMdelFloorButton_Click_1 tests to
        /// detect an unset model.
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            //添加出图层
            ProjectPub_EB.BeamPlotFloorInfo info = new BeamPlotFloorInfo();
            info.Index = beam_001002.PlotFloorList.Count + 1;
            info.ModelId = "点击设置";
            info.BaseLev = "点击设置";
            info.PlotWay = 0;
            info.CalFloor = "点击设置";
            info.PlotName = "      ";


            // With no model relation no row is added at all. With exactly one, its ModelId fills
            // the row. With two or more, the placeholder stays for the user to choose.
            if (plane_001001.ModelRelate.Count == 0)
            {
                System.Windows.MessageBox.Show("请在【BIMI平面】-【关联设置】中先关联计算模型再进行该操作！");
                return;
            }
            else if (plane_001001.ModelRelate.Count == 1)  //说明只有一个计算模型关联，就采用这个计算模型
            {
                info.ModelId = plane_001001.ModelRelate.First().ModelId.ToString();
            }
            beam_001002.PlotFloorList.Add(info);

            // Selects the new last row so the user can edit it at once.
            this.dataGrid.SelectedIndex = beam_001002.PlotFloorList.Count - 1;
            this.dataGrid.Focus();

        }

        #region //删除出图数据
        /// <summary>
        /// After removing the selected row, the row above it is selected: deleting row 3 selects
        /// row 2. Deleting row 0 selects the new first row, or nothing if the list is now empty.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            int index = this.dataGrid.SelectedIndex;
            if (index >= 0)
            {
                beam_001002.PlotFloorList.RemoveAt(index);

                if(index >= 1)
                {
                    this.dataGrid.SelectedIndex = index - 1;
                    this.dataGrid.Focus();
                }
                else
                {
                    if (beam_001002.PlotFloorList.Count > 0)
                    {
                        this.dataGrid.SelectedIndex = 0;
                        this.dataGrid.Focus();
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请先选中一个出图层！");
            }
        }
        #endregion

        #region //关闭窗口
        /// <summary>
        /// Rows with no calculation floor are collected first. If there are none, the list is saved
        /// and the window closes. Otherwise closing is always cancelled, even after the user agrees
        /// to remove those rows, so a second close attempt is needed and that one saves.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //梁设置界面出图层信息存储功能
            List<int> index = new List<int>();
            string message = "以下出图层未设置对应的计算层，请选择需要进行的操作\n";
            for (int i = 0; i < beam_001002.PlotFloorList.Count; i++)
            {
                //00-设置该出图层没有对应的计算层的离开焦点事件-》应对这种情况：出图层中设置未关联的计算层时，再次点击该出图层的右下角按钮
                if (beam_001002.PlotFloorList[i].CalFloorList.Count == 0)
                {
                    index.Add(i);
                    message += "    第" + (i + 1).ToString() + "出图层\n";
                }
            }
            if (index.Count > 0)
            {                
                if(System.Windows.Forms.MessageBox.Show("存在出图层对应的计算层未设置，\n\r是否清理该出图层？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    // Removes from the highest index down so the lower stored indexes still point
                    // at the right rows; for indexes [1, 3], row 3 goes first, then row 1.
                    for (int i = index.Count - 1; i >= 0; i--)
                    {
                        beam_001002.PlotFloorList.RemoveAt(index[i]);                                                        
                    }
                }
                //这种情况下：阻止窗口关闭，是为了保证出图层信息的完整性
                e.Cancel = true; //取消窗口关闭
            }
            else
            {
                beam_001002.SaveData();                   
            }

        }
        #endregion

        #region //打开梁截面选择界面
        /// <summary>
        /// Opens the model ID window without blocking; does nothing when no row is selected.
        /// </summary>
        private void ChoiceMdelButton_Click(object sender, RoutedEventArgs e)
        {
            int index = this.dataGrid.SelectedIndex;

            if (index >= 0)
            {
                BEAM001002sub002_Wpf frm1002_sub2 = new BEAM001002sub002_Wpf(doc, commandData, ref beam_001002, index);
                frm1002_sub2.Show();
            }

        }

        #endregion

        #region //选择模型右边按钮
        //1-计算模型按钮点击事件
        private void ChoiceMdelFloorButton_Click(object sender, RoutedEventArgs e)
        {
            int index = this.dataGrid.SelectedIndex;
            if (index >= 0)
            {
                // The row's ModelId string is read as an integer and matched against the relations
                // loaded by plane_001001.
                int modelId = Convert.ToInt32(beam_001002.PlotFloorList[index].ModelId);
                ProjectPub_EB.CSimModelRelateInfo modelRelate = plane_001001.GetModelRelate(modelId);
                if (modelRelate != null)
                {
                    // The floor list is read from
                    // "<RevitModelPath>\<RevitProName>[ProData]\mifFloor.dat". The picker opens,
                    // as a modal dialog, only when at least one floor is found.
                    int floorCount = MyDataInterface.DATAInterface.GetFloorInfo(modelRelate, plane_001001.RevitModelPath + "\\" + plane_001001.RevitProName + "[ProData]\\mifFloor.dat", EbDb);
                    if (floorCount > 0)
                    {
                        BEAM001002sub001_Wpf frm1002_sub1 = new BEAM001002sub001_Wpf(doc, commandData, ref beam_001002, index, true, plane_002001.SeedRegulationList[6].SeedRegulation_F, null);
                        frm1002_sub1.ShowDialog();
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show("计算模型路径已更改，请在【关联设置】中重新设置计算模型路径，然后重试!");
                }
            }
        }

        // 组合模型+计算模型 选择进入 -20200606  取消计算模型选择-20200717
        private void ChoiceMdelFloorButton_Click_1(object sender, RoutedEventArgs e)
        {
            int index = this.dataGrid.SelectedIndex;
            if (index >= 0)
            {
                // A row still holding the add-time placeholder has no model yet, so the user is
                // offered the model ID window instead of the floor window.
                if (beam_001002.PlotFloorList[index].ModelId == "点击设置")
                {
                    TaskDialog dialog = new TaskDialog("消息提醒");
                    dialog.MainContent = "当前未设置计算模型ID，请先设置计算模型ID再设置底图所在标高！";
                    dialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, "【设置计算模型ID】");
                    dialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, @"【退出】");
                    TaskDialogResult tResult = dialog.Show();
                    if (tResult == TaskDialogResult.CommandLink1)
                    {
                        if (index >= 0)
                        {
                            BEAM001002sub002_Wpf frm1002_sub2 = new BEAM001002sub002_Wpf(doc, commandData, ref beam_001002, index);
                            frm1002_sub2.Show();
                        }
                    }
                }
                else
                { 
                    //计算模型ID处于选择和非选择状态对应的界面都是一样的
                    BEAM001002sub001_Wpf frm1002_sub1 = new BEAM001002sub001_Wpf(doc, commandData, ref beam_001002, index, false, null,GProject);
                    frm1002_sub1.Show();
                }
            }
        }

        #endregion





        #region //combobox选择时更改后面的PlotName名称带出

        /// <summary>
        /// Rewrites the suffix of the selected row's PlotName to match its PlotWay. PlotWay 0 maps
        /// to an empty suffix, 1–4 to the four bracketed labels, and any other value to null.
        /// </summary>
        private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int index = this.dataGrid.SelectedIndex;
            if (index >= 0)
            {
                int plotWay = beam_001002.PlotFloorList[index].PlotWay;

                string plotWayName = null;
                switch (plotWay)
                {
                    case 0:
                        plotWayName = "";
                        break;
                    case 1:
                        plotWayName = "(X向)";
                        break;
                    case 2:
                        plotWayName = "(Y向)";
                        break;
                    case 3:
                        plotWayName = "(抗震梁)";
                        break;
                    case 4:
                        plotWayName = "(次梁)";
                        break;
                    default:
                        break;
                }
                // Only the first known suffix found, in the order X, Y, 抗震梁, 次梁, is replaced.
                // Replacing with "" or null deletes it, so "3F(X向)" becomes "3F(Y向)" for PlotWay 2
                // and "3F" for PlotWay 0.
                if (beam_001002.PlotFloorList[index].PlotName.Contains("(X向)"))
                {
                    beam_001002.PlotFloorList[index].PlotName = beam_001002.PlotFloorList[index].PlotName.Replace("(X向)", plotWayName);
                }
                else if (beam_001002.PlotFloorList[index].PlotName.Contains("(Y向)"))
                {
                    beam_001002.PlotFloorList[index].PlotName = beam_001002.PlotFloorList[index].PlotName.Replace("(Y向)", plotWayName);
                }
                else if (beam_001002.PlotFloorList[index].PlotName.Contains("(抗震梁)"))
                {
                    beam_001002.PlotFloorList[index].PlotName = beam_001002.PlotFloorList[index].PlotName.Replace("(抗震梁)", plotWayName);
                }
                else if (beam_001002.PlotFloorList[index].PlotName.Contains("(次梁)"))
                {
                    beam_001002.PlotFloorList[index].PlotName = beam_001002.PlotFloorList[index].PlotName.Replace("(次梁)", plotWayName);
                }
                else
                {
                    // Without a known suffix the new one is appended; a null suffix appends
                    // nothing.
                    beam_001002.PlotFloorList[index].PlotName += plotWayName;
                }                
            }

        }
        #endregion

        #region 窗口关闭
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Goes through Window_Closing, so the same empty-row check and save apply.
            this.Close();
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            // Marks every row to be drawn; button4_Click clears the same flag on every row.
            for (int i = 0; i < beam_001002.PlotFloorList.Count; i++)
            {
                beam_001002.PlotFloorList[i].IfDraw = true;
            }
        }

        private void button4_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < beam_001002.PlotFloorList.Count; i++)
            {
                beam_001002.PlotFloorList[i].IfDraw = false;
            }
        }
        #endregion

        // 窗口获得鼠标焦点将鼠标设置为正常的指针类型
        private void Window_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Sets the application-wide cursor override to the arrow each time the mouse enters
            // this window.
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
        }
    }
}
