/*
 * Lets the user tick bar spacings for one of two stored sets of a BEAM001001 object. Twenty fixed
 * spacings from 80 to 250 are offered for both types; the constructor ticks those already in
 * list_Num2 (type 1) or list_Num5 (type 2) and binds the rows to DataGridSpace. On closing, the
 * ticked rows rebuild that list and its comma-joined text, str_Num7 or str_Num10.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Collections.ObjectModel;

using ProjectPub_EB;

namespace BeamDe_EB
{
    /// <summary>
    /// BEAM001001sub003_Wpf.xaml 的交互逻辑
    /// </summary>
    public partial class BEAM001001sub003_Wpf : Window
    {
        BEAM001001 beam_001001 = new BEAM001001();

        /// <summary>
        /// Any value but 1 or 2 ticks nothing and makes closing write nothing.
        /// </summary>
        int disttype = -1;

        /// <summary>
        /// Grid rows of spacing and tick; the only source closing writes back from.
        /// </summary>
        ObservableCollection<ChoiceDistInfo> DistList = new ObservableCollection<ChoiceDistInfo>();

        public BEAM001001sub003_Wpf(RevitAPI_Pub.Document Doc, RevitAPI_Pub.ExternalCommandData CommandData,
            int DistType, ref ProjectPub_EB.BEAM001001 beam001001)
        {
            // Creates DataGridSpace, bound at the end of the constructor.
            InitializeComponent();

            beam_001001 = beam001001;
            disttype = DistType;

            // The order here is the order of the saved list and text.
            DistList.Add(new ChoiceDistInfo(80));
            DistList.Add(new ChoiceDistInfo(90));
            DistList.Add(new ChoiceDistInfo(100));
            DistList.Add(new ChoiceDistInfo(110));
            DistList.Add(new ChoiceDistInfo(120));
            DistList.Add(new ChoiceDistInfo(125));
            DistList.Add(new ChoiceDistInfo(130));
            DistList.Add(new ChoiceDistInfo(140));
            DistList.Add(new ChoiceDistInfo(150));
            DistList.Add(new ChoiceDistInfo(160));
            DistList.Add(new ChoiceDistInfo(170));
            DistList.Add(new ChoiceDistInfo(175));
            DistList.Add(new ChoiceDistInfo(180));
            DistList.Add(new ChoiceDistInfo(190));
            DistList.Add(new ChoiceDistInfo(200));
            DistList.Add(new ChoiceDistInfo(210));
            DistList.Add(new ChoiceDistInfo(220));
            DistList.Add(new ChoiceDistInfo(230));
            DistList.Add(new ChoiceDistInfo(240));
            DistList.Add(new ChoiceDistInfo(250));

            if (DistType == 1)
            {
                // A stored spacing not among the candidates, such as 95, is not ticked and
                // disappears when closing rebuilds the list.
                for (int i = 0; i < beam_001001.list_Num2.Count; i++)
                {
                    for (int j = 0; j < DistList.Count; j++)
                    {
                        if (DistList[j].TheDist == beam_001001.list_Num2[i])
                        {
                            DistList[j].IfChoice = true;
                        }
                    }
                }


            }
            else if (DistType == 2)
            {
                for (int i = 0; i < beam_001001.list_Num5.Count; i++)
                {
                    for (int j = 0; j < DistList.Count; j++)
                    {
                        if (DistList[j].TheDist == beam_001001.list_Num5[i])
                        {
                            DistList[j].IfChoice = true;
                        }
                    }
                }


            }



            // Bound after ticking so the grid opens with the stored choice.
            DataGridSpace.DataContext = DistList;
        }

        /// <summary>
        /// Every close overwrites the stored set with the current ticks.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (disttype == 1)
            {
                beam_001001.list_Num2.Clear();
                // Null start lets the first value go in without a comma: ticking 150 and 100 gives
                // {100, 150} and "100,150"; ticking none leaves the list empty and the text null.
                beam_001001.str_Num7 = null;

                for (int i = 0; i < DistList.Count; i++)
                {
                    if (DistList[i].IfChoice == true)
                    {
                        beam_001001.list_Num2.Add(DistList[i].TheDist);

                        if (beam_001001.str_Num7 == null)
                        {
                            beam_001001.str_Num7 += DistList[i].TheDist.ToString();
                        }
                        else
                        {
                            beam_001001.str_Num7 += "," + DistList[i].TheDist.ToString();
                        }
                    }
                }


            }
            else if (disttype == 2)
            {
                beam_001001.list_Num5.Clear();
                // Same rebuild, into list_Num5 and str_Num10.
                beam_001001.str_Num10 = null;

                for (int i = 0; i < DistList.Count; i++)
                {
                    if (DistList[i].IfChoice == true)
                    {
                        beam_001001.list_Num5.Add(DistList[i].TheDist);

                        if (beam_001001.str_Num10 == null)
                        {
                            beam_001001.str_Num10 += DistList[i].TheDist.ToString();
                        }
                        else
                        {
                            beam_001001.str_Num10 += "," + DistList[i].TheDist.ToString();
                        }
                    }
                }


            }

        }

        /// <summary>
        /// Takes effect in the stored set only on closing.
        /// </summary>
        private void ButtonSelectAll_Click(object sender, RoutedEventArgs e)
        {

            for (int i = 0; i < DistList.Count; i++)
            {
                DistList[i].IfChoice = true;
            }
        }

        /// <summary>
        /// Clearing all and then closing leaves the chosen list empty.
        /// </summary>
        private void ButtonSelectNon_Click(object sender, RoutedEventArgs e)
        {

            for (int i = 0; i < DistList.Count; i++)
            {
                DistList[i].IfChoice = false;
            }
        }

        private void ButtonConfirm_Click(object sender, RoutedEventArgs e)
        {

            // Saving is left to Window_Closing.
            this.Close();
        }

    }
}
