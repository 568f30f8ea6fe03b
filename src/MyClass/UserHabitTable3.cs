using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using RevitAPI_Pub;

namespace MyClass
{
    /// <summary>The stirrup preference table (梁箍筋配筋倾向表): minimum stirrup diameter by beam height.</summary>
    public class UserHabitTable3
    {
        public ObservableCollection<BeamStirrStr> beamStirrStr { get; } = new ObservableCollection<BeamStirrStr>();

        /// <summary>
        /// Writes the table into sw (a .beamset section) or, with no stream, into its own file at
        /// path: a line with the row count, then "Index,MinHight,MaxHight,MinDia" a row.
        /// </summary>
        public void SaveData(ExternalCommandData commandData, string path, StreamWriter sw)
        {
            UserHabitTable.Save(path, sw, writer => UserHabitTable.WriteRows(writer,
                beamStirrStr.Select(row => new[] { row.Index, row.MinHight, row.MaxHight, row.MinDia }).ToList()));
        }

        /// <summary>
        /// Adds the rows read from sr, or with no stream from the file at path, or with neither
        /// the add-in's defaults.
        /// </summary>
        public void LoadData(ExternalCommandData commandData, string path, StreamReader sr)
        {
            UserHabitTable.Load(commandData, path, sr, "梁箍筋配筋倾向表", reader =>
            {
                foreach (int[] fields in UserHabitTable.ReadRows(reader))
                {
                    beamStirrStr.Add(new BeamStirrStr { Index = fields[0], MinHight = fields[1], MaxHight = fields[2], MinDia = fields[3] });
                }
            });
        }
    }
}
