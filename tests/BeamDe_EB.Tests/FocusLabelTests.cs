using System;
using System.Collections.Generic;
using System.Linq;
using MyClass;
using ProjectPub_EB;
using RevitAPI_Pub;
using Xunit;

namespace BeamDe_EB.Tests
{
    /// <summary>
    /// 集中标注: the label checks, the beam components built from labels, the relation repair of
    /// BEAM004001_Wpf (BeamFocusEvent) and the highlight of BeamCompNumReleEvent, on the stand-in
    /// model. Labels are 梁集中标注(3mm) annotations in the floor's plan view.
    /// </summary>
    public class FocusLabelTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own model and focus
        /// type, and Dispose runs after it.
        /// </summary>
        readonly TestModel model = new TestModel();
        /// <summary>
        /// Added to the document in the constructor so Label can place instances of it in the
        /// model's view.
        /// </summary>
        readonly FamilySymbol focusType;

        public FocusLabelTests()
        {
            focusType = new FamilySymbol { Name = "梁集中标注(3mm)" };
            model.Doc.Add(focusType);
        }

        public void Dispose()
        {
            model.Dispose();
        }

        /// <summary>A focus label at (x, y) mm whose "关联" lists the beams.</summary>
        AnnotationSymbol Label(double x, double y, string line1, params Element[] beams)
        {
            // With beams B1 and B2 the 关联 value reads "250;250;<B1 UniqueId>;<B2 UniqueId>"; with
            // none it is just "250;250", the form later expected for a label whose beams all left.
            AnnotationSymbol label = (AnnotationSymbol)model.Doc.Create.NewFamilyInstance(model.Pt(x, y, 0), focusType, model.View);
            label.LookupParameter("第一行").Set(line1);
            label.LookupParameter("关联").Set(string.Join(";", new[] { "250", "250" }.Concat(beams.Select(b => b.UniqueId))));
            return label;
        }

        static void Link(Element beam, Element label)
        {
            // Writes the beam's seven comma fields with the label's UniqueId, or "0" for no label,
            // in field 4, which LinkedLabel reads back.
            beam.LookupParameter("关联数据_BIMI").Set("0,0,0,0," + (label == null ? "0" : label.UniqueId) + ",[0],[0]");
        }

        static string Rele(Element label)
        {
            return label.LookupParameter("关联").AsString();
        }

        static string LinkedLabel(Element beam)
        {
            return beam.LookupParameter("关联数据_BIMI").AsString().Split(',')[4];
        }

        Color Colour(Element ele)
        {
            return model.View.GetElementOverrides(ele.Id).ProjectionLineColor;
        }

        static void AssertColour(byte r, byte g, byte b, Color colour)
        {
            // Comparing arrays shows all three channels on a mismatch; a null colour throws
            // NullReferenceException instead.
            Assert.Equal(new[] { r, g, b }, new[] { colour.Red, colour.Green, colour.Blue });
        }

        /// <summary>
        /// Text(3, "KL1(2)") gives element 3 at (3000, 0, 0) with no second line, so texts sit 1000
        /// apart along x.
        /// </summary>
        static CMyBeamText1 Text(int id, string line1, string line2 = null)
        {
            CMyBeamText1 text = new CMyBeamText1();
            text.eleId = new ElementId(id);
            text.strPt = new CMyPoint(id * 1000, 0, 0);
            text.theStr[0] = line1;
            text.theStr[1] = line2;
            return text;
        }

