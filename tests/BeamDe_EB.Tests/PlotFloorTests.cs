/*
 * These tests check the data behind the beam plot settings against a Document whose file lies in a
 * fresh temporary folder. The constructor creates that folder and the model "塔楼.rvt", and Dispose
 * deletes the folder with everything in it. WriteProData puts files into the model's "塔楼[ProData]"
 * folder, where the PLANE classes look for them after GetRevitModelPath. The tests cover a saved
 * plot-floor list read back into a new object, parsing of the linked-model list, the seventh
 * layer-combination entry, and the floor levels passed to the floor picker, taken either from a
 * model file or from a platform project.
 */
using System;
using System.IO;
using System.Linq;
using EBCore;
using GuiDB;
using MyDataInterface;
using MyFunction;
using ProjectPub_EB;
using RevitAPI_Pub;
using Xunit;

namespace BeamDe_EB.Tests
{
    /// <summary>
    /// The data behind 梁出图设置 (BEAM001002_Wpf and its dialogs), on a model saved in a temporary
    /// folder.
    /// </summary>
    public class PlotFloorTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes. Each test instance therefore gets its
        /// own folder, and tests do not see each other's files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "plotfloor" + Guid.NewGuid().ToString("N"));
        readonly Document doc;
        readonly ExternalCommandData cmd;

