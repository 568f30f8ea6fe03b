using System.Collections.ObjectModel;
using System.IO;
using RevitAPI_Pub;

namespace MyClass
{
    /// <summary>
    /// The waist bar preference table (梁腰筋配筋倾向表): a row per beam web height (ReinData, mm),
    /// and each width cell gives the waist bars of both sides (G for construction, N for torsion,
    /// e.g. "G4d12").
    /// </summary>
    public class UserHabitTable2
    {
        public ObservableCollection<BeamStr> beamStr { get; } = new ObservableCollection<BeamStr>();

        /// <summary>The callers pass "_"; the table starts empty.</summary>
        public UserHabitTable2(string str)
        {
        }

        /// <summary>Writes the table into sw (a .beamset section) or, with no stream, into its own file at path.</summary>
        public void SaveData(ExternalCommandData commandData, string path, StreamWriter sw)
        {
            UserHabitTable.Save(path, sw, beamStr);
        }

        /// <summary>
        /// Adds the rows read from sr, or with no stream from the file at path, or with neither
        /// the add-in's defaults.
        /// </summary>
        public void LoadData(ExternalCommandData commandData, string path, StreamReader sr)
        {
            UserHabitTable.Load(commandData, path, sr, "梁腰筋配筋倾向表", beamStr);
        }
    }
}