        [Fact]
        public void CheckFocusTextPassesUniqueNumbersAndFailsOnADuplicateOrNoNumber()
        {
            BEAM001001 beam_001001 = new BEAM001001();
            beam_001001.LoadData();
            List<CMyBeamText1> texts = new List<CMyBeamText1>
            {
                Text(1, "KL1(2) 300x600", "A8@100/200(2) 2C25"),
                Text(2, "KL2(1) 300x600", "A8@100/200(2) 2C25"),
                Text(3, "KL1(2)"),
                Text(4, "KL1(2) " + beam_001001.str_Num12),
            };
            // Two-line labels are expected to count as full (1) and one-line ones as short (0).
            Assert.Equal(new[] { 1, 1, 0, 0 }, texts.Select(t => t.IfSimp));
            Assert.True(BeamFunc.CheckFocusText(model.CommandData, model.Doc, beam_001001, null, texts));
            Assert.Equal(4, texts.Count);
            // Only the text carrying str_Num12 is expected to be marked opposite.
            Assert.Equal(new[] { false, false, false, true }, texts.Select(t => t.IfOpposite));

            // a second full label of KL1 is dropped from the list; the check stops at opening the
            // list of the groups (BEAM004002_Wpf), which needs WPF
            texts.Add(Text(5, "KL1(2) 250x500", "A8@200(2) 2C20"));
            AssertOpensTheErrorList(() => BeamFunc.CheckFocusText(model.CommandData, model.Doc, beam_001001, null, texts));
            // The failing check is expected to remove element 5 and keep the rest in their order.
            Assert.Equal(new[] { 1, 2, 3, 4 }, texts.Select(t => t.eleId.IntegerValue));

            List<CMyBeamText1> unnumbered = new List<CMyBeamText1> { Text(6, "300x600", "A8@100/200(2) 2C25") };
            // A label with no beam number is expected to classify as 2 and fail the check.
            Assert.Equal(2, unnumbered[0].IfSimp);
            AssertOpensTheErrorList(() => BeamFunc.CheckFocusText(model.CommandData, model.Doc, beam_001001, null, unnumbered));
        }

        static void AssertOpensTheErrorList(Func<bool> check)
        {
            // Passes only when the check throws FileNotFoundException whose message names
            // PresentationFramework; any other exception, or a plain return, fails the test.
            Assert.Contains("PresentationFramework", Assert.Throws<System.IO.FileNotFoundException>(() => check()).Message);
        }

        /// <summary>The floor read as the label transfer reads it, with spans and supports.</summary>
        CSimProject_Rev Project(ViewPlan view)
        {
            // The floor read is expected at Floor_Rev[1], where SpanOf and the tests look for it.
            CSimProject_Rev project = new CSimProject_Rev(model.CommandData);
            project.GetTheFloorInfo_Rev(view, "");
            project.GetBeamSpanInfo_Rev(model.Doc, -1, true, "", 1, view);
            return project;
        }

        static int SpanOf(CSimProject_Rev project, Element beam)
        {
            // Spans run from 1 to BeamSpanNum_Rev inclusive; 0, an index no span uses, is returned
            // for a beam with no span.
            for (int i = 1; i <= project.Floor_Rev[1].BeamSpanNum_Rev; i++)
            {
                if (project.Floor_Rev[1].BeamSpan_Rev[i].BeamSpanElement.Id == beam.Id)
                {
                    return i;
                }
            }
            return 0;
        }

