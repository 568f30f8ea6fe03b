using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using RevitAPI_Pub;

namespace MyClass
{
    /// <summary>
    /// The longitudinal bar preference tables (纵筋配筋倾向表) of a scheme. In the tendency tables
    /// row i is for a required bar area of (i - 1) * 100 mm² at the top (beamUp…, secbeamUp…) and
    /// i * 100 mm² at the bottom (beamDown…, secbeamDown…), and each width cell gives the bars
    /// that take it. Tables 1, 2 and 3 are the clearance cases 两侧均不考虑避让, 一侧需要考虑避让 and
    /// 两侧均需考虑避让.
    /// </summary>
    public class UserHabitTable
    {
        // Seismic beams: top and bottom bars, three cases each (SaveData/LoadData).
        // Non-seismic beams (SecSaveData/SecLoadData), seismic beams with fixed continuous bars, one
        // table per case and bar diameter 14 … 25 (ThirSaveData/ThirLoadData) and the continuous
        // bar choice, one table per case (TopSaveData/TopLoadData).
        public ObservableCollection<BeamStr> beamUpStr1 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr2 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr3 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamDownStr1 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamDownStr2 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamDownStr3 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> secbeamUpStr1 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> secbeamDownStr1 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamTopStr1 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamTopStr2 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamTopStr3 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr1_14 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr1_16 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr1_18 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr1_20 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr1_22 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr1_25 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr2_14 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr2_16 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr2_18 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr2_20 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr2_22 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr2_25 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr3_14 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr3_16 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr3_18 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr3_20 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr3_22 { get; } = new ObservableCollection<BeamStr>();
        public ObservableCollection<BeamStr> beamUpStr3_25 { get; } = new ObservableCollection<BeamStr>();

        // The table shown by BEAM001001sub001_Wpf, set by its radio buttons: boo_Num1, 2, 3 the
        // case, boo_Num4 top (else bottom), boo_Num6 … 11 the diameter 14 … 25.
        public bool boo_Num1 { get; set; } = true;
        public bool boo_Num2 { get; set; }
        public bool boo_Num3 { get; set; }
        public bool boo_Num4 { get; set; } = true;
        public bool boo_Num6 { get; set; } = true;
        public bool boo_Num7 { get; set; }
        public bool boo_Num8 { get; set; }
        public bool boo_Num9 { get; set; }
        public bool boo_Num10 { get; set; }
        public bool boo_Num11 { get; set; }

        /// <summary>The callers pass "_"; the tables start empty.</summary>
        public UserHabitTable(string str)
        {
        }

        // Each pair below writes its tables into the stream sw (a section of a .beamset) or, with
        // no stream, into its own file at path (export); LoadData reads them the same way and
        // adds the rows, and with neither reads the add-in's defaults, Support\<section name>.set.

        public void SaveData(ExternalCommandData commandData, string path, StreamWriter sw)
        {
            Save(path, sw, beamUpStr1, beamUpStr2, beamUpStr3, beamDownStr1, beamDownStr2, beamDownStr3);
        }

        public void LoadData(ExternalCommandData commandData, string path, StreamReader sr)
        {
            Load(commandData, path, sr, "抗震梁纵筋配筋倾向表",
                beamUpStr1, beamUpStr2, beamUpStr3, beamDownStr1, beamDownStr2, beamDownStr3);
        }

        public void SecSaveData(ExternalCommandData commandData, string path, StreamWriter sw)
        {
            Save(path, sw, secbeamUpStr1, secbeamDownStr1);
        }

        public void SecLoadData(ExternalCommandData commandData, string path, StreamReader sr)
        {
            Load(commandData, path, sr, "非抗震梁纵筋配筋倾向表", secbeamUpStr1, secbeamDownStr1);
        }

        public void ThirSaveData(ExternalCommandData commandData, string path, StreamWriter sw)
        {
            Save(path, sw, ThirTables);
        }

