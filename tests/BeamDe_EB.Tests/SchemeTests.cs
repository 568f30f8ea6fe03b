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
        // The section headers BeamFunc.SaveData writes into a .beamset.
        private static readonly string[] Headers = { "抗震梁纵筋配筋倾向表", "非抗震梁纵筋配筋倾向表", "抗震梁定通长筋时纵筋倾向表", "通长筋选用倾向表倾向表", "梁箍筋配筋倾向表", "梁腰筋配筋倾向表", "纵筋优选直径表", "梁纵筋最小根数表", "梁纵筋最小直锚长度表", "梁配筋综合参数" };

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
            table.LoadData(null, null, null);
            Assert.Equal(61, table.beamDownStr3.Count);
            table.beamUpStr2[3].BeamW_350 = "4d25 2/2";
            string file = Path.Combine(folder, "export.csv");
            table.SaveData(null, file, null);

            UserHabitTable imported = new UserHabitTable("_");
            imported.LoadData(null, file, null);
            string again = Path.Combine(folder, "again.csv");
            imported.SaveData(null, again, null);

            Assert.Equal("4d25 2/2", imported.beamUpStr2[3].BeamW_350);
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(again));
        }

        /// <summary>The ten .beamset sections written onto one stream read back, each stopping at its own end.</summary>
        [Fact]
        public void SchemeSectionsReadBackFromOneStream()
        {
            UserHabitTable userTable = new UserHabitTable("_");
            UserHabitTable2 userTable2 = new UserHabitTable2("_");
            UserHabitTable3 userTable3 = new UserHabitTable3();
            UserHabitTable4 userTable4 = new UserHabitTable4();
            UserHabitTable5 userTable5 = new UserHabitTable5();
            UserHabitTable6 userTable6 = new UserHabitTable6();
            BEAM001001 beam = new BEAM001001();
            userTable.LoadData(null, null, null);
            userTable.SecLoadData(null, null, null);
            userTable.ThirLoadData(null, null, null);
            userTable.beamTopStr2.Add(new BeamStr { ReinData = 0, BeamW_200 = "2d20" });
            userTable2.LoadData(null, null, null);
            userTable3.LoadData(null, null, null);
            userTable4.LoadData((RevitAPI_Pub.ExternalCommandData)null);
            userTable5.beamMinNum.Add(new BeamMinRein { BeamWidth = 150, MinNum = 2 });
            userTable6.reinLen_L.Add(new BeamReinLen { ReinDia = 25, TheLen = 500 });
            beam.LoadData();
            beam.str_Num12 = "反";
            string text = Write(userTable, userTable2, userTable3, userTable4, userTable5, userTable6, beam);

            UserHabitTable t = new UserHabitTable("_");
            UserHabitTable2 t2 = new UserHabitTable2("_");
            UserHabitTable3 t3 = new UserHabitTable3();
            UserHabitTable4 t4 = new UserHabitTable4();
            UserHabitTable5 t5 = new UserHabitTable5();
            UserHabitTable6 t6 = new UserHabitTable6();
            BEAM001001 b = new BEAM001001();
            using (StreamReader sr = new StreamReader(new MemoryStream(Encoding.Default.GetBytes(text)), Encoding.Default))
            {
                Assert.Equal(Headers[0], sr.ReadLine());
                t.LoadData(null, "x.beamset", sr);
                Assert.Equal(Headers[1], sr.ReadLine());
                t.SecLoadData(null, "x.beamset", sr);
                Assert.Equal(Headers[2], sr.ReadLine());
                t.ThirLoadData(null, "x.beamset", sr);
                Assert.Equal(Headers[3], sr.ReadLine());
                t.TopLoadData(null, "x.beamset", sr);
                Assert.Equal(Headers[4], sr.ReadLine());
                t3.LoadData(null, "x.beamset", sr);
                Assert.Equal(Headers[5], sr.ReadLine());
                t2.LoadData(null, "x.beamset", sr);
                Assert.Equal(Headers[6], sr.ReadLine());
                t4.LoadData(sr);
                Assert.Equal(Headers[7], sr.ReadLine());
                t5.LoadData(sr);
                Assert.Equal(Headers[8], sr.ReadLine());
                t6.LoadData(sr);
                Assert.Equal(Headers[9], sr.ReadLine());
                b.LoadData("x.beamset", sr);
                Assert.Null(sr.ReadLine());
            }

            Assert.Equal(text, Write(t, t2, t3, t4, t5, t6, b));
            Assert.Equal("2d20", t.beamTopStr2[0].BeamW_200);
            Assert.Equal(new[] { 12, 14, 16, 18, 20, 22, 25, 28, 32 }, b.list_Num0);
            Assert.Equal("反", b.str_Num12);
            Assert.Equal(-5, b.int_Num10);
        }

        private static string Write(UserHabitTable userTable, UserHabitTable2 userTable2, UserHabitTable3 userTable3,
            UserHabitTable4 userTable4, UserHabitTable5 userTable5, UserHabitTable6 userTable6, BEAM001001 beam)
        {
            MemoryStream stream = new MemoryStream();
            using (StreamWriter sw = new StreamWriter(stream, Encoding.Default))
            {
                sw.Write(Headers[0] + "\r\n");
                userTable.SaveData(null, "x.beamset", sw);
                sw.Write(Headers[1] + "\r\n");
                userTable.SecSaveData(null, "x.beamset", sw);
                sw.Write(Headers[2] + "\r\n");
                userTable.ThirSaveData(null, "x.beamset", sw);
                sw.Write(Headers[3] + "\r\n");
                userTable.TopSaveData(null, "x.beamset", sw);
                sw.Write(Headers[4] + "\r\n");
                userTable3.SaveData(null, "x.beamset", sw);
                sw.Write(Headers[5] + "\r\n");
                userTable2.SaveData(null, "x.beamset", sw);
                sw.Write(Headers[6] + "\r\n");
                userTable4.SaveData(sw);
                sw.Write(Headers[7] + "\r\n");
                userTable5.SaveData(sw);
                sw.Write(Headers[8] + "\r\n");
                userTable6.SaveData(sw);
                sw.Write(Headers[9] + "\r\n");
                beam.SaveData("x.beamset", sw);
            }
            return Encoding.Default.GetString(stream.ToArray());
        }

        /// <summary>The reading of a cell that sub001's closing check rests on.</summary>
        [Fact]
        public void CellTextGivesBarArea()
        {
            BeamSingleText4 cell = new BeamSingleText4();
            Action<string, double> good = (text, area) =>
            {
                cell.theText = text;
                cell.AnalyText();
                Assert.Equal(1, cell.ifOk);
                Assert.Equal(area, cell.Area, 1);
            };
            good("2d25", 981.7);
            good("2d25+2d22", 1742.0);
            good("6d25 4/2", 2945.2);
            good("4d25/2d22", 2723.8);
            good("!!!!!", 0);

            foreach (string text in new[] { "", null, "2D25", "2d23", "6d25 4/3", "2d25,2d22", "d25", "2d25 2/0" })
            {
                cell.theText = text;
                cell.AnalyText();
                Assert.NotEqual(1, cell.ifOk);
                Assert.Equal(0, cell.Area);
            }
        }
    }
}