        [Fact]
        public void FormBeamCompBuildsOneComponentPerLabelWithItsSupports()
        {
            CSimProject_Rev project = Project(model.View);
            project.GetColumnInfo_Rev(model.Doc);
            project.GetWallInfo_Rev(model.Doc);
            // BuildReleBCW runs after the columns and walls are read, so it sees them along with
            // the spans.
            project.BuildReleBCW(false, 30);
            int b1 = SpanOf(project, model.B1), b2 = SpanOf(project, model.B2), b3 = SpanOf(project, model.B3);
            int s = SpanOf(project, model.S), ll = SpanOf(project, model.LL);
            // the spans each label links, as CheckFocusRela leaves them
            List<CMyBeamText1> texts = new List<CMyBeamText1> { Text(1, "KL1(2) 300x600"), Text(2, "L1(1) 250x500"), Text(3, "LL1(1) 200x600") };
            texts[0].BeamSpanIndexs = new List<int> { b1, b2 };
            texts[1].BeamSpanIndexs = new List<int> { s };
            texts[2].BeamSpanIndexs = new List<int> { ll };

            BeamFunc.FormBeamComp(texts, ref project, false);

            CSimFloor_Rev floor = project.Floor_Rev[1];
            Assert.Equal(3, floor.BeamCompNum);
            CSimBeamComp_Rev kl = floor.BeamComp[1];
            Assert.Same(texts[0], kl.BeamText);
            // KL1 over two spans is expected to get three seats, numbered 1 to 3, all of type 1.
            Assert.Equal(new[] { 1, 1, 1 }, kl.BeamSeatList.Select(seat => seat.SeatType));
            Assert.Equal(new[] { 1, 2, 3 }, kl.BeamSeatList.Select(seat => seat.SeatIndex));
            // List index 1 holds the seat numbered 2, the one between b1 and b2.
            Assert.Equal(new[] { b1, b2 }, new[] { kl.BeamSeatList[1].BeamNum_L, kl.BeamSeatList[1].BeamNum_R });
            Assert.False(kl.BeamSeatList[1].LinkLoc_L);
            Assert.True(kl.BeamSeatList[1].LinkLoc_R);
            // The component is expected to run from x = 0 at b1's start to 12000 at b2's end.
            Assert.Equal(new[] { 0.0, 12000.0 }, new[] { kl.StPt.x, kl.EndPt.x });
            Assert.Equal(new[] { 4, 4 }, floor.BeamComp[2].BeamSeatList.Select(seat => seat.SeatType));
            // L1's two seats are expected to be of type 4 and to carry the span indexes b1 and b3
            // as SeatIndex instead of running numbers.
            Assert.Equal(new[] { b1, b3 }, floor.BeamComp[2].BeamSeatList.Select(seat => seat.SeatIndex));
            Assert.Equal(new[] { 2, 2 }, floor.BeamComp[3].BeamSeatList.Select(seat => seat.SeatType));
            // Each span is expected to record the number of the component that took it, 1 for both
            // KL1 spans.
            Assert.Equal(new[] { 1, 1, 2, 3 }, new[] { b1, b2, s, ll }.Select(i => floor.BeamSpan_Rev[i].BeamCompNum));
        }

