using System.Collections.ObjectModel;
using System.IO;

namespace MyClass
{
    /// <summary>The minimum straight anchorage table (梁纵筋最小直锚长度表).</summary>
    public class UserHabitTable6
    {
        public ObservableCollection<BeamReinLen> reinLen_L { get; } = new ObservableCollection<BeamReinLen>();

        /// <summary>Writes the table's .beamset section: the row count, then "ReinDia,TheLen" a row.</summary>
        public void SaveData(StreamWriter sw)
        {
            sw.Write(reinLen_L.Count + "\r\n");
            foreach (BeamReinLen row in reinLen_L)
            {
                sw.Write(row.ReinDia + "," + row.TheLen + "\r\n");
            }
        }

        /// <summary>Adds the rows of the table's .beamset section.</summary>
        public void LoadData(StreamReader sr)
        {
            int count = int.Parse(sr.ReadLine());
            for (int n = 0; n < count; n++)
            {
                string[] fields = sr.ReadLine().Split(',');
                reinLen_L.Add(new BeamReinLen { ReinDia = int.Parse(fields[0]), TheLen = int.Parse(fields[1]) });
            }
        }
    }
}
