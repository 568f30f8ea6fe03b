using System.ComponentModel;

namespace MyClass
{
    /// <summary>
    /// The two status lines of a modeless window (current operation and prompt). The window's
    /// text blocks bind to Str1 and Str2, so every change is announced.
    /// </summary>
    public class RemindStr : INotifyPropertyChanged
    {
        string str1;
        string str2;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Str1
        {
            get { return str1; }
            set
            {
                str1 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Str1"));
            }
        }
        public string Str2
        {
            get { return str2; }
            set
            {
                str2 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Str2"));
            }
        }
    }
}
