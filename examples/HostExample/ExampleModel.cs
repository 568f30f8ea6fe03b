using System.Collections.Generic;
using System.IO;
using System.Linq;
using EBCore;
using GuiDB;
using RevitAPI_Pub;

namespace HostExample
{
    /// <summary>
    /// The example's models, one beam layout (mm) on both hosts: KL1 in two spans along y = 0 and
    /// y = 5000 on columns at x = 0 and 6000 and on walls at x = 12000, and L1 from one KL1 to the
    /// other at x = 3000, each run with its focus label (集中标注).
    /// </summary>
    static class ExampleModel
    {
        /// <summary>Beam axes: x1, y1, x2, y2.</summary>
        static readonly double[][] BeamLines =
        {
            new double[] { 0, 0, 6000, 0 },
            new double[] { 6000, 0, 12000, 0 },
            new double[] { 0, 5000, 6000, 5000 },
            new double[] { 6000, 5000, 12000, 5000 },
            new double[] { 3000, 0, 3000, 5000 },
        };

        /// <summary>Focus labels: their lines, where they stand, the beams (BeamLines) they annotate.</summary>
        static readonly (string[] lines, double x, double y, int[] beams)[] FocusLabels =
        {
            (new[] { "KL1(2) 300x600", "A8@100/200(2)", "2C22", "G2C12" }, 3000, 400, new[] { 0, 1 }),
            (new[] { "KL1(2) 300x600", "A8@100/200(2)", "2C22", "G2C12" }, 3000, 5400, new[] { 2, 3 }),
            (new[] { "L1(1) 250x500", "A8@200(2)", "2C16;3C18" }, 3300, 2500, new[] { 4 }),
        };

        /// <summary>
        /// The host: a model saved in dir with levels 1F and 2F and the plan view of 2F (active),
        /// holding the beams on 2F, the columns and walls below them, the focus labels, a few
        /// reinforcement annotations and a revision cloud tagged by the module (梁模块标记).
        /// </summary>
        public static UIApplication Host(string dir)
        {
            Document doc = new Document(Path.Combine(dir, "示例模型.rvt"));
            UIApplication app = new UIApplication(doc);
            Level floor1 = Level.Create(doc, 0);
            floor1.Name = "1F";
            Level floor2 = Level.Create(doc, 3600 / 304.8);
            floor2.Name = "2F";
            ViewPlan view = ViewPlan.Create(doc, new FilteredElementCollector(doc).OfClass(typeof(ViewFamilyType)).FirstElement().Id, floor2.Id);
            view.Name = "2F梁平法施工图";
            app.ActiveUIDocument.ActiveView = view;

            FamilySymbol columnType = Symbol(doc, "混凝土-矩形柱 500x500", 500, 500);
            foreach (double[] p in new[] { new double[] { 0, 0 }, new double[] { 6000, 0 }, new double[] { 0, 5000 }, new double[] { 6000, 5000 } })
            {
                doc.Create.NewFamilyInstance(Pt(p[0], p[1], 0), columnType, floor1, StructuralType.Column).LookupParameter("顶部标高").Set(floor2.Id);
            }
            foreach (double[] y in new[] { new double[] { -200, 2500 }, new double[] { 2500, 5200 } })
            {
                Wall wall = Wall.Create(doc, Line.CreateBound(Pt(12000, y[0], 0), Pt(12000, y[1], 0)), floor1.Id, true);
                wall.Name = "基本墙 200";
                wall.Width = 200 / 304.8;
                wall.LookupParameter("顶部约束").Set(floor2.Id);
            }
            FamilySymbol beamType = Symbol(doc, "混凝土-矩形梁 300x600", 300, 600);
            List<Element> beams = BeamLines.Select(l => (Element)doc.Create.NewFamilyInstance(Line.CreateBound(Pt(l[0], l[1]), Pt(l[2], l[3])), beamType, floor2, StructuralType.Beam)).ToList();

            FamilySymbol focusType = Symbol(doc, "梁集中标注(3mm)");
            foreach (var label in FocusLabels)
            {
                Element an = doc.Create.NewFamilyInstance(Pt(label.x, label.y, 0), focusType, view);
                string[] names = { "第一行", "第二行", "第三行", "第四行" };
                for (int i = 0; i < label.lines.Length; i++)
                {
                    an.LookupParameter(names[i]).Set(label.lines[i]);
                }
            }
            doc.Create.NewFamilyInstance(Pt(6000, 300, 0), Symbol(doc, "梁原位上部钢筋"), view).LookupParameter("第一行").Set("4C22");
            doc.Create.NewFamilyInstance(Pt(3000, -300, 0), Symbol(doc, "梁原位下部钢筋"), view).LookupParameter("第一行").Set("4C22");
            doc.Create.NewFamilyInstance(Pt(3000, 0, 0), Symbol(doc, "吊筋+附加箍筋"), view);
            RevisionCloud cloud = RevisionCloud.Create(doc, view, new Curve[] { Line.CreateBound(Pt(5500, -500, 0), Pt(6500, 500, 0)) });
            cloud.get_Parameter(BuiltInParameter.TAG_TEXT).Set("梁模块标记");
            return app;
        }

