using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;

namespace ProjectPub_EB
{
    /// <summary>
    /// The beam drawings of a model (梁出图设置), kept in &lt;ProData&gt;\BEAM001002.dat: one drawing a
    /// line, its fields separated by tabs in the order Index, ModelId, BaseLev, CalFloor,
    /// CalFloorList (numbers joined by ","), PlotWay, PlotName, IfDraw.
    /// </summary>
    public class BEAM001002 : ProjectData
    {
        public ObservableCollection<BeamPlotFloorInfo> PlotFloorList { get; } = new ObservableCollection<BeamPlotFloorInfo>();

        private string DataFile { get { return ProDataPath + "\\BEAM001002.dat"; } }

        /// <summary>Reads the saved drawings; with no file the list stays empty.</summary>
        public void LoadData()
        {
            PlotFloorList.Clear();
            if (!File.Exists(DataFile))
            {
                return;
            }
            StreamReader sr = new StreamReader(DataFile, Encoding.Default);
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                string[] t = line.Split('\t');
                if (t.Length < 8)
                {
                    continue;
                }
                BeamPlotFloorInfo info = new BeamPlotFloorInfo();
                info.Index = Convert.ToInt32(t[0]);
                info.ModelId = t[1];
                info.BaseLev = t[2];
                info.CalFloor = t[3];
                foreach (string floor in t[4].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    info.CalFloorList.Add(Convert.ToInt32(floor));
                }
                info.PlotWay = Convert.ToInt32(t[5]);
                info.PlotName = t[6];
                info.IfDraw = Convert.ToBoolean(t[7]);
                PlotFloorList.Add(info);
            }
            sr.Close();
        }

        /// <summary>Writes the drawings; a model never saved has no place for them.</summary>
        public void SaveData()
        {
            if (RevitModelPath == null)
            {
                return;
            }
            Directory.CreateDirectory(ProDataPath);
            StreamWriter sw = new StreamWriter(File.Create(DataFile), Encoding.Default);
            foreach (BeamPlotFloorInfo info in PlotFloorList)
            {
                sw.Write(string.Join("\t", info.Index.ToString(), info.ModelId, info.BaseLev, info.CalFloor,
                    string.Join(",", info.CalFloorList), info.PlotWay.ToString(), info.PlotName, info.IfDraw.ToString()) + "\r\n");
            }
            sw.Close();
        }
    }
}