        [Fact]
        public void TheTransferReadsEachDrawingsLabelsAndMatchesItsSpans()
        {
            // 3F: the same beams as 2F, in its own drawing
            Level level3 = Level.Create(model.Doc, 7200 / 304.8);
            ViewPlan view3 = ViewPlan.Create(model.Doc, new FilteredElementCollector(model.Doc).OfClass(typeof(ViewFamilyType)).FirstElement().Id, level3.Id);
            FamilyInstance b1 = model.Doc.Create.NewFamilyInstance(Line.CreateBound(model.Pt(0, 0, 7200), model.Pt(6000, 0, 7200)), model.BeamType, level3, StructuralType.Beam);
            FamilyInstance b2 = model.Doc.Create.NewFamilyInstance(Line.CreateBound(model.Pt(6000, 0, 7200), model.Pt(12000, 0, 7200)), model.BeamType, level3, StructuralType.Beam);
            FamilySymbol top = new FamilySymbol { Name = "梁原位上部钢筋" }, bottom = new FamilySymbol { Name = "梁原位下部钢筋" };
            FamilySymbol sub = new FamilySymbol { Name = "梁原位分段标注" }, add = new FamilySymbol { Name = "吊筋+附加箍筋" };
            foreach (FamilySymbol symbol in new[] { top, bottom, sub, add })
            {
                model.Doc.Add(symbol);
            }
            Func<FamilySymbol, View, double, double, AnnotationSymbol> place = (symbol, view, x, y) => (AnnotationSymbol)model.Doc.Create.NewFamilyInstance(model.Pt(x, y, 0), symbol, view);
            AnnotationSymbol bars = place(bottom, model.View, 3000, -400), stTop = place(top, model.View, 500, 400);
            AnnotationSymbol midTop = place(top, model.View, 3000, 400), endTop = place(top, model.View, 5500, 400);
            AnnotationSymbol seg = place(sub, model.View, 1000, -600), hang = place(add, model.View, 3000, 0);
            // A top-bar label in 3F's own view, listed by 2F's B1 and linked by 3F's b1, to check
            // that each drawing keeps only its own labels.
            AnnotationSymbol other = place(top, view3, 500, 400);
            stTop.LookupParameter("梁上部钢筋").Set("4C25");
            bars.LookupParameter("文字左对齐").Set(1);
            seg.LookupParameter("分段左侧长").Set(5 / 304.8);
            seg.LookupParameter("分段右侧长").Set(10 / 304.8);
            hang.LookupParameter("吊筋文字偏移Y").Set(0.02);
            // B1's fields in order: bars, midTop, stTop, endTop, "0", the segment labels in
            // brackets split by ';', then the hanger labels in brackets.
            model.B1.LookupParameter("关联数据_BIMI").Set(string.Join(",", bars.UniqueId, midTop.UniqueId, stTop.UniqueId, endTop.UniqueId, "0", "[" + seg.UniqueId + ";" + other.UniqueId + "]", "[" + hang.UniqueId + "]"));
            // 3F's b1 links only the 3F label, in the third field.
            b1.LookupParameter("关联数据_BIMI").Set("0,0," + other.UniqueId + ",0,0,[0],[0]");
            // Only B1 names 2F's view here, and only B1 is expected to report IfCorPj.
            model.B1.LookupParameter("配筋视图_BIMI").Set(model.View.UniqueId);

            CSimProject_Rev source = Project(model.View), target = Project(view3);
            foreach (CSimProject_Rev project in new[] { source, target })
            {
                for (int i = 1; i <= project.Floor_Rev[1].BeamSpanNum_Rev; i++)
                {
                    // Each span's CutLine is set from its own line before the text lines are
                    // computed and the linked labels read back.
                    project.Floor_Rev[1].BeamSpan_Rev[i].CutLine = project.Floor_Rev[1].BeamSpan_Rev[i].GetLine();
                }
                project.CalBeamReinTextLine(project.Floor_Rev[1].View, "");
                project.ReleDataRetrieve(model.Doc, project.Floor_Rev[1].View);
            }

            CSimBeamSpan_Rev span = source.Floor_Rev[1].BeamSpan_Rev[SpanOf(source, model.B1)];
            Assert.True(span.IfCorPj);
            Assert.False(source.Floor_Rev[1].BeamSpan_Rev[SpanOf(source, model.B2)].IfCorPj);
            Assert.Equal(300, span.ReinTextLine.Sty, 6);
            // The first four fields are expected to map in order to beamText1 through beamText4.
            Assert.Equal(new[] { bars.Id, midTop.Id, stTop.Id, endTop.Id }, new[] { span.beamText1, span.beamText2, span.beamText3, span.beamText4 }.Select(t => t.AnSym.Id));
            Assert.Equal("4C25", span.beamText3.theStr[0]);
            // bl2 is expected to be 1, the value set in 文字左对齐.
            Assert.Equal(new[] { 0, 1, 0 }, new[] { span.beamText1.bl1, span.beamText1.bl2, span.beamText1.bl3 });
            Assert.Equal(1500, span.SubStirr_Old.Single().GetLine().GetLineLong(), 6);
            Assert.Equal(0.02, span.AddStirr_Old.Single().Y2);
            CSimBeamSpan_Rev span3 = target.Floor_Rev[1].BeamSpan_Rev[SpanOf(target, b1)];
            // 3F's b1 is expected to pick up only the 3F label, with its first slot empty.
            Assert.Same(other, span3.beamText3.AnSym);
            Assert.Null(span3.beamText1.AnSym);

            // 3F's b1 is expected to match 2F's B1, while 3F's b2 is not.
            Assert.True(MyMath.MathCal.IfTheSame(span3, span));
            Assert.False(MyMath.MathCal.IfTheSame(target.Floor_Rev[1].BeamSpan_Rev[SpanOf(target, b2)], span));

            // a focus label over B1 whose leader (10 mm at 1:100) ends on it
            CMyBeamText1 focus = Text(1, "KL1(2) 300x600");
            focus.strPt = new CMyPoint(3000, 1000, 0);
            focus.dou1 = 1000;
            // At 1:100 the leader covers the 1000 mm from y = 1000 down to B1 at y = 0; at 1:50 it
            // is expected to fall short, and the right point with an angle of 90 is expected to
            // fail too.
            Assert.True(span.IfPtIn(focus.GetFocusPt(100), focus.lineAng));
            Assert.False(span.IfPtIn(focus.GetFocusPt(50), focus.lineAng));
            Assert.False(span.IfPtIn(focus.GetFocusPt(100), 90));
        }