        /// <summary>
        /// The platform: a project with floors 2F and 3F holding the beams, a beam drawing (S06) of
        /// each with the focus labels and two in-place labels, and the drawing of 2F in front.
        /// 3F's labels stand 800 mm left of 2F's, so 字符传递 from 2F to 3F moves them.
        /// </summary>
        public static EBDB Platform()
        {
            GuiProject project = new GuiProject();
            foreach (int n in new[] { 2, 3 })
            {
                GuiFloor floor = new GuiFloor();
                floor.GBeams.AddRange(BeamLines.Select(l => new GuiBeam(new DbPt(l[0], l[1]), new DbPt(l[2], l[3]), 300)));
                project.GFloors.Add(floor);
                GuiView view = new GuiView { ViewName = n + "F梁平法施工图", ViewType = "S06", GFloor = floor, GLevel = 3600 * (n - 1), GHeight = 3600 };
                double dx = n == 3 ? -800 : 0;
                foreach (var label in FocusLabels)
                {
                    FocusReinStr_B focus = new FocusReinStr_B();
                    focus.ConPts.Add(new DbPt(label.x + dx, label.y));
                    focus.Texts.AddRange(label.lines.Select(s => new DbText(s)));
                    focus.ReleBeams.AddRange(label.beams.Select(i => floor.GBeams[i]));
                    view.Elements.Add(focus);
                }
                // as on the host: KL1's bottom bars in its first span, its top bars at the column at x = 6000
                BotReinStr_B bot = new BotReinStr_B { ReleBeam = floor.GBeams[0] };
                bot.ConPts.Add(new DbPt(3000 + dx, -300));
                TopReinStr_B top = new TopReinStr_B();
                top.ConPts.Add(new DbPt(6000 + dx, 300));
                top.ReleBeams.AddRange(floor.GBeams.Take(2));
                foreach (DbElement label in new DbElement[] { bot, top })
                {
                    label.Texts.Add(new DbText("4C22"));
                    view.Elements.Add(label);
                }
                project.GViews.Add(view);
            }
            return new EBDB { GProject = project, ActivView2D = new View2D(project.GViews[0]) };
        }

        /// <summary>A point given in mm, on 2F unless z is given.</summary>
        static XYZ Pt(double x, double y, double z = 3600)
        {
            return new XYZ(x / 304.8, y / 304.8, z / 304.8);
        }

        static FamilySymbol Symbol(Document doc, string name, double b = 0, double h = 0)
        {
            FamilySymbol symbol = new FamilySymbol { Name = name };
            doc.Add(symbol);
            if (b > 0)
            {
                symbol.LookupParameter("b").Set(b / 304.8);
                symbol.LookupParameter("h").Set(h / 304.8);
            }
            return symbol;
        }
    }
}
