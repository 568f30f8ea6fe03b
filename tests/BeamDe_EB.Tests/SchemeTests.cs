/*
 * These tests cover the reinforcement-scheme settings: a seismic table exported to CSV and
 * imported again, and the scheme loader ReadBeamSetData. The loader works with the BeamSet folder
 * of .beamset files and a "当前使用的配筋方案.dat" file that holds the name of the scheme in use. The last
 * test covers the parsing of a single bar-text cell into a steel area. Open fills the fields beam
 * and userTable to userTable6, which the assertions then read, so Open must run before them. Each
 * test instance has its own temporary folder, which Dispose deletes.
 */
using System;
using System.IO;
using System.Text;
using MyClass;
using ProjectPub_EB;
using Xunit;

namespace BeamDe_EB.Tests
{
    public class SchemeTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SchemeTests" + Guid.NewGuid().ToString("N"));

        public SchemeTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>sub001's export then import of the seismic tables, starting from the add-in's defaults.</summary>
        [Fact]
        public void ExportedTableImportsBack()
        {
            UserHabitTable table = new UserHabitTable("_");
            // With all-null arguments the table is filled with the add-in's defaults, 61 rows in
            // beamDownStr3.
            table.LoadData(null, null, null);
            Assert.Equal(61, table.beamDownStr3.Count);
            table.beamUpStr2[3].BeamW_350 = "4d25 2/2";
            string file = Path.Combine(folder, "export.csv");
            // A file path as the second argument writes the table to that CSV file.
            table.SaveData(null, file, null);

            UserHabitTable imported = new UserHabitTable("_");
            imported.LoadData(null, file, null);
            string again = Path.Combine(folder, "again.csv");
            imported.SaveData(null, again, null);

            Assert.Equal("4d25 2/2", imported.beamUpStr2[3].BeamW_350);
            // Exporting the imported table again gives the same text, so nothing that the export
            // writes is lost on import.
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(again));
        }

        /// <summary>
        /// These fields are filled by Open and read by the assertions that follow it.
        /// </summary>
        private BEAM001001 beam;
        private UserHabitTable userTable;
        private UserHabitTable2 userTable2;
        private UserHabitTable3 userTable3;
        private UserHabitTable4 userTable4;
        private UserHabitTable5 userTable5;
        private UserHabitTable6 userTable6;

        /// <summary>The scheme window's opening: the names of the schemes, index the one in use.</summary>
        private System.Collections.Generic.List<string> Open(out int index)
        {
            beam = new BEAM001001();
            userTable = new UserHabitTable("_");
            userTable2 = new UserHabitTable2("_");
            userTable3 = new UserHabitTable3();
            userTable4 = new UserHabitTable4();
            userTable5 = new UserHabitTable5();
            userTable6 = new UserHabitTable6();
            // index is passed by ref and is set by the loader to the position of the scheme in use
            // in the returned name list.
            index = 0;
            // The tables are passed in the order 1, 4, 3, 2, 5, 6, the same order that
            // BeamFunc.SaveData takes them in below.
            return BeamFunc.ReadBeamSetData(null, null, folder, ref beam, ref userTable, ref userTable4, ref userTable3, ref userTable2, ref userTable5, ref userTable6, ref index);
        }

        /// <summary>A first run makes BeamSet with 配筋方案1 from the defaults and marks it in use.</summary>
        [Fact]
        public void FirstRunCreatesTheDefaultScheme()
        {
            int index;
            Assert.Equal(new[] { "配筋方案1" }, Open(out index));
            Assert.Equal(0, index);
            Assert.True(File.Exists(Path.Combine(folder, "BeamSet", "配筋方案1.beamset")));
            // The file holds only the scheme name. Here it is read with Encoding.Default, the same
            // encoding the later test uses to write it.
            Assert.Equal("配筋方案1", File.ReadAllText(Path.Combine(folder, "当前使用的配筋方案.dat"), Encoding.Default));
            Assert.Equal(61, userTable.beamDownStr3.Count);
            // 7 is the default value of int_Num2, which the fallback check below also relies on.
            Assert.Equal(7, beam.int_Num2);
        }

        /// <summary>Later runs load the scheme in use, edited and saved, or the first when it is gone.</summary>
        [Fact]
        public void LaterRunsLoadTheSchemeInUse()
        {
            int index;
            Open(out index);
            // The edits touch three different objects, so reloading each of them is checked.
            beam.int_Num2 = 2500;
            userTable.beamUpStr2[3].BeamW_350 = "4d25 2/2";
            userTable6.reinLen_L.Add(new BeamReinLen { ReinDia = 25, TheLen = 500 });
            // The scheme is saved as "方案B" into the BeamSet folder, beside "配筋方案1".
            BeamFunc.SaveData(null, Path.Combine(folder, "BeamSet"), "方案B", beam, userTable, userTable4, userTable3, userTable2, userTable5, userTable6);
            // Writing the name here marks "方案B" as the scheme in use for the next Open.
            File.WriteAllText(Path.Combine(folder, "当前使用的配筋方案.dat"), "方案B", Encoding.Default);

            System.Collections.Generic.List<string> names = Open(out index);
            Assert.Equal(2, names.Count);
            Assert.Equal("方案B", names[index]);
            Assert.Equal(2500, beam.int_Num2);
            Assert.Equal("4d25 2/2", userTable.beamUpStr2[3].BeamW_350);
            Assert.Equal(500, userTable6.reinLen_L[0].TheLen);

            // This name has no file in BeamSet, so the loader falls back to index 0.
            File.WriteAllText(Path.Combine(folder, "当前使用的配筋方案.dat"), "已删除的方案", Encoding.Default);
            names = Open(out index);
            Assert.Equal(0, index);
            // The test does not fix the order of the names, so the expected value depends on which
            // scheme comes first: 2500 if it is "方案B", otherwise the default 7.
            Assert.Equal(names[0] == "方案B" ? 2500 : 7, beam.int_Num2);
        }

        /// <summary>The reading of a cell that sub001's closing check rests on.</summary>
        [Fact]
        public void CellTextGivesBarArea()
        {
            BeamSingleText4 cell = new BeamSingleText4();
            // A single cell is reused for every case: set theText, call AnalyText, then read ifOk
            // and Area.
            Action<string, double> good = (text, area) =>
            {
                cell.theText = text;
                cell.AnalyText();
                Assert.Equal(1, cell.ifOk);
                Assert.Equal(area, cell.Area, 1);
            };
            // Area is the bar cross-section in mm², for example 2 × π × 25² / 4 = 981.7.
            good("2d25", 981.7);
            // Groups joined by "+" add up: 981.7 + 2 × π × 22² / 4 = 981.7 + 760.3 = 1742.0.
            good("2d25+2d22", 1742.0);
            // Six bars in rows of 4 and 2 give 6 × 490.9 = 2945.2, while "6d25 4/3" below, whose
            // rows add up to 7, is rejected.
            good("6d25 4/2", 2945.2);
            good("4d25/2d22", 2723.8);
            // This text is accepted as valid with an area of 0.
            good("!!!!!", 0);

            foreach (string text in new[] { "", null, "2D25", "2d23", "6d25 4/3", "2d25,2d22", "d25", "2d25 2/0" })
            {
                cell.theText = text;
                cell.AnalyText();
                Assert.NotEqual(1, cell.ifOk);
                // Because the cell is reused, a rejected text must set Area back to 0 instead of
                // keeping the value left by the last good case.
                Assert.Equal(0, cell.Area);
            }
        }
    }
}
