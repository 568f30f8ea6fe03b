using System.Collections.ObjectModel;
using System.IO;
using System.Text;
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
            StreamWriter writer = sw ?? new StreamWriter(path, false, Encoding.Default);
            writer.Write(beamStirrStr.Count + "\r\n");
            foreach (BeamStirrStr row in beamStirrStr)
            {
                writer.Write(row.Index + "," + row.MinHight + "," + row.MaxHight + "," + row.MinDia + "\r\n");
            }
            if (sw == null)
            {
                writer.Close();
            }
        }

        /// <summary>
        /// Adds the rows read from sr, or with no stream from the file at path, or with neither
        /// the add-in's defaults.
        /// </summary>
        public void LoadData(ExternalCommandData commandData, string path, StreamReader sr)
        {
            StreamReader reader = sr ?? new StreamReader(path ?? UserHabitTable.DefaultFile(commandData, "梁箍筋配筋倾向表"), Encoding.Default);
            int count = int.Parse(reader.ReadLine());
            for (int n = 0; n < count; n++)
            {
                string[] fields = reader.ReadLine().Split(',');
                beamStirrStr.Add(new BeamStirrStr
                {
                    Index = int.Parse(fields[0]),
                    MinHight = int.Parse(fields[1]),
                    MaxHight = int.Parse(fields[2]),
                    MinDia = int.Parse(fields[3])
                });
            }
            if (sr == null)
            {
                reader.Close();
            }
        }
    }
}
