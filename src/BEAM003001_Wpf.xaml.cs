/*
 * Counts beam labels in the active 2D view and shows them in a data grid. The constructor runs
 * Updata once. Updata reads every element matching the "FocusReinStr_B" filter, takes the first
 * space-separated word of each element's first text, and tallies how often each word occurs into
 * beamNum. The grid's data context is then set to that collection, so it holds one row per
 * distinct word with its count.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Dynamic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using EBCore;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM003001_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM003001_Wpf : Page
    {
        /// <summary>
        /// One grid row: a label word and the number of times it was seen. Both setters raise
        /// PropertyChanged, so changes made after binding, such as the count increment in Updata,
        /// reach the grid.
        /// </summary>
        public class BeamCompNum : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            private string bCompNum = "xxxx";
            public string BCompNum
            {
                get { return bCompNum; }
                set 
                { 
                    bCompNum = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("BCompNum"));
                }
            }
            private int bNum = 0;
            public int BNum
            {
                get { return bNum; }
                set 
                {
                    bNum = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("BNum"));
                }
            }

            /// <summary>
            /// Starts a row with count 1 for a word's first occurrence. The fields are set
            /// directly, so no change notification is raised here.
            /// </summary>
            public BeamCompNum(string str)
            {
                bCompNum = str;
                bNum = 1;
            }

        }

        private EBDB EbDb = null;
        public ObservableCollection<BeamCompNum> beamNum = new ObservableCollection<BeamCompNum>();
        public BEAM003001_Wpf(EBDB ebDb)
        {
            InitializeComponent();
            this.EbDb = ebDb;
            Updata();
            dataGrid.DataContext = beamNum;
        }
        private void dataGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        private void dataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
        }

        /// <summary>
        /// Appends to beamNum instead of clearing it, so words already present have their counts
        /// increased rather than restarted.
        /// </summary>
        private void Updata()
        {
            // Without an active 2D view, beamNum stays empty.
            if (EbDb.ActivView2D == null)
                return;

            List<GuiDB.DbElement> fcRebrs = EbDb.ActivView2D.GView.GetElements(new GuiDB.GuiEleFilter("FocusReinStr_B"));
            List<GuiDB.FocusReinStr_B> fcRebr_Bs = new List<GuiDB.FocusReinStr_B>();
            foreach (GuiDB.DbElement obj in fcRebrs)
            {
                fcRebr_Bs.Add(obj as GuiDB.FocusReinStr_B);
            }
            List<string> strs = new List<string>();
            foreach (GuiDB.FocusReinStr_B fcRebr in fcRebr_Bs)
            {
                // Elements with no text, or whose first text is empty or only spaces, contribute
                // no word.
                if (fcRebr.Texts.Count > 0)
                {
                    string[] strs1 = fcRebr.Texts[0].TextStr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (strs1.Length > 0)
                        strs.Add(strs1[0]);
                }
            }

            // Each word is found by a linear search. For example, the words KL1, KL2, KL1 give
            // rows KL1 with count 2 and KL2 with count 1, in first-seen order.
            foreach (string str in strs)
            {
                bool f = false;
                foreach (BeamCompNum bCompNums in beamNum)
                {
                    if (bCompNums.BCompNum == str)
                    {
                        f = true;
                        bCompNums.BNum++;
                        break;
                    }
                }

                if (!f)
                {
                    beamNum.Add(new BeamCompNum(str));
                }
            }
        }
    }
}
