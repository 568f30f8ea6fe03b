/*
 * Tests each operation of BeamSeatCheckEvent against a TestModel that is built for one test and
 * deleted after it. xUnit makes a new instance of the class for every test, so the constructor and
 * Dispose bracket each test. A test sets the handler's inputs (IfShow, SelectedIndex, LevelOff,
 * PartLevelOff) and then calls Run, which queues the picks, sets OperaType and calls Execute.
 * Results are read back through TestModel.Marker, which finds a marker by its 标记 text: the ids of
 * its beams, joined by commas in order. Most tests call ShowAll first, because the merge, break,
 * level, reinforcement and type operations act on markers that showSeats has drawn.
 */
using System;
using System.Linq;
using ProjectPub_EB;
using RevitAPI_Pub;
using Xunit;

namespace BeamDe_EB.Tests
{
    /// <summary>
    /// 梁支座查改: the operations of BeamSeatCheckEvent as BEAM002001_Wpf raises them, on the
    /// stand-in model. Picks are answered from the selection queue.
    /// </summary>
    public class SeatCheckTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own temporary folder and document, and Dispose deletes them.
        /// </summary>
        readonly TestModel model = new TestModel();
        readonly BeamSeatCheckEvent handler;

        public SeatCheckTests()
        {
            // The BEAM001002 passed here is reached later as handler.beam_001002, and the check
            // test fills its PlotFloorList.
            handler = new BeamSeatCheckEvent("梁支座查改", model.CommandData, model.Doc, new BEAM001002());
        }

        public void Dispose()
        {
            model.Dispose();
        }

        /// <summary>
        /// Answers are queued before Execute, so each pick the operation makes takes the next one
        /// in order. When the queue runs dry, the pick ends the way the Esc test expects.
        /// </summary>
        void Run(int operaType, params object[] answers)
        {
            foreach (object answer in answers)
            {
                model.App.ActiveUIDocument.Selection.Answers.Enqueue(answer);
            }
            handler.OperaType = operaType;
            handler.Execute(model.App);
            // The handler must reset OperaType to none after every operation, even when the picks
            // run out.
            Assert.Equal(BeamSeatCheckOperaType.none, handler.OperaType);
        }

        /// <summary>Shows the markers of every type, as 显示支座 with all boxes ticked.</summary>
        void ShowAll()
        {
            // There are eight flags, one for each marker type, and all are set to true.
            handler.IfShow = Enumerable.Repeat(true, 8).ToArray();
            Run(BeamSeatCheckOperaType.showSeats);
        }

