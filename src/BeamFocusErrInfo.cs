/*
 * Describes one component with a faulty beam number: its name, an error message and the element it
 * refers to. Name and ErrInfo notify subscribers on each assignment, so a bound list shows edits
 * at once, while Type and EleId are plain fields whose changes no binding sees.
 */
using RevitAPI_Pub;
using System.ComponentModel;

namespace BeamDe_EB
{
    /// <summary>
    /// 按钮类型9，未规范梁编号图元ID集合
    /// </summary>
    public class BeamFocusErrInfo:INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public BeamFocusErrInfo() { }
        /// <summary>
        /// Assigning through the properties raises PropertyChanged, but inside the constructor no
        /// handler can be attached yet, so nothing is notified.
        /// </summary>
        public BeamFocusErrInfo(string name,string Err,ElementId Id) 
        {
            Name = name;
            ErrInfo = Err;
            EleId = Id;
        }
        public int Type = 0;//构件类型
        /// <summary>
        /// The parameterless constructor leaves these placeholder texts in Name and ErrInfo until
        /// they are set.
        /// </summary>
        private string name = "xxx";//构件名
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(Name)));
                }
            }
        }
        private string errInfo = "xxxxxx";//构件错误信息
        public string ErrInfo
        {
            get { return errInfo; }
            set
            {
                errInfo = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(ErrInfo)));
                }
            }
        }
        /// <summary>
        /// Remains null when the parameterless constructor is used.
        /// </summary>
        public ElementId EleId = null;//构件图元ID
    }
}
