using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace MyClass
{
    /// <summary>The minimum bar count table (梁纵筋最小根数表).</summary>
    public class UserHabitTable5
    {
        public ObservableCollection<BeamMinRein> beamMinNum { get; } = new ObservableCollection<BeamMinRein>();

        /// <summary>Writes the table's .beamset section: the row count, then "BeamWidth,MinNum" a row.</summary>
        public void SaveData(StreamWriter sw)
        {
            UserHabitTable.WriteRows(sw, beamMinNum.Select(row => new[] { row.BeamWidth, row.MinNum }).ToList());
        }

        /// <summary>Adds the rows of the table's .beamset section.</summary>
        public void LoadData(StreamReader sr)
        {
            foreach (int[] fields in UserHabitTable.ReadRows(sr))
            {
                beamMinNum.Add(new BeamMinRein { BeamWidth = fields[0], MinNum = fields[1] });
            }
        }
    }
}
