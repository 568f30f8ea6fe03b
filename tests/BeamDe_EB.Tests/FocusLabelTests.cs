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
        readonly TestModel model = new TestModel();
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
            AnnotationSymbol label = (AnnotationSymbol)model.Doc.Create.NewFamilyInstance(model.Pt(x, y, 0), focusType, model.View);
            label.LookupParameter("第一行").Set(line1);
            label.LookupParameter("关联").Set(string.Join(";", new[] { "250", "250" }.Concat(beams.Select(b => b.UniqueId))));
            return label;
        }

        static void Link(Element beam, Element label)
        {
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
            Assert.Equal(new[] { r, g, b }, new[] { colour.Red, colour.Green, colour.Blue });
        }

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
            Assert.Equal(new[] { 1, 1, 0, 0 }, texts.Select(t => t.IfSimp));
            Assert.True(BeamFunc.CheckFocusText(model.CommandData, model.Doc, beam_001001, null, texts));
            Assert.Equal(4, texts.Count);
            Assert.Equal(new[] { false, false, false, true }, texts.Select(t => t.IfOpposite));

            // a second full label of KL1 is dropped from the list
            texts.Add(Text(5, "KL1(2) 250x500", "A8@200(2) 2C20"));
            Assert.False(BeamFunc.CheckFocusText(model.CommandData, model.Doc, beam_001001, null, texts));
            Assert.Equal(new[] { 1, 2, 3, 4 }, texts.Select(t => t.eleId.IntegerValue));

            List<CMyBeamText1> unnumbered = new List<CMyBeamText1> { Text(6, "300x600", "A8@100/200(2) 2C25") };
            Assert.Equal(2, unnumbered[0].IfSimp);
            Assert.False(BeamFunc.CheckFocusText(model.CommandData, model.Doc, beam_001001, null, unnumbered));
        }

        [Fact]
        public void ChangefocusStrInsertsABeamInChainOrder()
        {
            FamilyInstance b4 = model.Beam(12000, 0, 18000, 0);
            string focusStr = "250;250;" + model.B1.UniqueId + ";" + b4.UniqueId;
            BeamFunc.ChangefocusStr(model.Doc, ref focusStr, model.B2.UniqueId);
            Assert.Equal("250;250;" + model.B1.UniqueId + ";" + model.B2.UniqueId + ";" + b4.UniqueId, focusStr);

            // off the chain: at the nearer end; a beam already listed is not added again
            FamilyInstance b0 = model.Beam(-6000, 0, 0, 0);
            BeamFunc.ChangefocusStr(model.Doc, ref focusStr, b0.UniqueId);
            BeamFunc.ChangefocusStr(model.Doc, ref focusStr, model.B2.UniqueId);
            Assert.Equal(string.Join(";", "250", "250", b0.UniqueId, model.B1.UniqueId, model.B2.UniqueId, b4.UniqueId), focusStr);
        }

        [Fact]
        public void BeamCompNumReleEventHighlightsAGroupThenRestoresIt()
        {
            BeamCompNumReleEvent handler = new BeamCompNumReleEvent("梁编号", model.CommandData, model.Doc);
            handler.beamComprele.BeamCompIds.Add(model.B1.Id);
            handler.beamComprele.BeamCompIds.Add(model.B3.Id);
            handler.beamComprele.thePts.Add(model.Pt(3000, 0, 0));
            handler.beamComprele.thePts.Add(model.Pt(3000, 5000, 0));

            handler.OperaType = 1;
            handler.Execute(model.App);
            AssertColour(255, 0, 255, Colour(model.B1));
            AssertColour(255, 0, 255, Colour(model.B3));
            Assert.Null(Colour(model.B2));
            Assert.Equal(0, handler.OperaType);
            UIView ui = model.App.ActiveUIDocument.GetOpenUIViews().Single(v => v.ViewId == model.View.Id);
            Assert.Equal(-2500 / 304.8, ui.ZoomCorners[0].X, 6);
            Assert.Equal(7500 / 304.8, ui.ZoomCorners[1].Y, 6);

            handler.OperaType = 2;
            handler.Execute(model.App);
            Assert.Null(Colour(model.B1));
            Assert.Null(Colour(model.B3));
        }
    }
}