        [Fact]
        public void ChangefocusStrInsertsABeamInChainOrder()
        {
            FamilyInstance b4 = model.Beam(12000, 0, 18000, 0);
            string focusStr = "250;250;" + model.B1.UniqueId + ";" + b4.UniqueId;
            // b4 continues the chain after the gap B2 fills, so B2 is expected between B1 and b4
            // rather than at the end.
            BeamFunc.ChangefocusStr(model.Doc, ref focusStr, model.B2.UniqueId);
            Assert.Equal("250;250;" + model.B1.UniqueId + ";" + model.B2.UniqueId + ";" + b4.UniqueId, focusStr);

            // off the chain: at the nearer end; a beam already listed is not added again
            FamilyInstance b0 = model.Beam(-6000, 0, 0, 0);
            // b0 ends where B1 starts, so it goes in front; B2 is already listed, so the second
            // call leaves the string unchanged.
            BeamFunc.ChangefocusStr(model.Doc, ref focusStr, b0.UniqueId);
            BeamFunc.ChangefocusStr(model.Doc, ref focusStr, model.B2.UniqueId);
            Assert.Equal(string.Join(";", "250", "250", b0.UniqueId, model.B1.UniqueId, model.B2.UniqueId, b4.UniqueId), focusStr);
        }

        /// <summary>Runs an operation of BEAM004001_Wpf's handler on a row, picks answered in order.</summary>
        void Run(BeamFocusEvent handler, int operaType, BeamFocusErrInfo row, params Element[] picks)
        {
            // Picks are queued before Execute; once the queue runs dry the next pick throws
            // OperationCanceledException, the host's Esc, which ends a pick loop.
            foreach (Element pick in picks)
            {
                model.App.ActiveUIDocument.Selection.Answers.Enqueue(pick);
            }
            handler.OperaType = operaType;
            handler.focusErr = row;
            handler.Execute(model.App);
            Assert.Equal(OperaTypeEnum.COperaType_none, handler.OperaType);
        }

        BeamFocusEvent FocusEvent()
        {
            return new BeamFocusEvent("集中标注异常处理", model.CommandData, model.Doc, model.App.MainWindowExtents);
        }

