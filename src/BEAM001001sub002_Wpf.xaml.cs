/*
 * Lets the user tick bar diameters for one of four stored sets of a BEAM001001 object. The
 * constructor picks a fixed candidate list by DiaType, ticks each candidate already in the
 * matching list and binds the rows to DataGridDiam. The select buttons tick or clear every row,
 * and the confirm button only closes the window. On closing, the matching list is rebuilt from the
 * ticked rows and a comma-joined text is written beside it: type 1 fills list_Num0 and str_Num5, 2
 * list_Num1 and str_Num6, 3 list_Num3 and str_Num8, 4 list_Num4 and str_Num9.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Collections.ObjectModel;

using ProjectPub_EB;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub002_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub002_Wpf : Window
    {
        /// <summary>
        /// Replaced in the constructor by the object passed in; every read and write goes through
        /// it.
        /// </summary>
        BEAM001001 beam_001001 = new BEAM001001();

        /// <summary>
        /// Selects the set written back on closing; a value other than 1 to 4 leaves DiaList empty
        /// and makes closing write nothing.
        /// </summary>
        int diatype = -1;

        /// <summary>
        /// Grid rows of diameter and tick; the only source closing writes back from.
        /// </summary>
        ObservableCollection<ChoiceDiaInfo> DiaList = new ObservableCollection<ChoiceDiaInfo>();

        public BEAM001001sub002_Wpf(RevitAPI_Pub.Document Doc, RevitAPI_Pub.ExternalCommandData CommandData,
            int DiaType, ref ProjectPub_EB.BEAM001001 beam001001)
        {
            // Must run first: it creates DataGridDiam, which the end of the constructor binds.
            InitializeComponent();

            beam_001001 = beam001001;
            diatype = DiaType;

            // Types 1 and 3 offer 12 to 32, types 2 and 4 offer 6 to 20.
            if (DiaType == 1)
            {
                DiaList.Add(new ChoiceDiaInfo(12));
                DiaList.Add(new ChoiceDiaInfo(14));
                DiaList.Add(new ChoiceDiaInfo(16));
                DiaList.Add(new ChoiceDiaInfo(18));
                DiaList.Add(new ChoiceDiaInfo(20));
                DiaList.Add(new ChoiceDiaInfo(22));
                DiaList.Add(new ChoiceDiaInfo(25));
                DiaList.Add(new ChoiceDiaInfo(28));
                DiaList.Add(new ChoiceDiaInfo(32));

                // Each stored value ticks the candidate equal to it; a repeated value ticks it
                // again. A stored value with no candidate, say 30 in list_Num0 = {16, 25, 30}, is
                // not shown and is lost when closing rebuilds the list as {16, 25}.
                for (int i = 0; i < beam_001001.list_Num0.Count; i++)
                {
                    for (int j = 0; j < DiaList.Count; j++)
                    {
                        if (DiaList[j].TheDia == beam_001001.list_Num0[i])
                        {
                            DiaList[j].IfChoice = true;
                        }
                    }
                }


            }
            else if (DiaType == 2)
            {
                DiaList.Add(new ChoiceDiaInfo(6));
                DiaList.Add(new ChoiceDiaInfo(8));
                DiaList.Add(new ChoiceDiaInfo(10));
                DiaList.Add(new ChoiceDiaInfo(12));
                DiaList.Add(new ChoiceDiaInfo(14));
                DiaList.Add(new ChoiceDiaInfo(16));
                DiaList.Add(new ChoiceDiaInfo(18));
                DiaList.Add(new ChoiceDiaInfo(20));

                for (int i = 0; i < beam_001001.list_Num1.Count; i++)
                {
                    for (int j = 0; j < DiaList.Count; j++)
                    {
                        if (DiaList[j].TheDia == beam_001001.list_Num1[i])
                        {
                            DiaList[j].IfChoice = true;
                        }
                    }
                }


            }
            else if (DiaType == 3)
            {
                DiaList.Add(new ChoiceDiaInfo(12));
                DiaList.Add(new ChoiceDiaInfo(14));
                DiaList.Add(new ChoiceDiaInfo(16));
                DiaList.Add(new ChoiceDiaInfo(18));
                DiaList.Add(new ChoiceDiaInfo(20));
                DiaList.Add(new ChoiceDiaInfo(22));
                DiaList.Add(new ChoiceDiaInfo(25));
                DiaList.Add(new ChoiceDiaInfo(28));
                DiaList.Add(new ChoiceDiaInfo(32));

                for (int i = 0; i < beam_001001.list_Num3.Count; i++)
                {
                    for (int j = 0; j < DiaList.Count; j++)
                    {
                        if (DiaList[j].TheDia == beam_001001.list_Num3[i])
                        {
                            DiaList[j].IfChoice = true;
                        }
                    }
                }


            }
            else if (DiaType == 4)
            {
                DiaList.Add(new ChoiceDiaInfo(6));
                DiaList.Add(new ChoiceDiaInfo(8));
                DiaList.Add(new ChoiceDiaInfo(10));
                DiaList.Add(new ChoiceDiaInfo(12));
                DiaList.Add(new ChoiceDiaInfo(14));
                DiaList.Add(new ChoiceDiaInfo(16));
                DiaList.Add(new ChoiceDiaInfo(18));
                DiaList.Add(new ChoiceDiaInfo(20));

                for (int i = 0; i < beam_001001.list_Num4.Count; i++)
                {
                    for (int j = 0; j < DiaList.Count; j++)
                    {
                        if (DiaList[j].TheDia == beam_001001.list_Num4[i])
                        {
                            DiaList[j].IfChoice = true;
                        }
                    }
                }


            }



            // Bound after the ticks are set, so the grid opens with the stored choice.
            DataGridDiam.DataContext = DiaList;
        }

        /// <summary>
        /// Any close ends here and overwrites the stored set with the ticked rows.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (diatype == 1)
            {
                beam_001001.list_Num0.Clear();
                // Null start lets the first value go in without a comma. Rows are taken in
                // candidate order, not click order: ticking 22, 14, 18 gives {14, 18, 22} and
                // "14,18,22". With nothing ticked the list is empty and the text stays null.
                beam_001001.str_Num5 = null;

                for (int i = 0; i < DiaList.Count; i++)
                {
                    if (DiaList[i].IfChoice == true)
                    {
                        beam_001001.list_Num0.Add(DiaList[i].TheDia);

                        if (beam_001001.str_Num5 == null)
                        {
                            // Appending to null yields just the number, e.g. "14".
                            beam_001001.str_Num5 += DiaList[i].TheDia.ToString();
                        }
                        else
                        {
                            beam_001001.str_Num5 += "," + DiaList[i].TheDia.ToString();
                        }
                    }
                }


            }
            else if (diatype == 2)
            {
                beam_001001.list_Num1.Clear();
                // Same rebuild as type 1, into list_Num1 and str_Num6.
                beam_001001.str_Num6 = null;

                for (int i = 0; i < DiaList.Count; i++)
                {
                    if (DiaList[i].IfChoice == true)
                    {
                        beam_001001.list_Num1.Add(DiaList[i].TheDia);

                        if (beam_001001.str_Num6 == null)
                        {
                            beam_001001.str_Num6 += DiaList[i].TheDia.ToString();
                        }
                        else
                        {
                            beam_001001.str_Num6 += "," + DiaList[i].TheDia.ToString();

                        }
                    }
                }


            }
            else if (diatype == 3)
            {
                beam_001001.list_Num3.Clear();
                // Same rebuild, into list_Num3 and str_Num8.
                beam_001001.str_Num8 = null;

                for (int i = 0; i < DiaList.Count; i++)
                {
                    if (DiaList[i].IfChoice == true)
                    {
                        beam_001001.list_Num3.Add(DiaList[i].TheDia);

                        if (beam_001001.str_Num8 == null)
                        {
                            beam_001001.str_Num8 += DiaList[i].TheDia.ToString();
                        }
                        else
                        {
                            beam_001001.str_Num8 += "," + DiaList[i].TheDia.ToString();
                        }
                    }
                }


            }
            else if (diatype == 4)
            {
                beam_001001.list_Num4.Clear();
                // Same rebuild, into list_Num4 and str_Num9.
                beam_001001.str_Num9 = null;

                for (int i = 0; i < DiaList.Count; i++)
                {
                    if (DiaList[i].IfChoice == true)
                    {
                        beam_001001.list_Num4.Add(DiaList[i].TheDia);

                        if (beam_001001.str_Num9 == null)
                        {
                            beam_001001.str_Num9 += DiaList[i].TheDia.ToString();
                        }
                        else
                        {
                            beam_001001.str_Num9 += "," + DiaList[i].TheDia.ToString();
                        }
                    }
                }


            }

        }

        /// <summary>
        /// Ticks every row; the stored set changes only when the window closes.
        /// </summary>
        private void ButtonSelectAll_Click(object sender, RoutedEventArgs e)
        {

            for (int i = 0; i < DiaList.Count; i++)
            {
                DiaList[i].IfChoice = true;
            }
        }

        /// <summary>
        /// Clears every row; closing then leaves the matching list empty and its text null.
        /// </summary>
        private void ButtonSelectNon_Click(object sender, RoutedEventArgs e)
        {

            for (int i = 0; i < DiaList.Count; i++)
            {
                DiaList[i].IfChoice = false;
            }
        }

        private void ButtonConfirm_Click(object sender, RoutedEventArgs e)
        {

            // Saving is left to Window_Closing.
            this.Close();
        }

    }
}
