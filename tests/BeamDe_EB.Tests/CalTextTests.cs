using System;
using System.IO;
using System.Linq;
using MyClass;
using ProjectPub_EB;
using RevitAPI_Pub;
using Xunit;

namespace BeamDe_EB.Tests
{
    public class CalTextTests
    {
        /// <summary>
        /// Wraps the document in a fresh UIApplication with an empty message and element set; any
        /// message the command writes back is dropped.
        /// </summary>
        static Result Run(IExternalCommand command, Document doc)
        {
            string message = "";
            return command.Execute(new ExternalCommandData(new UIApplication(doc)), ref message, new ElementSet());
        }

        /// <summary>
        /// Both views share one level at elevation 0; if the document held no view family type,
        /// FirstElement would give null and .Id would throw.
        /// </summary>
        static ViewPlan[] TwoViews(Document doc)
        {
            Level level = Level.Create(doc, 0);
            ElementId typeId = new FilteredElementCollector(doc).OfClass(typeof(ViewFamilyType)).FirstElement().Id;
            return new[] { ViewPlan.Create(doc, typeId, level.Id), ViewPlan.Create(doc, typeId, level.Id) };
        }

        /// <summary>
        /// The symbol belongs to no Family, so its FamilyName stays null.
        /// </summary>
        static FamilySymbol Symbol(Document doc, string name)
        {
            FamilySymbol symbol = new FamilySymbol { Name = name };
            doc.Add(symbol);
            return symbol;
        }

        [Fact]
        public void ReinforcementAnnotationsAreClearedInOneViewOrInAll()
        {
            Document doc = new Document();
            ViewPlan[] views = TwoViews(doc);
            FamilySymbol focus = Symbol(doc, "梁集中标注(3mm)");
            FamilySymbol stirrup = Symbol(doc, "箍筋配筋文字");
            FamilySymbol other = Symbol(doc, "轴网标注");
            Element focus1 = doc.Create.NewFamilyInstance(XYZ.Zero, focus, views[0]);
            Element stirrup2 = doc.Create.NewFamilyInstance(XYZ.Zero, stirrup, views[1]);
            Element other1 = doc.Create.NewFamilyInstance(XYZ.Zero, other, views[0]);
            // The hinge is placed on the level as a beam instance rather than in a view, so the
            // view-scoped clear must leave it and only the command removes it.
            Element hinge = doc.Create.NewFamilyInstance(new XYZ(1, 1, 0), Symbol(doc, "模型点铰标识"), (Level)doc.GetElement(views[0].LevelId), StructuralType.Beam);

            // Clearing view 0 is expected to take only the focus label there; the stirrup text in
            // view 1 survives until the command runs.
            BeamFunc.ClearBeamSpanPj(doc, views[0]);
            Assert.Null(doc.GetElement(focus1.Id));
            Assert.NotNull(doc.GetElement(stirrup2.Id));
            Assert.NotNull(doc.GetElement(hinge.Id));

            Assert.Equal(Result.Succeeded, Run(new ClearBeamReinCommand(), doc));
            Assert.Null(doc.GetElement(stirrup2.Id));
            Assert.Null(doc.GetElement(hinge.Id));
            Assert.NotNull(doc.GetElement(other1.Id));
        }

        [Fact]
        public void ModuleTagsAreClearedInOneViewOrInAll()
        {
            Document doc = new Document();
            ViewPlan[] views = TwoViews(doc);
            Func<View, string, RevisionCloud> cloud = (view, text) =>
            {
                RevisionCloud c = RevisionCloud.Create(doc, view, new Curve[0]);
                // A null text leaves TAG_TEXT unset, giving the blank cloud that both clears are
                // expected to keep.
                if (text != null) c.get_Parameter(BuiltInParameter.TAG_TEXT).Set(text);
                return c;
            };
            RevisionCloud tag1 = cloud(views[0], "梁模块标记:支座");
            RevisionCloud tag2 = cloud(views[1], "梁模块标记:支座");
            RevisionCloud other = cloud(views[0], "图纸修改");
            RevisionCloud blank = cloud(views[1], null);

            BeamFunc.clearBeamTag(doc, views[0]);
            Assert.Null(doc.GetElement(tag1.Id));
            Assert.NotNull(doc.GetElement(tag2.Id));

            // The command reaches the tag left in view 1 but keeps the unrelated and blank clouds.
            Assert.Equal(Result.Succeeded, Run(new ClearBeamTagCommand(), doc));
            Assert.Null(doc.GetElement(tag2.Id));
            Assert.NotNull(doc.GetElement(other.Id));
            Assert.NotNull(doc.GetElement(blank.Id));
        }

        /// <summary>
        /// What CalTextShow does behind the licence check, for one floor: the results file is
        /// loaded and each beam's text made.
        /// </summary>
        [Fact]
        public void BeamResultsGiveTheTextLines()
        {
            // A unique folder name keeps repeated or parallel runs from sharing the file.
            string dir = Path.Combine(Path.GetTempPath(), "CalText" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string path = dir + "\\ID1.beam";
                File.WriteAllLines(path, new[]
                {
                    "3",
                    "2 0 6000 0 0 0 1 12.3 10 8 6 6 6 8 9 10 4 9 5 6 7 6 5 8 3 100 45 120 25",
                    "1 0 0 6000 0 0 0 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 50 50 0 0",
                    "2 6000 0 0 0 0 0 2 2 2 2 2 2 2 2 2 2 2 2 2 2 2 2 2 2 60 60 0 0",
                });
                CSimProject_Rev project = new CSimProject_Rev();
                CSimModelRelateInfo pkpm = new CSimModelRelateInfo { ModelId = 1, ModelType = "PKPM" };
                project.LoadingBeamInfo_Rev(path, pkpm, "", 0, 1, 1);

                // The expected counts put one beam on floor 1, two on floor 2 and none on floor 3,
                // with entry 0 unused, so floors are indexed from 1.
                Assert.Equal(new[] { 0, 1, 2, 0 }, project.Floor.Select(f => f.BeamNum).ToArray());
                CMyBeamCalText text = new CMyBeamCalText(pkpm, project.Floor[2].Beam[1]);
                text.GetStr(0, 1, "PKPM");
                Assert.Equal(new[] { "G1.0-0.5", "13-6-10", "9-8-3", "VT1.2-0.3" }, new[] { text.StiStr, text.TopStr, text.BotStr, text.NStr });
                Assert.Equal(90, text.strAng, 6);
                Assert.Equal(3000, text.GetMidPt().y, 6);

                // The same beam read with the other model type and a first argument of 1 is
                // expected to give a shorter stirrup string and other bottom bars.
                text = new CMyBeamCalText(new CSimModelRelateInfo { ModelType = "YJK" }, project.Floor[2].Beam[1]);
                text.GetStr(1, 1, "YJK");
                Assert.Equal(new[] { "G1.0", "4-9-3" }, new[] { text.StiStr, text.BotStr });

                text = new CMyBeamCalText(pkpm, project.Floor[2].Beam[2]);
                text.GetStr(0, 1, "PKPM");
                // The second beam of floor 2 is expected at angle 0 and with no N line.
                Assert.Equal(0, text.strAng, 6);
                Assert.Equal("", text.NStr);
            }
            finally
            {
                // The folder is removed even when an assertion fails.
                Directory.Delete(dir, true);
            }
        }
    }
}