        [Fact]
        public void CheckGoesToTheDrawingsViewAndCreatesItWhenMissing()
        {
            // Entry 0 names the view that already exists. Entry 1 names a view the document lacks.
            // Both use base 3.600m, which matches Floor at 3600 mm.
            handler.beam_001002.PlotFloorList.Add(new BeamPlotFloorInfo { PlotName = model.View.Name, BaseLev = "3.600m" });
            handler.beam_001002.PlotFloorList.Add(new BeamPlotFloorInfo { PlotName = "2F梁平法施工图(Y向)", BaseLev = "3.600m" });

            // the beam plan's layer combination (item 6) names the new view's sub-discipline
            System.IO.Directory.CreateDirectory(model.Dir + "/模型[ProData]");
            // The file has seven lines. The seventh, item 6, is split at the tabs, and the test
            // expects its fields joined with no separator as the new view's 子规程: "结构梁平法".
            System.IO.File.WriteAllLines(model.Dir + "/模型[ProData]/PLANE002001.dat", new[] { "", "", "", "", "", "", "结构\t梁\t平法" }, System.Text.Encoding.Default);

            // Index 1 has no view yet, so check must create one on the level at the entry's base
            // level, name it, and make it active.
            handler.SelectedIndex = 1;
            Run(BeamSeatCheckOperaType.check);
            ViewPlan created = model.Doc.ActiveView as ViewPlan;
            Assert.Equal("2F梁平法施工图(Y向)", created.Name);
            Assert.Equal(model.Floor.Id, created.GenLevel.Id);
            Assert.Equal("结构梁平法", created.LookupParameter("子规程").AsString());

            // Index 0 matches the existing view, so check only switches to it, and the view count
            // stays at 2.
            handler.SelectedIndex = 0;
            Run(BeamSeatCheckOperaType.check);
            Assert.Same(model.View, model.Doc.ActiveView);
            Assert.Equal(2, new FilteredElementCollector(model.Doc).OfClass(typeof(ViewPlan)).Count());

            // a base level that no level has: no view is made, the user is told
            handler.beam_001002.PlotFloorList.Add(new BeamPlotFloorInfo { PlotName = "9F梁平法施工图", BaseLev = "30.000m" });
            // Entry 2 has base level 30.000m, which no level in the model has.
            handler.SelectedIndex = 2;
            // the message box is answered by a timer that runs in its modal loop
            bool told = false;
            // A WinForms timer ticks through the thread's message loop, and a modal box keeps
            // pumping that loop. So Tick can run while the box is open. The first open form it
            // finds sets told, stops the timer and is closed. If no form is ever open, told stays
            // false and the assertion fails.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form box in System.Windows.Forms.Application.OpenForms)
                {
                    told = true;
                    timer.Stop();
                    box.Close();
                    return;
                }
            };
            timer.Start();
            Run(BeamSeatCheckOperaType.check);
            Assert.True(told);
            Assert.Equal(2, new FilteredElementCollector(model.Doc).OfClass(typeof(ViewPlan)).Count());
        }

        [Fact]
        public void ShowSeatsDrawsTheTickedSpanTypesOnly()
        {
            // Only flags 0, 3 and 4 are ticked. The test expects five markers: framing beams B1,
            // B2 and B3, cantilever C and LL. The secondary beam S gets none.
            handler.IfShow = new bool[8];
            handler.IfShow[0] = handler.IfShow[3] = handler.IfShow[4] = true;
            Run(BeamSeatCheckOperaType.showSeats);

            Assert.Equal(5, model.Markers().Length);
            Assert.Equal("简洁显示_框架梁", model.Marker(model.B1).Name);
            Assert.Equal("简洁显示_框架梁", model.Marker(model.B3).Name);
            Assert.Equal("简洁显示_悬挑梁", model.Marker(model.C).Name);
            Assert.Equal("简洁显示_连梁", model.Marker(model.LL).Name);
            Assert.Null(model.Marker(model.S));
            FamilyInstance marker = model.Marker(model.B2);
            Assert.Equal(1, marker.LookupParameter("直线梁").AsInteger());
            // The comments field holds one slot for a whole-span level tag, then one slot for each
            // beam. A single-beam span with no tags therefore reads "null,null".
            Assert.Equal("null,null", marker.get_Parameter(BuiltInParameter.RBS_BEAM_TYPE_COMMENTS).AsString());
            // drawn 100 mm past the axis at both ends
            Assert.Equal(6200 / 304.8, marker.LookupParameter("长度1").AsDouble(), 6);
        }

        [Fact]
        public void MergeJoinsTwoMarkersAndTheirBeams()
        {
            ShowAll();
            // a span picked twice stays as it is
            Run(BeamSeatCheckOperaType.mergeSpans, model.Marker(model.B1), model.Marker(model.B1));
            // Picking the same marker twice leaves it as it is.
            Assert.NotNull(model.Marker(model.B1));

            // B2 is picked first, so the merged marker lists B2's id before B1's.
            Run(BeamSeatCheckOperaType.mergeSpans, model.Marker(model.B2), model.Marker(model.B1));

            FamilyInstance merged = model.Marker(model.B2, model.B1);
            Assert.Equal("简洁显示_框架梁", merged.Name);
            // ShowAll drew six markers, one per beam, and the merge leaves five.
            Assert.Equal(5, model.Markers().Length);
            // The merge links the beams through their UniqueIds: B2's start points to B1, and B1's
            // end points to B2.
            Assert.Equal(model.B1.UniqueId, model.B2.LookupParameter("起点连接_BIMI").AsString());
            Assert.Equal(model.B2.UniqueId, model.B1.LookupParameter("终点连接_BIMI").AsString());

            // the joined beams stay one span when the markers are drawn again
            ShowAll();
            // On redraw the span follows the links from its start, so the order becomes B1, B2
            // whatever the pick order was.
            Assert.NotNull(model.Marker(model.B1, model.B2));
            Assert.Equal(5, model.Markers().Length);
        }

        [Fact]
        public void BreakSplitsTheSpanAtThePickedPoint()
        {
            // Both ends of B3 are lowered 200 mm first, so the test can check that each piece
            // keeps the offset after the break.
            model.B3.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END0_ELEVATION).Set(-200 / 304.8);
            model.B3.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END1_ELEVATION).Set(-200 / 304.8);
            ShowAll();
            Run(BeamSeatCheckOperaType.breakSpan, model.Marker(model.B3), model.Pt(2000, 5000));

            // The new piece is found as the beam-type instance whose id is above LL's, since LL
            // was the last beam the model created.
            FamilyInstance rest = new FilteredElementCollector(model.Doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Single(f => f.Symbol == model.BeamType && f.Id.IntegerValue > model.LL.Id.IntegerValue);
            Assert.Equal(2000 / 304.8, ((LocationCurve)model.B3.Location).Curve.GetEndPoint(1).X, 6);
            Assert.Equal(2000 / 304.8, ((LocationCurve)rest.Location).Curve.GetEndPoint(0).X, 6);
            Assert.NotNull(model.Marker(model.B3));
            Assert.NotNull(model.Marker(rest));
            // The break adds one marker to the six, giving seven.
            Assert.Equal(7, model.Markers().Length);
            // both pieces keep the beam's end offsets
            Assert.Equal(-200 / 304.8, model.B3.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END1_ELEVATION).AsDouble(), 6);
            Assert.Equal(-200 / 304.8, rest.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END0_ELEVATION).AsDouble(), 6);

            // B1, B2 and a leg D turning back under B2: a pick on the span's outer end keeps it
            // whole; a pick on D cuts D, though it lies square to B2's middle
            FamilyInstance d = model.Beam(12000, 0, 9000, -3000);
            // The links chain B1 to B2 to D, so ShowAll draws all three as one marker.
            model.B1.LookupParameter("终点连接_BIMI").Set(model.B2.UniqueId);
            model.B2.LookupParameter("终点连接_BIMI").Set(d.UniqueId);
            ShowAll();
            Run(BeamSeatCheckOperaType.breakSpan, model.Marker(model.B1, model.B2, d), model.Pt(0, 0));
            Assert.NotNull(model.Marker(model.B1, model.B2, d));
            // The point (10500,-1500) is the midpoint of D, which runs from (12000,0) to
            // (9000,-3000). B2 must still end at x 12000, and D must now end at the pick.
            Run(BeamSeatCheckOperaType.breakSpan, model.Marker(model.B1, model.B2, d), model.Pt(10500, -1500));
            Assert.Equal(12000 / 304.8, ((LocationCurve)model.B2.Location).Curve.GetEndPoint(1).X, 6);
            Assert.Equal(-1500 / 304.8, ((LocationCurve)d.Location).Curve.GetEndPoint(1).Y, 6);
        }

        [Fact]
        public void LevelOffsetsRaiseTheWholeSpanOrOneBeamAndTagThem()
        {
            // The links chain B1 to B2 to C, so the three beams form one span.
            model.B1.LookupParameter("终点连接_BIMI").Set(model.B2.UniqueId);
            model.B2.LookupParameter("终点连接_BIMI").Set(model.C.UniqueId);
            ShowAll();
            handler.LevelOff = -300;
            // With one pick on the marker, LevelOff goes to every beam of the span and adds a
            // whole-span tag. Slot 0 of the comments field then holds that tag's element id.
            Run(BeamSeatCheckOperaType.allLevelOff, model.Marker(model.B1, model.B2, model.C));

            FamilyInstance marker = model.Marker(model.B1, model.B2, model.C);
            string[] tags = marker.get_Parameter(BuiltInParameter.RBS_BEAM_TYPE_COMMENTS).AsString().Split(',');
            Assert.Equal(new[] { "null", "null", "null" }, tags.Skip(1));
            // The slot text is parsed as an integer element id.
            Element whole = model.Doc.GetElement(new ElementId(Convert.ToInt32(tags[0])));
            Assert.Equal("简洁显示_标高(整体)", whole.Name);
            Assert.Equal(-300 / 304.8, whole.LookupParameter("高差").AsDouble(), 6);
            Assert.Equal(-300 / 304.8, model.B2.get_Parameter(BuiltInParameter.INSTANCE_FREE_HOST_OFFSET_PARAM).AsDouble(), 6);

            handler.PartLevelOff = 150;
            // The second pick, at (9000,0), falls on B2, so only B2's slot (index 2) gets the
            // local tag.
            Run(BeamSeatCheckOperaType.levelOff, marker, model.Pt(9000, 0));

            tags = model.Marker(model.B1, model.B2, model.C).get_Parameter(BuiltInParameter.RBS_BEAM_TYPE_COMMENTS).AsString().Split(',');
            // The partial offset deletes the whole-span tag and resets slot 0 to null. B1 keeps
            // its -300 mm offset.
            Assert.Null(model.Doc.GetElement(whole.Id));
            Assert.Equal("null", tags[0]);
            Element part = model.Doc.GetElement(new ElementId(Convert.ToInt32(tags[2])));
            Assert.Equal("简洁显示_标高(局部)", part.Name);
            Assert.Equal(150 / 304.8, part.LookupParameter("高差").AsDouble(), 6);
            Assert.Equal(-300 / 304.8, model.B1.get_Parameter(BuiltInParameter.INSTANCE_FREE_HOST_OFFSET_PARAM).AsDouble(), 6);
            // C turns off at B2's end: the pick on B2 does not reach it
            Assert.Equal(-300 / 304.8, model.C.get_Parameter(BuiltInParameter.INSTANCE_FREE_HOST_OFFSET_PARAM).AsDouble(), 6);
        }

        [Fact]
        public void ReinforcementOffThenOnKeepsTheMarkersData()
        {
            // B1 and B3 get span types; B2 gets none.
            model.B1.LookupParameter("梁段类型_BIMI").Set("KL");
            model.B3.LookupParameter("梁段类型_BIMI").Set("LLK");
            ShowAll();
            string mark = model.Marker(model.B2).LookupParameter("标记").AsString();
            // Casting to object makes the array a single queued answer, a multi-pick, instead of
            // letting params spread it into three answers.
            Run(BeamSeatCheckOperaType.reinOff, (object)new Element[] { model.Marker(model.B1), model.Marker(model.B2), model.Marker(model.B3) });

            // Turning reinforcement off renames each marker and sets 配筋关闭_BIMI to 1, but the
            // marker keeps its length of 6200 mm.
            Assert.Equal("简洁显示_关闭", model.Marker(model.B1).Name);
            Assert.Equal("简洁显示_关闭", model.Marker(model.B2).Name);
            Assert.Equal(1, model.B2.LookupParameter("配筋关闭_BIMI").AsInteger());
            Assert.Equal(6200 / 304.8, model.Marker(model.B2).LookupParameter("长度1").AsDouble(), 6);

            // Turning it back on renames each marker from 梁段类型_BIMI: KL becomes 框架梁 and LLK
            // becomes 框连梁.
            Run(BeamSeatCheckOperaType.reinOn, (object)new Element[] { model.Marker(model.B1), model.Marker(model.B2), model.Marker(model.B3) });
            Assert.Equal("简洁显示_框架梁", model.Marker(model.B1).Name);
            Assert.Equal("简洁显示_框连梁", model.Marker(model.B3).Name);
            // a span no type was given to keeps its type
            Assert.Equal("简洁显示_关闭", model.Marker(model.B2).Name);
            // The off flag is cleared even on a span whose marker name stays the same.
            Assert.Equal(0, model.B2.LookupParameter("配筋关闭_BIMI").AsInteger());
        }

        [Fact]
        public void SetTypeChangesTheMarkerAndIsKeptWhenShownAgain()
        {
            ShowAll();
            // Setting the type writes L to B3's 梁段类型_BIMI. The next showSeats reads that value, so
            // the change survives a redraw.
            Run(BeamSeatCheckOperaType.changeType_L, model.Marker(model.B3));

            Assert.Equal("简洁显示_次梁", model.Marker(model.B3).Name);
            Assert.Equal("L", model.B3.LookupParameter("梁段类型_BIMI").AsString());
            ShowAll();
            Assert.Equal("简洁显示_次梁", model.Marker(model.B3).Name);
        }

        [Fact]
        public void ClearRemovesMarkersAndTagsOnly()
        {
            ShowAll();
            handler.LevelOff = 100;
            // This adds one whole-span level tag, so clear has a tag to remove as well as markers.
            Run(BeamSeatCheckOperaType.allLevelOff, model.Marker(model.C));
            int before = new FilteredElementCollector(model.Doc).OfClass(typeof(FamilyInstance)).Count();

            Run(BeamSeatCheckOperaType.clearSeats);
            Assert.DoesNotContain(new FilteredElementCollector(model.Doc).OfClass(typeof(FamilyInstance)), e => e.Name.StartsWith("简洁显示_"));
            // Seven instances go: the six markers and the one tag. Beams, columns and other
            // instances stay.
            Assert.Equal(before - 7, new FilteredElementCollector(model.Doc).OfClass(typeof(FamilyInstance)).Count());
        }

        [Fact]
        public void EscEndsThePickAndResetsThePrompts()
        {
            ShowAll();
            // mergeSpans needs two picks but gets one answer. The empty queue ends the pick like
            // Esc.
            Run(BeamSeatCheckOperaType.mergeSpans, model.Marker(model.B1));

            // After the pick ends, the prompts return to their idle text.
            Assert.Equal("等待用户选择需要进行的操作......", handler.textBlockStr.Str1);
            Assert.Equal("", handler.textBlockStr.Str2);
            // All six markers are still there, so nothing was merged.
            Assert.Equal(6, model.Markers().Length);
        }
    }
}
