using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EBCore;
using ProjectPub_EB;

namespace MyDataInterface
{
    /// <summary>
    /// Reads what the add-in needs out of a linked calculation model into the model's [ProData]
    /// folder.
    /// </summary>
    public static class DATAInterface
    {
        /// <summary>The answer BeamFunc.CalTextShow reports as an invalid or expired licence.</summary>
        private const int LicenceInvalid = 10001;

        /// <summary>
        /// Writes the calculation model's floors to floorFile as "N e1 … eN" (elevations in mm, from
        /// the lowest floor up) and returns N. With EbDb the floors are the natural views of its
        /// project; otherwise they are read from the model file the relation names, in its plain
        /// form: one floor a line, its elevation in mm. 0 when the model has no floors or its file
        /// is gone.
        /// </summary>
        public static int GetFloorInfo(CSimModelRelateInfo modelRelate, string floorFile, EBDB EbDb)
        {
            List<double> levels = new List<double>();
            if (EbDb != null)
            {
                foreach (var gView in EbDb.GProject.GNatuViews)
                {
                    levels.Add(gView.GLevel);
                }
            }
            else if (File.Exists(modelRelate.ModelPath))
            {
                StreamReader sr = new StreamReader(modelRelate.ModelPath, Encoding.Default);
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Trim() != "")
                    {
                        levels.Add(Convert.ToDouble(line.Trim()));
                    }
                }
                sr.Close();
            }
            if (levels.Count == 0)
            {
                return 0;
            }
            levels.Sort();

            StreamWriter sw = new StreamWriter(File.Create(floorFile), Encoding.Default);
            sw.Write(levels.Count.ToString() + " " + string.Join(" ", levels));
            sw.Close();
            return levels.Count;
        }

        /// <summary>
        /// The licence check in front of the calculation results (BeamFunc.CalTextShow). No licence
        /// can exist in this build, so the check always refuses with the invalid-licence answer:
        /// there is no key and no way past it.
        /// </summary>
        public static int GetBeamInfo(CSimModelRelateInfo model, string beamFile, string softPath, EBDB EbDb)
        {
            return LicenceInvalid;
        }
    }
}
