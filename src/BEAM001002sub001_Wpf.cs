/*
 * Shows a grid of floors for one entry of a beam plot list and writes the user's choice back to
 * that entry when the window closes. When bl is true (calculation-floor mode), rows come from the
 * project's mifFloor.dat file. Floors the plot already lists are preselected, and after rendering,
 * rows whose floors are used by other PlotWay 0 plots of the same model are disabled. Closing
 * rewrites the plot's floor list, floor label, plot name and base level. When bl is false (level
 * mode), rows come from Revit levels or the GuiProject views, the buttons are disabled, and a
 * checkbox click closes the window so the selected row's level becomes the base level. The
 * constructor, ShowUsedCell and Window_Closing share beam_001002, Index and ChoiceFloorList.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using ProjectPub_EB;
using RevitAPI_Pub;

using MyFunction;



namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001002sub001_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001002sub001_Wpf : System.Windows.Window
    {
        /// <summary>
        /// Supplies the model path and related data; in calculation-floor mode its RevitModelPath
        /// and RevitProName locate the [ProData] folder and its floor file.
        /// </summary>
        ProjectPub_EB.PLANE001001 plane001001 = new PLANE001001();
        /// <summary>
        /// Depth-first search of the visual tree: each child is tested before its own subtree, and
        /// the first descendant of type T is returned, or default (null) when there is none or
        /// parent has no children.
        /// </summary>
        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual) VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }
        /// <summary>
        /// Makes rows read-only where their floor number appears in the CalFloorList of another
        /// plot that has the same ModelId and PlotWay 0. Row k stands for floor k+1, so a
        /// CalFloorList entry of 3 disables row 2. PlotIndex itself is skipped, so the floors the
        /// current plot lists stay editable.
        /// </summary>
        public void ShowUsedCell(BEAM001002 beam001002, int PlotIndex)
        {
            for (var i = 0; i < beam001002.PlotFloorList.Count; i++)
            {
                if (PlotIndex != i)
                {
                    if (beam001002.PlotFloorList[i].ModelId == beam001002.PlotFloorList[PlotIndex].ModelId)
                    {
                        for (var j = 0; j < beam001002.PlotFloorList[i].CalFloorList.Count; j++)
                        {
                            for (var k = 0; k < ChoiceFloorList.Count; k++)
                            {
                                if (beam001002.PlotFloorList[i].PlotWay == 0)
                                {
                                    if (beam001002.PlotFloorList[i].CalFloorList[j] == k + 1)
                                    {
                                        // The row's cells presenter holds the cell containers;
                                        // indexes 0 to 2 are the first three columns, and each is
                                        // disabled in turn.
                                        var dataGridRow = (DataGridRow) DataGridFloor.ItemContainerGenerator
                                            .ContainerFromIndex(k);
                                        var dataGridCellsPresenter =
                                            GetVisualChild<DataGridCellsPresenter>(dataGridRow);
                                        var cellDataG1 =
                                            (DataGridCell) dataGridCellsPresenter.ItemContainerGenerator
                                                .ContainerFromIndex(0);
                                        cellDataG1.IsEnabled = false;
                                        var cellDataG2 =
                                            (DataGridCell) dataGridCellsPresenter.ItemContainerGenerator
                                                .ContainerFromIndex(1);
                                        cellDataG2.IsEnabled = false;
                                        var cellDataG3 =
                                            (DataGridCell) dataGridCellsPresenter.ItemContainerGenerator
                                                .ContainerFromIndex(2);
                                        cellDataG3.IsEnabled = false;
                                    }
                                }
                            }
                        }    
                    }
                }
            }
        }
        
        BEAM001002 beam_001002 = new BEAM001002();
        /// <summary>
        /// Stays -1 until the grid is bound; Window_Closing uses it to pick the plot entry to write
        /// back.
        /// </summary>
        int Index = -1;
        /// <summary>
        /// Mode flag taken from the constructor's bl argument; it decides both how rows are built
        /// and what Window_Closing writes back.
        /// </summary>
        bool IfCalFloor = true;
        /// <summary>
        /// Prefix placed before the floor label in the plot name built on closing; when it is null,
        /// concatenation adds nothing.
        /// </summary>
        string fName = null;
        /// <summary>
        /// Grid rows; in calculation-floor mode, row position k corresponds to floor number k+1.
        /// </summary>
        ObservableCollection<ProjectPub_EB.ChoiceFloorInfo> ChoiceFloorList = new ObservableCollection<ProjectPub_EB.ChoiceFloorInfo>();
        /// <summary>
        /// Builds ChoiceFloorList in one of two modes chosen by bl and keeps beam001002 in
        /// beam_001002 so that Window_Closing can write results to it. PlotIndex has to be a valid
        /// index into PlotFloorList.
        /// </summary>
        public BEAM001002sub001_Wpf(Document Doc, ExternalCommandData CommandData, ref ProjectPub_EB.BEAM001002 beam001002, int PlotIndex,bool bl,string SeedRegulation_F = null, GuiDB.GuiProject gPro = null)
        {
            InitializeComponent();
            IfCalFloor = bl;
            fName = SeedRegulation_F;
            if (bl)
            {
                plane001001.GetRevitModelPath(Doc, CommandData, false);
                plane001001.LoadModelRelateData();
                // The grid is filled and bound only when the [ProData] folder is available and its
                // floor file is read. Otherwise the dialog opens empty, and Index stays -1.
                if (Function.CreatFile(plane001001.RevitModelPath + "\\" + plane001001.RevitProName + "[ProData]"))
                {
                    try
                    {
                        // Token 0 of the space-split text is the floor count n, and tokens 1 to n
                        // are floor elevations divided by 1000. For example, "3 0 3600 7200" gives
                        // floors 1 to 3 at 0.000, 3.600 and 7.200. Too few tokens or non-numeric
                        // text throws and lands in the catch below.
                        var txt3 = Function.LoadingfloorInfo_Rev(plane001001.RevitModelPath + "\\" + plane001001.RevitProName + "[ProData]\\mifFloor.dat");
                        var t3 = txt3.Split(new[] {' '}, StringSplitOptions.RemoveEmptyEntries);
                        var allfloor = Convert.ToInt32(t3[0]);
                        for (var i = 1; i <= allfloor; i++)
                        {
                            var floor = new ChoiceFloorInfo()
                            {
                                FloorIndex = i.ToString(),
                                FloorLevel = Convert.ToDouble(t3[i]) / 1000,
                                FloorLevelStr = (Convert.ToDouble(t3[i]) / 1000).ToString("f3")
                            };
                            ChoiceFloorList.Add(floor);
                        }

                        // Floor number f maps to row f-1; setting k past the end stops the inner
                        // loop after the first match.
                        for (var j = 0; j < beam001002.PlotFloorList[PlotIndex].CalFloorList.Count; j++)
                        {
                            for (var k = 0; k < ChoiceFloorList.Count; k++)
                            {
                                if (beam001002.PlotFloorList[PlotIndex].CalFloorList[j] == k + 1)
                                {
                                    ChoiceFloorList[k].IfChoice = true;
                                    k = ChoiceFloorList.Count + 2;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // An unreadable floor file leaves the grid unbound and Index at -1, so
                        // closing the window keeps the plot's floors as they were.
                        return;
                    }


                    DataGridFloor.DataContext = ChoiceFloorList;
                    beam_001002 = beam001002;
                    Index = PlotIndex;
                    // The row containers that ShowUsedCell reads exist once the rows are rendered.
                    ContentRendered += (s, e) => ShowUsedCell(beam_001002, Index);
                }
            }
            else
            {
                try
                {
                    // Index is set before any level reading, so Window_Closing has a valid entry
                    // even if the code below throws.
                    beam_001002 = beam001002;
                    Index = PlotIndex;
                    var levels = new List<Level>();

                    #region 获取标准层楼层集合

                    // Without a GuiProject, levels are the Revit Level elements that have a
                    // parameter with this name whose string value contains the plot's ModelId as a
                    // substring.
                    if (gPro == null)
                    {
                        var lCollector = new FilteredElementCollector(Doc);
                        var allLevels = lCollector.OfClass(typeof(Level)).ToElements();
                        foreach (var ele in allLevels)
                        {
                            var l = ele as Level;
                            foreach (Parameter para in l.Parameters)
                            {
                                if (para.Definition.Name == "模型ID集_BIMI")
                                {
                                    if (para.AsString() != null)
                                    {
                                        if (para.AsString().Contains(beam_001002.PlotFloorList[Index].ModelId))
                                        {
                                            levels.Add(ele as Level);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a GuiProject, an extra lowest level is placed at the first view's
                        // GLevel minus GHeight, then one level is added per view. The division by
                        // 304.8 here is undone by the later multiplication by 304.8.
                        var level0 = new Level();
                        level0.Elevation = (gPro.GNatuViews[0].GLevel - gPro.GNatuViews[0].GHeight) / 304.8;
                        levels.Add(level0);
                        foreach (var gView in gPro.GNatuViews)
                        {
                            var level = new Level();
                            level.Elevation = gView.GLevel / 304.8;
                            levels.Add(level);
                        }
                    }

                    // Sorting by ascending elevation puts the lowest level at index 0, which gets
                    // the fixed first label; the remaining levels are numbered by position from 1
                    // upward.
                    levels.Sort((a, b) => {return a.Elevation.CompareTo(b.Elevation);});
                    #endregion
                    
                    // Here FloorLevel is elevation times 304.8, not the file value divided by 1000
                    // as in calculation-floor mode. The text divides by 1000 and adds "m", so an
                    // elevation of 3600/304.8 gives FloorLevel 3600 and text 3.600m.
                    for(int i = 0; i < levels.Count; i++)
                    {
                        bool value = false;
                        if (i == 0)
                        {
                            var floor = new ChoiceFloorInfo()
                            {
                                IfChoice = value,
                                FloorIndex = "基础顶",
                                FloorLevel = levels[i].Elevation * 304.8,
                                FloorLevelStr = "   " + (levels[i].Elevation * 304.8/1000).ToString("f3") + "m"
                            };
                            ChoiceFloorList.Add(floor);
                        }
                        else
                        {
                            var floor = new ChoiceFloorInfo()
                            {
                                IfChoice = value,
                                FloorIndex = "第" + i + "层",
                                FloorLevel = levels[i].Elevation * 304.8,
                                FloorLevelStr = "   " + (levels[i].Elevation * 304.8/1000).ToString("f3") + "m"
                            };
                            ChoiceFloorList.Add(floor);
                        }
                    }

                    // BaseLev is matched as a string, so it must use the same f3 format plus "m",
                    // for example "3.600m". When no row matches, BaseLev reverts to the
                    // placeholder text that the code treats as unset.
                    bool bolValue = false;
                    for (var j = 0; j < ChoiceFloorList.Count; j++)
                    {
                        if (beam001002.PlotFloorList[PlotIndex].BaseLev == (ChoiceFloorList[j].FloorLevel/1000).ToString("f3") + "m")
                        {
                            ChoiceFloorList[j].IfChoice = true;
                            bolValue = true;
                            j = ChoiceFloorList.Count + 2;
                        }
                    }

                    if (!bolValue)
                    {
                        beam001002.PlotFloorList[PlotIndex].BaseLev = "点击设置";
                    }
                }
                catch
                {
                    // ignored
                }

                // The row lists are bound even if the level reading failed, leaving whatever rows
                // were added before the exception.
                DataGridFloor.DataContext = ChoiceFloorList;
                // In this mode the selection buttons are unused, and a row is chosen through
                // checkBox_Click, which closes the window.
                ButtonSelectAll.IsEnabled = false;
                ButtonSelectNon.IsEnabled = false;
                ButtonConfirm.IsEnabled = false;
            }
        }
        /// <summary>
        /// Runs on every close, whether from ButtonConfirm, a checkbox in level mode or the window
        /// frame, so each close writes back.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (IfCalFloor)
            {
                // With no floors read (Index -1) there is nothing to write back.
                if (Index < 0)
                {
                    return;
                }
                // The plot's floor list and label are rebuilt from scratch from the checked rows,
                // in row order.
                beam_001002.PlotFloorList[Index].CalFloorList.Clear();
                beam_001002.PlotFloorList[Index].CalFloor = null;
                string txtValue = null;
                List<string> floorLevList = new List<string>();
                int chooseFloorCount = 0;
                string firstFloor = null;
                string lastFloor = null;
                for (var i = 0; i < ChoiceFloorList.Count; i++)
                {
                    if (ChoiceFloorList[i].IfChoice)
                    {
                        // In this mode FloorIndex is a number string, so Convert.ToInt32 recovers
                        // the floor number.
                        beam_001002.PlotFloorList[Index].CalFloorList.Add(Convert.ToInt32(ChoiceFloorList[i].FloorIndex));
                        // The first checked floor starts the label (+= on null yields just the
                        // index) and becomes firstFloor; later floors are appended after a comma,
                        // so floors 2, 3 and 5 give "2,3,5".
                        if (beam_001002.PlotFloorList[Index].CalFloor == null)
                        {
                            beam_001002.PlotFloorList[Index].CalFloor += ChoiceFloorList[i].FloorIndex;
                            firstFloor = ChoiceFloorList[i].FloorIndex;
                        }
                        else
                        {
                            beam_001002.PlotFloorList[Index].CalFloor += "," + ChoiceFloorList[i].FloorIndex;
                            lastFloor = ChoiceFloorList[i].FloorIndex;
                        }

                        // After the loop, txtValue holds the level of the last checked floor, and
                        // floorLevList holds every checked level for the base-level check below.
                        txtValue = ChoiceFloorList[i].FloorLevel.ToString("f3") + "m";
                        floorLevList.Add(txtValue);
                        chooseFloorCount++;
                    }
                }
                if (chooseFloorCount > 4)
                {
                    // More than four floors collapse to a first^last range, for example 1,2,3,4,5
                    // becomes "1^5". lastFloor is the last checked floor.
                    beam_001002.PlotFloorList[Index].CalFloor = firstFloor + "^" + lastFloor;
                }
                // With no floor checked, CalFloor is still null here, so it gets the placeholder
                // text and the plot name is blanked to spaces.
                if (beam_001002.PlotFloorList[Index].CalFloor == null)
                {
                    beam_001002.PlotFloorList[Index].CalFloor = "点击设置";
                    beam_001002.PlotFloorList[Index].PlotName = "   ";
                }
                else
                {
                    // PlotWay values 0 to 4 select a name suffix; any other value leaves way null,
                    // which adds nothing to the name.
                    string way = null;
                    if (beam_001002.PlotFloorList[Index].PlotWay == 0)
                    {
                        way = "";
                    }
                    else if(beam_001002.PlotFloorList[Index].PlotWay == 1)
                    {
                        way = "(X向)";
                    }
                    else if(beam_001002.PlotFloorList[Index].PlotWay == 2)
                    {
                        way = "(Y向)";
                    }
                    else if(beam_001002.PlotFloorList[Index].PlotWay == 3)
                    {
                        way = "(抗震梁)";
                    }
                    else if(beam_001002.PlotFloorList[Index].PlotWay == 4)
                    {
                        way = "(次梁)";
                    }
                    // The name joins fName, the floor label, a fixed text and the suffix; for
                    // example, label "1^5" with PlotWay 2 ends with the PlotWay 2 suffix.
                    beam_001002.PlotFloorList[Index].PlotName = fName + beam_001002.PlotFloorList[Index].CalFloor + "层梁平法施工图" + way;
                }

                // BaseLev is kept only if it is one of the checked levels. Otherwise, or when it
                // is the placeholder, it becomes the last checked level: checks at 0.000m and
                // 3.600m with BaseLev 7.200m give 3.600m.
                if (txtValue != null)
                {
                    if (beam_001002.PlotFloorList[Index].BaseLev == "点击设置")
                    {
                        beam_001002.PlotFloorList[Index].BaseLev = txtValue;
                    }
                    else
                    {
                        bool bolValue = false;
                        for (var j = 0; j < floorLevList.Count; j++)
                        {
                            if (beam_001002.PlotFloorList[Index].BaseLev == floorLevList[j])
                            {
                                bolValue = true;
                                // Setting j past the end stops the search at the first match.
                                j = floorLevList.Count + 2;
                            }
                        }
                        if (!bolValue)
                        {
                            beam_001002.PlotFloorList[Index].BaseLev = txtValue;
                        }
                    }
                }
            }
            else
            {
                // In level mode the selected row's level is written to BaseLev in the format the
                // constructor matches against; with no row selected, BaseLev is left as it is.
                var row = DataGridFloor.SelectedIndex;
                if (row >= 0)
                {
                    beam_001002.PlotFloorList[Index].BaseLev = (ChoiceFloorList[row].FloorLevel/1000).ToString("f3") + "m";
                }
            }
        }

        /// <summary>
        /// Sets IfChoice on every row, including rows whose cells ShowUsedCell disabled.
        /// </summary>
        private void ButtonSelectAll_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            for (var i = 0; i < ChoiceFloorList.Count; i++)
            {
                ChoiceFloorList[i].IfChoice = true;
            }
        }

        private void ButtonSelectNon_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            for (var i = 0; i < ChoiceFloorList.Count; i++)
            {
                ChoiceFloorList[i].IfChoice = false;
            }
        }

        /// <summary>
        /// Close raises Window_Closing, which performs the write-back.
        /// </summary>
        private void ButtonConfirm_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// In level mode the click closes the window at once, so the clicked row's selection
        /// becomes BaseLev; in calculation-floor mode nothing happens here.
        /// </summary>
        private void checkBox_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!IfCalFloor)
            {
                Close();
            }
        }
    }
}
