/*
 * Holds one numbered component record: a type code, an index label, a count, plus the element IDs,
 * points and sort key collected for it. Only the index and the count raise PropertyChanged when
 * assigned, so a bound view refreshes for those two; changes to the public fields and lists stay
 * silent to any binding.
 */
using RevitAPI_Pub;
using System.Collections.Generic;
using System.ComponentModel;

namespace BeamDe_EB
{
    public class BeamCompNumReleInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public int beamCompType = 0;//构件类型
        private string beamCompIndex;//构件序号
        public string BeamCompIndex
        {
            get { return beamCompIndex; }
            set
            {
                beamCompIndex = value;
                // The null check skips the raise when nothing has subscribed; the event fires on
                // every assignment, even when the new value equals the old one.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(BeamCompIndex)));
                }
            }
        }
        private int beamCompNum;//构件数量
        public int BeamCompNum
        {
            get { return beamCompNum; }
            set
            {
                beamCompNum = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(BeamCompNum)));
                }
            }
        }
        //以构件类型（柱、梁、暗梁、构造梁）及编号为索引值，内部含有图元ID，编号相同、名称相同，同一平面的梁。名称不同共图元ID 
        public int theNum = 0;
        /// <summary>
        /// The IDs and the points are separate lists that start empty; nothing in this class keeps
        /// their lengths or order matched.
        /// </summary>
        public List<ElementId> BeamCompIds = new List<ElementId>();
        public List<XYZ> thePts = new List<XYZ>();
        //排序用
        public int SortNum = 0;
    }
}
