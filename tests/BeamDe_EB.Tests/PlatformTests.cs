/*
 * These tests build one in-memory GuiProject holding two beam drawings. They put reinforcement
 * labels of each kind on the beams of both drawings, then run BeamFunc.BeamSpanPlacePass_Gui from
 * the source drawing to a one-item list of targets. The helpers all write into the shared project
 * field: Drawing appends a floor and a view, and Label, Focus, Top and Sub add labels to a view.
 * Because floors are appended in call order, the test can read the source beams from GFloors[0]
 * and the target beams from GFloors[1].
 */
using System.Collections.Generic;
using System.Linq;
using GuiDB;
using Xunit;

namespace BeamDe_EB.Tests
{
    /// <summary>
    /// 字符传递 on the maker's platform (BEAM003002_Wpf's 确定): a project whose floors 2F and 3F
    /// hold the same beams B1 (0,0)-(6000,0) and B2 (6000,0)-(12000,0), 3F also B3
    /// (0,5000)-(6000,5000); each floor has its beam drawing (S06) with the labels, in mm.
    /// </summary>
    public class PlatformTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test starts with an empty
        /// project.
        /// </summary>
        readonly GuiProject project = new GuiProject();

        GuiView Drawing(string name, params double[][] beams)
        {
            GuiFloor floor = new GuiFloor();
            // Each array is read as x1, y1, x2, y2, so every array passed in needs at least four
            // numbers.
            floor.GBeams.AddRange(beams.Select(b => new GuiBeam(new DbPt(b[0], b[1]), new DbPt(b[2], b[3]), 300)));
            project.GFloors.Add(floor);
            // The view is tied to its floor through GFloor, which joins the labels in Elements to
            // the beams in GBeams.
            GuiView view = new GuiView { ViewName = name, ViewType = "S06", GFloor = floor };
            project.GViews.Add(view);
            return view;
        }

        /// <summary>Puts the label into the view at (x, y), with one line of text.</summary>
        static T Label<T>(GuiView view, T label, double x, double y, string text = "3C25") where T : DbElement
        {
            // The first connection point is the label's position, which AssertAt later compares.
            label.ConPts.Add(new DbPt(x, y));
            label.Texts.Add(new DbText(text));
            view.Elements.Add(label);
            return label;
        }

        static FocusReinStr_B Focus(GuiView view, double x, double y, string line1, params GuiBeam[] beams)
        {
            // The caller's text becomes the first line; the second line is always the same stirrup
            // text.
            FocusReinStr_B focus = Label(view, new FocusReinStr_B(), x, y, line1);
            focus.Texts.Add(new DbText("A8@100/200(2) 2C25"));
            focus.ReleBeams.AddRange(beams);
            return focus;
        }

        static TopReinStr_B Top(GuiView view, double x, double y, params GuiBeam[] beams)
        {
            TopReinStr_B top = Label(view, new TopReinStr_B(), x, y, "4C25");
            top.ReleBeams.AddRange(beams);
            return top;
        }

        static SubReinStr_B Sub(GuiView view, double x, double y, GuiBeam beam, double height)
        {
            // The single related beam goes in ReleBeam here, while focus and top labels list their
            // beams in ReleBeams.
            SubReinStr_B sub = Label(view, new SubReinStr_B { ReleBeam = beam }, x, y);
            // DoubleParams must already hold at least three entries on a new SubReinStr_B, or
            // these index writes throw.
            sub.DoubleParams[0].Value = 500;
            sub.DoubleParams[1].Value = 1000;
            sub.DoubleParams[2].Value = height;
            return sub;
        }

        static void AssertAt(double x, double y, DbElement label)
        {
            // The expected and actual coordinates are compared as exact doubles.
            Assert.Equal(new[] { x, y }, new[] { label.ConPts[0].X, label.ConPts[0].Y });
        }