        public void ThirLoadData(ExternalCommandData commandData, string path, StreamReader sr)
        {
            Load(commandData, path, sr, "抗震梁定通长筋时纵筋倾向表", ThirTables);
        }

        private ObservableCollection<BeamStr>[] ThirTables
        {
            get
            {
                return new[]
                {
                    beamUpStr1_14, beamUpStr1_16, beamUpStr1_18,
                    beamUpStr1_20, beamUpStr1_22, beamUpStr1_25,
                    beamUpStr2_14, beamUpStr2_16, beamUpStr2_18,
                    beamUpStr2_20, beamUpStr2_22, beamUpStr2_25,
                    beamUpStr3_14, beamUpStr3_16, beamUpStr3_18,
                    beamUpStr3_20, beamUpStr3_22, beamUpStr3_25
                };
            }
        }

        public void TopSaveData(ExternalCommandData commandData, string path, StreamWriter sw)
        {
            Save(path, sw, beamTopStr1, beamTopStr2, beamTopStr3);
        }

        /// <summary>The continuous bar tables have no defaults: the first scheme starts with them empty.</summary>
        public void TopLoadData(ExternalCommandData commandData, string path, StreamReader sr)
        {
            Load(commandData, path, sr, null, beamTopStr1, beamTopStr2, beamTopStr3);
        }

        internal static void Save(string path, StreamWriter sw, params ObservableCollection<BeamStr>[] tables)
        {
            Save(path, sw, writer =>
            {
                foreach (ObservableCollection<BeamStr> table in tables)
                {
                    BeamStr.Write(writer, table);
                }
            });
        }

        /// <summary>Writes into sw or, with no stream, into its own file at path.</summary>
        internal static void Save(string path, StreamWriter sw, Action<StreamWriter> write)
        {
            StreamWriter writer = sw ?? new StreamWriter(path, false, Encoding.Default);
            write(writer);
            if (sw == null)
            {
                writer.Close();
            }
        }

        internal static void Load(ExternalCommandData commandData, string path, StreamReader sr, string defaultName,
            params ObservableCollection<BeamStr>[] tables)
        {
            Load(commandData, path, sr, defaultName, reader =>
            {
                foreach (ObservableCollection<BeamStr> table in tables)
                {
                    BeamStr.Read(reader, table);
                }
            });
        }

        /// <summary>Reads from sr, or with no stream from the file at path, or with neither the add-in's default.</summary>
        internal static void Load(ExternalCommandData commandData, string path, StreamReader sr, string defaultName, Action<StreamReader> read)
        {
            StreamReader reader = sr ?? new StreamReader(path ?? DefaultFile(commandData, defaultName), Encoding.Default);
            read(reader);
            if (sr == null)
            {
                reader.Close();
            }
        }

        /// <summary>Writes a table of whole numbers: a line with the row count, then a row a line, comma-separated.</summary>
        internal static void WriteRows(StreamWriter sw, ICollection<int[]> rows)
        {
            sw.Write(rows.Count + "\r\n");
            foreach (int[] row in rows)
            {
                sw.Write(string.Join(",", row) + "\r\n");
            }
        }

        /// <summary>Reads a table WriteRows wrote, stopping after its last row.</summary>
        internal static List<int[]> ReadRows(StreamReader sr)
        {
            List<int[]> rows = new List<int[]>();
            int count = int.Parse(sr.ReadLine());
            for (int n = 0; n < count; n++)
            {
                rows.Add(sr.ReadLine().Split(',').Select(int.Parse).ToArray());
            }
            return rows;
        }

        /// <summary>The add-in's default for a table: Support\&lt;name&gt;.set in its folder.</summary>
        internal static string DefaultFile(ExternalCommandData commandData, string name)
        {
            return MyFunction.Function.GetBIMIPath(commandData) + "\\Support\\" + name + ".set";
        }
    }
}
