using System.Collections.ObjectModel;
using System.IO;
using RevitAPI_Pub;

namespace MyClass
{
    /// <summary>
    /// The preferred longitudinal bar diameter table (纵筋优选直径表): numbered rows (ReinData), one
    /// cell per beam width, "!!!!!" where nothing is preferred.
    /// </summary>
    public class UserHabitTable4
    {
        public ObservableCollection<BeamStr> bestDia { get; } = new ObservableCollection<BeamStr>();

        /// <summary>Writes the table into a .beamset section.</summary>
        public void SaveData(StreamWriter sw)
        {
            BeamStr.Write(sw, bestDia);
        }

        /// <summary>Adds the rows of the table's .beamset section.</summary>
        public void LoadData(StreamReader sr)
        {
            BeamStr.Read(sr, bestDia);
        }

        /// <summary>Adds the add-in's default rows.</summary>
        public void LoadData(ExternalCommandData commandData)
        {
            UserHabitTable.Load(commandData, null, null, "纵筋优选直径表", bestDia);
        }
    }
}