        [Fact]
        public void BeamSpanPlacePassGuiMovesTheTargetLabelsOntoTheSourcePositionsOfTheirSpans()
        {
            // Both floors are drawn from the same b1 and b2 arrays, so B1 and B2 lie at identical
            // places on 2F and 3F.
            double[] b1 = { 0, 0, 6000, 0 }, b2 = { 6000, 0, 12000, 0 };
            GuiView source = Drawing("2F梁平法施工图", b1, b2), target = Drawing("3F梁平法施工图", b1, b2, new double[] { 0, 5000, 6000, 5000 });
            // s and t follow the order of the Drawing calls above: source first, then target.
            List<GuiBeam> s = project.GFloors[0].GBeams, t = project.GFloors[1].GBeams;

            FocusReinStr_B sFocus = Focus(source, 3000, 1500, "KL1(2) 300x600", s[0], s[1]);
            // These values differ from the target focus label's, so the assertions can tell
            // whether they were copied across.
            sFocus.Bl1 = true;
            sFocus.Dou0 = 800;
            sFocus.Ang = 90;
            Label(source, new BotReinStr_B { ReleBeam = s[0], TextAlign = HorAlignType.horLeft, ShowLead = true }, 3000, -400);
            Top(source, 9000, 500, s[1]);
            // This top label covers both beams and sits near their shared end at x 6000; the
            // assertions later check its lead point there.
            Top(source, 6200, 500, s[0], s[1]).ShowLead = true;
            Sub(source, 1000, -600, s[0], 300);
            Label(source, new AddReinStr_B { ReleBeam = s[1], Dou2 = 1, Dou5 = 4 }, 9000, 0);

            // Each target label starts away from its source counterpart, for example focus at y
            // 900 instead of 1500, sub at x 1004 instead of 1000 and add at x 9005 instead of
            // 9000, so any move shows in the result.
            FocusReinStr_B focus = Focus(target, 3000, 900, "KL1(2) 300x600", t[0], t[1]);
            BotReinStr_B bot = Label(target, new BotReinStr_B { ReleBeam = t[0] }, 3000, -300);
            TopReinStr_B mid = Top(target, 9000, 300, t[1]), seat = Top(target, 5800, 350, t[0], t[1]);
            SubReinStr_B sub = Sub(target, 1004, -600, t[0], 200);
            AddReinStr_B add = Label(target, new AddReinStr_B { ReleBeam = t[1] }, 9005, 0);
            // B3 has no span on 2F to match
            FocusReinStr_B alone = Focus(target, 3000, 5900, "L1(1) 250x500", t[2]);
            BotReinStr_B aloneBot = Label(target, new BotReinStr_B { ReleBeam = t[2] }, 3000, 4600);

            // Runs the pass from the 2F drawing, found by its name, to the single 3F target.
            BeamFunc.BeamSpanPlacePass_Gui(project, source.ViewName, new List<string> { target.ViewName }, 0);

            AssertAt(3000, 1500, focus);
            Assert.Equal(new object[] { 90.0, true, 800.0 }, new object[] { focus.Ang, focus.Bl1, focus.Dou0 });
            AssertAt(3000, -400, bot);
            Assert.Equal(HorAlignType.horLeft, bot.TextAlign);
            // The bottom label's lead point ends up at the label's x, 150 below the beam line y =
            // 0.
            Assert.Equal(new[] { 3000.0, -150.0 }, new[] { bot.LeadPt.X, bot.LeadPt.Y });
            AssertAt(9000, 500, mid);
            AssertAt(6200, 500, seat);
            Assert.True(seat.ShowLead);
            // The seat label's lead point ends up at x 6000, where B1 meets B2, 150 above the beam
            // line.
            Assert.Equal(new[] { 6000.0, 150.0 }, new[] { seat.LeadPt.X, seat.LeadPt.Y });
            AssertAt(1000, -600, sub);
            // Parameter 0 is still 500 after the pass, while parameter 2 takes the source value
            // 300 in place of the target's 200.
            Assert.Equal(500, sub.DoubleParams[0].Value, 6);
            Assert.Equal(300, sub.DoubleParams[2].Value);
            // Dou2 and Dou5 come from the source label, 1 and 4; Dou3 and Dou4 stay 0.
            Assert.Equal(new[] { 1.0, 0, 0, 4 }, new[] { add.Dou2, add.Dou3, add.Dou4, add.Dou5 });
            // Every label that was moved is marked Activated.
            Assert.All(new DbElement[] { focus, bot, mid, seat, sub, add }, e => Assert.True(e.Activated));

            // the span without a match, and the source drawing, are left as they were
            AssertAt(3000, 5900, alone);
            AssertAt(3000, 4600, aloneBot);
            // The B3 labels and every label in the source drawing stay unactivated.
            Assert.All(new DbElement[] { alone, aloneBot }.Concat(source.Elements), e => Assert.False(e.Activated));
        }
    }
}
