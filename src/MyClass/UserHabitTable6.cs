using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace MyClass
{
    /// <summary>The minimum straight anchorage table (梁纵筋最小直锚长度表).</summary>
    public class UserHabitTable6
    {
        public ObservableCollection<BeamReinLen> reinLen_L { get; } = new ObservableCollection<BeamReinLen>();

        /// <summary>Writes the table's .beamset section: the row count, then "ReinDia,TheLen" a row.</summary>
        public void SaveData(StreamWriter sw)
        {
            UserHabitTable.WriteRows(sw, reinLen_L.Select(row => new[] { row.ReinDia, row.TheLen }).ToList());
        }

        /// <summary>Adds the rows of the table's .beamset section.</summary>
        public void LoadData(StreamReader sr)
        {
            foreach (int[] fields in UserHabitTable.ReadRows(sr))
            {
                reinLen_L.Add(new BeamReinLen { ReinDia = fields[0], TheLen = fields[1] });
            }
        }
    }
}
