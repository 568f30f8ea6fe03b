using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ProjectPub_EB
{
    /// <summary>
    /// The plane module's layer combinations (平面图层组合), one a kind of plan; item 6 is the beam
    /// plan's. The plane module writes them to &lt;ProData&gt;\PLANE002001.dat: one combination a
    /// line, "SeedRegulation_F, SeedRegulation, SeedRegulation_B" separated by tabs, in item order.
    /// </summary>
    public class PLANE002001 : ProjectData
    {
        /// <summary>The items this module reads exist even when nothing is saved (empty parts).</summary>
        private const int SeedRegulationCount = 7;

        public List<SeedRegulationInfo> SeedRegulationList { get; } = new List<SeedRegulationInfo>();

        public PLANE002001()
        {
            for (int i = 0; i < SeedRegulationCount; i++)
            {
                SeedRegulationList.Add(new SeedRegulationInfo());
            }
        }

        /// <summary>Reads the saved combinations over the empty ones; with no file they stay empty.</summary>
        public void LoadData()
        {
            string dataFile = ProDataPath + "\\PLANE002001.dat";
            if (RevitModelPath == null || !File.Exists(dataFile))
            {
                return;
            }
            StreamReader sr = new StreamReader(dataFile, Encoding.Default);
            string line;
            for (int i = 0; (line = sr.ReadLine()) != null; i++)
            {
                if (i == SeedRegulationList.Count)
                {
                    SeedRegulationList.Add(new SeedRegulationInfo());
                }
                string[] t = line.Split('\t');
                SeedRegulationList[i].SeedRegulation_F = t[0];
                SeedRegulationList[i].SeedRegulation = t.Length > 1 ? t[1] : null;
                SeedRegulationList[i].SeedRegulation_B = t.Length > 2 ? t[2] : null;
            }
            sr.Close();
        }
    }
}
