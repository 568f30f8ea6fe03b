using System.Collections.Generic;
using System.ComponentModel;

namespace ProjectPub_EB
{
    /// <summary>
    /// One beam drawing (出图层) of BEAM001002: the calculation model and floors it is drawn from,
    /// the level its plan sits on, how the beams are split and the drawing's name. The grid binds
    /// every property, so each change is announced.
    /// </summary>
    public class BeamPlotFloorInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private int index;
        /// <summary>Row number shown in the grid.</summary>
        public int Index
        {
            get { return index; }
            set { index = value; OnPropertyChanged("Index"); }
        }

        private string modelId;
        /// <summary>Id of the calculation model (CSimModelRelateInfo.ModelId) as text, or "点击设置".</summary>
        public string ModelId
        {
            get { return modelId; }
            set { modelId = value; OnPropertyChanged("ModelId"); }
        }

        private string baseLev;
        /// <summary>Level of the plan in metres, "3.600m", or "点击设置".</summary>
        public string BaseLev
        {
            get { return baseLev; }
            set { baseLev = value; OnPropertyChanged("BaseLev"); }
        }

        private string calFloor;
        /// <summary>The calculation floors as shown: "1,2,3", "1^5" or "点击设置".</summary>
        public string CalFloor
        {
            get { return calFloor; }
            set { calFloor = value; OnPropertyChanged("CalFloor"); }
        }

        /// <summary>The calculation floors by number, counted from 1.</summary>
        public List<int> CalFloorList { get; } = new List<int>();

        private int plotWay;
        /// <summary>0 all beams, 1 X direction, 2 Y direction, 3 seismic beams, 4 secondary beams.</summary>
        public int PlotWay
        {
            get { return plotWay; }
            set { plotWay = value; OnPropertyChanged("PlotWay"); }
        }

        private string plotName;
        /// <summary>Name of the drawing, also the name of its plan view.</summary>
        public string PlotName
        {
            get { return plotName; }
            set { plotName = value; OnPropertyChanged("PlotName"); }
        }

        private bool ifDraw;
        /// <summary>Whether the drawing is to be drawn.</summary>
        public bool IfDraw
        {
            get { return ifDraw; }
            set { ifDraw = value; OnPropertyChanged("IfDraw"); }
        }
    }
}
