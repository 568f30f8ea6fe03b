using System.Collections.ObjectModel;
using System.IO;

namespace MyClass
{
    /// <summary>The minimum bar count table (梁纵筋最小根数表).</summary>
    public class UserHabitTable5
    {
        public ObservableCollection<BeamMinRein> beamMinNum { get; } = new ObservableCollection<BeamMinRein>();

        /// <summary>Writes the table's .beamset section: the row count, then "BeamWidth,MinNum" a row.</summary>
        public void SaveData(StreamWriter sw)
        {
            sw.Write(beamMinNum.Count + "\r\n");
            foreach (BeamMinRein row in beamMinNum)
            {
                sw.Write(row.BeamWidth + "," + row.MinNum + "\r\n");
            }
        }

        /// <summary>Adds the rows of the table's .beamset section.</summary>
        public void LoadData(StreamReader sr)
        {
            int count = int.Parse(sr.ReadLine());
            for (int n = 0; n < count; n++)
            {
                string[] fields = sr.ReadLine().Split(',');
                beamMinNum.Add(new BeamMinRein { BeamWidth = int.Parse(fields[0]), MinNum = int.Parse(fields[1]) });
            }
        }
    }
}