        [Fact]
        public void BeamFocusEventShowsALabelOrABeamWithItsLinksThenRestores()
        {
            AnnotationSymbol label = Label(3000, 800, "KL1(2) 300x600", model.B1, model.B2);
            Link(model.B1, label);
            Link(model.B2, null);
            BeamFocusEvent handler = FocusEvent();

            Run(handler, OperaTypeEnum.COperaType_display, new BeamFocusErrInfo("KL1(2)", "集中标注关联异常", label.Id));
            // The label and B1, which links back to it, are expected in magenta; B2 is on the
            // label's list but links to no label, so it is expected in a second colour.
            AssertColour(255, 0, 255, Colour(label));
            AssertColour(255, 0, 255, Colour(model.B1));
            AssertColour(76, 0, 153, Colour(model.B2));
            // Name and error text are expected joined by a full-width colon.
            Assert.Equal("KL1(2)：集中标注关联异常", handler.textBlockStr.Str1);
            UIView ui = model.App.ActiveUIDocument.GetOpenUIViews().Single(v => v.ViewId == model.View.Id);
            // The expected first zoom corner lies 7150 mm left of the label's x of 3000, converted
            // to feet.
            Assert.Equal((3000 - 7150) / 304.8, ui.ZoomCorners[0].X, 6);

            // a beam linked to no label: the last colours go, the beam alone is shown
            BeamFocusErrInfo beamRow = new BeamFocusErrInfo("梁段1", "未关联任何集中标注", model.B2.Id) { Type = 1 };
            Run(handler, OperaTypeEnum.COperaType_display, beamRow);
            Assert.Null(Colour(label));
            Assert.Null(Colour(model.B1));
            AssertColour(255, 0, 255, Colour(model.B2));
            // For the beam the same 7150 mm offset is measured from x = 9000, the middle of B2
            // from 6000 to 12000.
            Assert.Equal((9000 - 7150) / 304.8, ui.ZoomCorners[0].X, 6);

            // Quit, with no row, is expected to restore the last highlight.
            Run(handler, OperaTypeEnum.COpenType_quit, null);
            Assert.Null(Colour(model.B2));
        }

        [Fact]
        public void BeamFocusEventAddsAndRemovesLinks()
        {
            FamilyInstance b4 = model.Beam(12000, 0, 18000, 0);
            AnnotationSymbol label = Label(3000, 800, "KL1(3) 300x600", model.B1);
            AnnotationSymbol label2 = Label(15000, 800, "KL2(1) 300x600", b4);
            Link(model.B1, label);
            Link(b4, label2);
            BeamFocusEvent handler = FocusEvent();
            BeamFocusErrInfo row = new BeamFocusErrInfo("KL1(3)", "集中标注关联异常", label.Id);

            // 关联(+) on a label: pick beams until Esc; b4 leaves its old label
            Run(handler, OperaTypeEnum.COperaType_select, row, b4, model.B2);
            Assert.Equal(string.Join(";", "250", "250", model.B1.UniqueId, model.B2.UniqueId, b4.UniqueId), Rele(label));
            Assert.Equal("250;250", Rele(label2));
            Assert.Equal(new[] { label.UniqueId, label.UniqueId }, new[] { LinkedLabel(model.B2), LinkedLabel(b4) });
            Assert.Equal("0,0,0,0," + label.UniqueId + ",[0],[0]", model.B2.LookupParameter("关联数据_BIMI").AsString());
            Assert.Equal(model.View.UniqueId, b4.LookupParameter("配筋视图_BIMI").AsString());
            AssertColour(255, 0, 255, Colour(b4));

            // 关联(+) on a beam: Esc leaves it; then pick the label it goes to: that label and its
            // beams are coloured, and the label shown before and its beams are restored
            Run(handler, OperaTypeEnum.COperaType_display, row);
            BeamFocusErrInfo beamRow = new BeamFocusErrInfo("梁段1", "未关联任何集中标注", model.B3.Id) { Type = 1 };
            // No picks: Esc at once is expected to leave B3 unlinked and only change the prompt.
            Run(handler, OperaTypeEnum.COperaType_select, beamRow);
            Assert.Equal("点击【关联(+)】将指定的集中标注与该梁段进行关联", handler.textBlockStr.Str2);
            Run(handler, OperaTypeEnum.COperaType_select, beamRow, label2);
            Assert.Equal("250;250;" + model.B3.UniqueId, Rele(label2));
            Assert.Equal(label2.UniqueId, LinkedLabel(model.B3));
            AssertColour(255, 0, 255, Colour(label2));
            AssertColour(255, 0, 255, Colour(model.B3));
            Assert.Equal(new Color[] { null, null, null, null }, new[] { Colour(label), Colour(model.B1), Colour(model.B2), Colour(b4) });

            // 关联(-) on a label: the picked beams leave it and lose their link
            Run(handler, OperaTypeEnum.COperaType_confirm, row, model.B1, b4);
            Assert.Equal("250;250;" + model.B2.UniqueId, Rele(label));
            Assert.Equal(new[] { "0", "0" }, new[] { LinkedLabel(model.B1), LinkedLabel(b4) });
            Assert.Equal("点击【关联(+)】或【关联(-)】对该集中标注关联的梁段进行增减", handler.textBlockStr.Str2);
            // linked from the beam side to another label, the beam leaves the one it had
            Run(handler, OperaTypeEnum.COperaType_select, beamRow, label);
            Assert.Equal("250;250", Rele(label2));
            Assert.Equal(label.UniqueId, LinkedLabel(model.B3));
        }

