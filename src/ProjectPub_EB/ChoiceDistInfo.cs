/*
 * Holds one bar spacing offered in a selectable list, together with a flag for whether it is
 * chosen, so that bound controls can follow changes to the flag.
 */
using System.ComponentModel;

namespace ProjectPub_EB
{
    /// <summary>A bar spacing offered in a list, and whether it is chosen.</summary>
    public class ChoiceDistInfo : INotifyPropertyChanged
    {
        private bool ifChoice;

        public event PropertyChangedEventHandler PropertyChanged;

        public ChoiceDistInfo(int theDist)
        {
            TheDist = theDist;
        }

        public int TheDist { get; private set; }

        public bool IfChoice
        {
            get { return ifChoice; }
            set
            {
                ifChoice = value;
                // Raised on every set, even when the value does not change.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IfChoice)));
            }
        }
    }
}
