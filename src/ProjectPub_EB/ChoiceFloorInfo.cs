using System.ComponentModel;

namespace ProjectPub_EB
{
    /// <summary>
    /// A row of the floor picker (BEAM001002sub001_Wpf): a calculation floor or a level. The select
    /// all/none buttons set IfChoice under the grid, so that change is announced.
    /// </summary>
    public class ChoiceFloorInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool ifChoice;
        public bool IfChoice
        {
            get { return ifChoice; }
            set
            {
                ifChoice = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IfChoice"));
            }
        }

        /// <summary>Floor number as text, or the level's label ("基础顶", "第1层").</summary>
        public string FloorIndex { get; set; }
        public double FloorLevel { get; set; }
        public string FloorLevelStr { get; set; }
    }
}