        public PlotFloorTests()
        {
            Directory.CreateDirectory(dir);
            // The ProData folder is built from this path. The test at the end joins
            // RevitModelPath, RevitProName and "[ProData]", and that must give the same folder
            // that WriteProData writes to.
            doc = new Document(Path.Combine(dir, "塔楼.rvt"));
            cmd = new ExternalCommandData(new UIApplication(doc));
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>Writes a file of the model's [ProData] folder, as the plane module does.</summary>
        void WriteProData(string name, string text)
        {
            // CreateDirectory does nothing when the folder already exists, so the method can be
            // called more than once.
            Directory.CreateDirectory(Path.Combine(dir, "塔楼[ProData]"));
            File.WriteAllText(Path.Combine(dir, "塔楼[ProData]", name), text);
        }

        [Fact]
        public void SavedDrawingListReadsBackForTheSameModel()
        {
            BEAM001002 saved = new BEAM001002();
            Assert.True(saved.GetRevitModelPath(doc, cmd, true));
            // The text CalFloor "2,3" and the list CalFloorList [2, 3] are set separately, and
            // both are checked after reading back.
            BeamPlotFloorInfo info = new BeamPlotFloorInfo { Index = 1, ModelId = "2", BaseLev = "7.200m", CalFloor = "2,3", PlotWay = 1, PlotName = "A-2,3层梁平法施工图(X向)", IfDraw = true };
            info.CalFloorList.Add(2);
            info.CalFloorList.Add(3);
            saved.PlotFloorList.Add(info);
            // The second row keeps placeholder texts, no calculation floors and a PlotName of six
            // spaces; after reading back, the list is empty and the spaces are kept.
            saved.PlotFloorList.Add(new BeamPlotFloorInfo { Index = 2, ModelId = "点击设置", BaseLev = "点击设置", CalFloor = "点击设置", PlotName = "      " });
            saved.SaveData();

            BEAM001002 read = new BEAM001002();
            Assert.True(read.GetRevitModelPath(doc, cmd, false));
            read.LoadData();

            Assert.Equal(2, read.PlotFloorList.Count);
            BeamPlotFloorInfo row = read.PlotFloorList[0];
            // Index, both floors and PlotWay are compared in a single integer array.
            Assert.Equal(new[] { 1, 2, 3, 1 }, new[] { row.Index, row.CalFloorList[0], row.CalFloorList[1], row.PlotWay });
            Assert.Equal(new[] { "2", "7.200m", "2,3", "A-2,3层梁平法施工图(X向)" }, new[] { row.ModelId, row.BaseLev, row.CalFloor, row.PlotName });
            Assert.True(row.IfDraw);
            Assert.Empty(read.PlotFloorList[1].CalFloorList);
            Assert.Equal("      ", read.PlotFloorList[1].PlotName);
        }

        [Fact]
        public void LinkedModelsLoadAndAreFoundById()
        {
            // Each line holds an id, the model type and the model path, separated by tabs. Every
            // line, including the last, ends in CRLF.
            WriteProData("PLANE001001.dat", "1\tPKPM\tD:\\calc\\a.jws\r\n2\tYJK\tD:\\calc\\b.yjk\r\n");
            PLANE001001 plane = new PLANE001001();
            plane.GetRevitModelPath(doc, cmd, false);
            plane.LoadModelRelateData();

            Assert.Equal(2, plane.ModelRelate.Count);
            Assert.Equal("YJK", plane.GetModelRelate(2).ModelType);
            Assert.Equal("D:\\calc\\b.yjk", plane.GetModelRelate(2).ModelPath);
            // An id that is not in the list gives null instead of throwing.
            Assert.Null(plane.GetModelRelate(3));
        }

        [Fact]
        public void LayerCombinationOfBeamPlansIsItemSix()
        {
            // ChangeView reads item 6 of a list it loads without a model path
            Assert.Null(new PLANE002001().SeedRegulationList[6].SeedRegulation_F);

            // Six empty lines fill items 0 to 5. The seventh line, item 6, splits at its tabs into
            // the front part "A-", the middle "结构" and the back part "-梁".
            WriteProData("PLANE002001.dat", "\r\n\r\n\r\n\r\n\r\n\r\nA-\t结构\t-梁\r\n");
            PLANE002001 plane = new PLANE002001();
            plane.GetRevitModelPath(doc, cmd, false);
            plane.LoadData();
            Assert.Equal("A-", plane.SeedRegulationList[6].SeedRegulation_F);
            Assert.Equal("-梁", plane.SeedRegulationList[6].SeedRegulation_B);
        }

        [Fact]
        public void CalculationFloorsReachTheFloorPicker()
        {
            string model = Path.Combine(dir, "calc.yjk");
            // The model file holds three levels in mm, in the order 3600, -50, 7200.
            File.WriteAllText(model, "3600\r\n-50\r\n7200\r\n");
            WriteProData("PLANE001001.dat", "5\tYJK\t" + model + "\r\n");
            PLANE001001 plane = new PLANE001001();
            plane.GetRevitModelPath(doc, cmd, false);
            plane.LoadModelRelateData();

            // as BEAM001002_Wpf.ChoiceMdelFloorButton_Click and BEAM001002sub001_Wpf do
            string proData = plane.RevitModelPath + "\\" + plane.RevitProName + "[ProData]";
            // GetFloorInfo reports three floors and writes them to mifFloor.dat in the ProData
            // folder.
            Assert.Equal(3, DATAInterface.GetFloorInfo(plane.GetModelRelate(5), proData + "\\mifFloor.dat", null));
            Assert.True(Function.CreatFile(proData));
            // The file reads back as space-separated numbers: the count first, then the levels.
            var t3 = Function.LoadingfloorInfo_Rev(proData + "\\mifFloor.dat").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(3, Convert.ToInt32(t3[0]));
            // The levels come back in ascending order: -50, 3600 and 7200 mm, divided by 1000 and
            // printed to three decimals, give -0.050, 3.600 and 7.200.
            Assert.Equal(new[] { "-0.050", "3.600", "7.200" }, new[] { 1, 2, 3 }.Select(i => (Convert.ToDouble(t3[i]) / 1000).ToString("f3")));

            // on the platform the floors are its project's storeys, whatever the model file holds
            File.Delete(model);
            // With the model file gone and no EBDB, no floors are found and the count is 0.
            Assert.Equal(0, DATAInterface.GetFloorInfo(plane.GetModelRelate(5), proData + "\\mifFloor.dat", null));
            EBDB ebDb = new EBDB { GProject = new GuiProject() };
            ebDb.GProject.GNatuViews.Add(new GuiView { GLevel = 4500 });
            ebDb.GProject.GNatuViews.Add(new GuiView { GLevel = 9000 });
            // With an EBDB, the levels are the GLevel values of the project's GNatuViews, so the
            // file starts with the count 2 followed by 4500 and 9000.
            Assert.Equal(2, DATAInterface.GetFloorInfo(plane.GetModelRelate(5), proData + "\\mifFloor.dat", ebDb));
            Assert.StartsWith("2 4500 9000", Function.LoadingfloorInfo_Rev(proData + "\\mifFloor.dat"));
        }
    }
}
