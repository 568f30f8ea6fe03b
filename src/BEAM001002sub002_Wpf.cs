/*
 * Lets the user choose which model one beam plot entry belongs to, from the model list that
 * PLANE001001 loads. The constructor checks the entry whose ModelId matches the plot's current one
 * and binds the list. On closing, the first checked entry's ModelId is written to the plot. If the
 * id changed, the plot's chosen floors are cleared and its floor label is reset to the placeholder
 * text.
 */
using System;
using System.ComponentModel;
using ProjectPub_EB;
using RevitAPI_Pub;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001002sub002_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001002sub002_Wpf : System.Windows.Window
    {
        PLANE001001 plane_001001 = new PLANE001001();
        BEAM001002 beam_001002 = new BEAM001002();
        int Index = -1;
        public BEAM001002sub002_Wpf(Document Doc, ExternalCommandData CommandData, ref BEAM001002 beam001002, int PlotIndex)
        {
            InitializeComponent();
            beam_001002 = beam001002;
            Index = PlotIndex;
            plane_001001.GetRevitModelPath(Doc, CommandData, false);
            plane_001001.LoadModelRelateData();
            #region AllRevitModelRelate 继承赋值 CurrentModelRelate
            
            // ModelId is compared as a string; setting i past the end stops at the first match.
            for (var i = 0; i < plane_001001.ModelRelate.Count; i++)
            {
                if (plane_001001.ModelRelate[i].ModelId.ToString() == beam_001002.PlotFloorList[Index].ModelId)
                {
                    plane_001001.ModelRelate[i].IfChoice = true;
                    i = plane_001001.ModelRelate.Count + 2;
                }
            }

            #endregion

            this.DataContext = plane_001001;
            DataGridFloor.DataContext = plane_001001.ModelRelate;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string modelId = beam_001002.PlotFloorList[Index].ModelId;
            for (int i = 0; i < plane_001001.ModelRelate.Count; i++)
            {
                if (plane_001001.ModelRelate[i].IfChoice)
                {
                    beam_001002.PlotFloorList[Index].ModelId = plane_001001.ModelRelate[i].ModelId.ToString();
                    i = plane_001001.ModelRelate.Count + 2;
                }
            }
            // When the ModelId differs from the one held on opening, the floors chosen for the
            // previous model are dropped.
            if (modelId != beam_001002.PlotFloorList[Index].ModelId)
            {
                beam_001002.PlotFloorList[Index].CalFloorList.Clear();
                beam_001002.PlotFloorList[Index].CalFloor = "点击设置";
            }
        }

        /// <summary>
        /// Clicking a radio button closes the window at once, which runs Window_Closing.
        /// </summary>
        private void radioButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }
    }
}