        [Fact]
        public void BeamFocusEventFillsTheAddedRowWithAPickedLabelOrDropsIt()
        {
            AnnotationSymbol label = Label(3000, 800, "KL1(2) 300x600", model.B1);
            Link(model.B1, label);
            BeamFocusEvent handler = FocusEvent();
            // The starting prompt, expected back once the add finishes.
            string prompt = handler.textBlockStr.Str2;

            // 添加 appends an empty row, then the pick fills it
            handler.FocusErrs.Add(new BeamFocusErrInfo());
            // With a null row the pick is expected to fill the appended row: type 0, the label's
            // number as name and 用户调整 as the error text.
            Run(handler, OperaTypeEnum.COperaType_add, null, label);
            BeamFocusErrInfo row = handler.FocusErrs.Single();
            Assert.Equal(new object[] { 0, "KL1(2)", "用户调整", label.Id }, new object[] { row.Type, row.Name, row.ErrInfo, row.EleId });
            AssertColour(255, 0, 255, Colour(label));
            AssertColour(255, 0, 255, Colour(model.B1));
            Assert.Equal(prompt, handler.textBlockStr.Str2);

            handler.FocusErrs.Add(new BeamFocusErrInfo());
            // No pick this time: Esc is expected to drop the new empty row, leaving the first.
            Run(handler, OperaTypeEnum.COperaType_add, null);
            Assert.Single(handler.FocusErrs);
        }

        [Fact]
        public void BeamCompNumReleEventHighlightsAGroupThenRestoresIt()
        {
            BeamCompNumReleEvent handler = new BeamCompNumReleEvent("梁编号", model.CommandData, model.Doc);
            // B1 and B3 form the group; B2 stays outside and is expected uncoloured.
            handler.beamComprele.BeamCompIds.Add(model.B1.Id);
            handler.beamComprele.BeamCompIds.Add(model.B3.Id);
            handler.beamComprele.thePts.Add(model.Pt(3000, 0, 0));
            handler.beamComprele.thePts.Add(model.Pt(3000, 5000, 0));

            // OperaType 1 highlights and zooms and 2 restores; Execute is expected to reset it to
            // 0 after each.
            handler.OperaType = 1;
            handler.Execute(model.App);
            AssertColour(255, 0, 255, Colour(model.B1));
            AssertColour(255, 0, 255, Colour(model.B3));
            Assert.Null(Colour(model.B2));
            Assert.Equal(0, handler.OperaType);
            UIView ui = model.App.ActiveUIDocument.GetOpenUIViews().Single(v => v.ViewId == model.View.Id);
            // From the points (3000, 0) and (3000, 5000) mm, the expected corners are 5500 mm left
            // of x = 3000 and 2500 mm above y = 5000, in feet.
            Assert.Equal(-2500 / 304.8, ui.ZoomCorners[0].X, 6);
            Assert.Equal(7500 / 304.8, ui.ZoomCorners[1].Y, 6);

            handler.OperaType = 2;
            handler.Execute(model.App);
            Assert.Null(Colour(model.B1));
            Assert.Null(Colour(model.B3));
        }
    }
}
