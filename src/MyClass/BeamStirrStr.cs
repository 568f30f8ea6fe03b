using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MyClass
{
    /// <summary>
    /// One row of the stirrup table: the beam heights MinHight … MaxHight (mm, both ends
    /// included) take stirrups of at least MinDia. Index is the row's number from 1.
    /// </summary>
    public class BeamStirrStr : INotifyPropertyChanged
    {
        private int index;
        private int minHight;
        private int maxHight;
        private int minDia;

        public event PropertyChangedEventHandler PropertyChanged;

        public int Index
        {
            get { return index; }
            set { index = value; OnPropertyChanged(); }
        }

        public int MinHight
        {
            get { return minHight; }
            set { minHight = value; OnPropertyChanged(); }
        }

        public int MaxHight
        {
            get { return maxHight; }
            set { maxHight = value; OnPropertyChanged(); }
        }

        public int MinDia
        {
            get { return minDia; }
            set { minDia = value; OnPropertyChanged(); }
        }

        private void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
