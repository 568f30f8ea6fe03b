using System;
using System.IO;
using System.Linq;
using RevitAPI_Pub;

namespace BeamDe_EB.Tests
{
    /// <summary>
    /// A stand-in model saved in a temporary folder: levels 1F (0) and 2F (3.6 m), the plan view of
    /// 2F (active), and on 2F, in mm, a row of frame beams B1 (0,0)-(6000,0) and B2 (6000,0)-(12000,0)
    /// on columns at x = 0, 6000 and 12000, B3 (0,5000)-(6000,5000) on columns, a secondary beam S
    /// from B1 to B3 at x = 3000, a cantilever C from the column at (12000,0) to (12000,-2000), and a
    /// beam LL (22000,0)-(23500,0) between two walls in line with it.
    /// </summary>
    public class TestModel : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "beammodel" + Guid.NewGuid().ToString("N"));
        public readonly Document Doc;
        public readonly UIApplication App;
        public readonly ExternalCommandData CommandData;
        public readonly Level Base;
        public readonly Level Floor;
        public readonly ViewPlan View;
        public readonly FamilySymbol BeamType;
        public readonly FamilySymbol ColumnType;
        public readonly FamilyInstance B1, B2, B3, S, C, LL;

        public TestModel()
        {
            Directory.CreateDirectory(Dir);
            Doc = new Document(Path.Combine(Dir, "模型.rvt"));
            App = new UIApplication(Doc);
            CommandData = new ExternalCommandData(App);
            Base = Level.Create(Doc, 0);
            Base.Name = "1F";
            Floor = Level.Create(Doc, 3600 / 304.8);
            Floor.Name = "2F";
            View = ViewPlan.Create(Doc, new FilteredElementCollector(Doc).OfClass(typeof(ViewFamilyType)).FirstElement().Id, Floor.Id);
            View.Name = "2F梁平法施工图";
            App.ActiveUIDocument.ActiveView = View;
            BeamType = Symbol("混凝土-矩形梁 300x600", 300, 600);
            ColumnType = Symbol("混凝土-矩形柱 500x500", 500, 500);

            foreach (double[] p in new[] { new double[] { 0, 0 }, new double[] { 6000, 0 }, new double[] { 12000, 0 }, new double[] { 0, 5000 }, new double[] { 6000, 5000 } })
            {
                FamilyInstance column = Doc.Create.NewFamilyInstance(Pt(p[0], p[1], 0), ColumnType, Base, StructuralType.Column);
                column.LookupParameter("顶部标高").Set(Floor.Id);
            }
            foreach (double[] p in new[] { new double[] { 20000, 22000 }, new double[] { 23500, 25500 } })
            {
                Wall wall = Wall.Create(Doc, Line.CreateBound(Pt(p[0], 0, 0), Pt(p[1], 0, 0)), Base.Id, true);
                wall.Width = 200 / 304.8;
                wall.LookupParameter("顶部约束").Set(Floor.Id);
            }
            B1 = Beam(0, 0, 6000, 0);
            B2 = Beam(6000, 0, 12000, 0);
            B3 = Beam(0, 5000, 6000, 5000);
            S = Beam(3000, 0, 3000, 5000);
            C = Beam(12000, 0, 12000, -2000);
            LL = Beam(22000, 0, 23500, 0);
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }

        /// <summary>A point of the floor, given in mm.</summary>
        public XYZ Pt(double x, double y, double z = 3600)
        {
            return new XYZ(x / 304.8, y / 304.8, z / 304.8);
        }

        public FamilySymbol Symbol(string name, double b, double h)
        {
            FamilySymbol symbol = new FamilySymbol { Name = name };
            Doc.Add(symbol);
            symbol.LookupParameter("b").Set(b / 304.8);
            symbol.LookupParameter("h").Set(h / 304.8);
            return symbol;
        }

        public FamilyInstance Beam(double x1, double y1, double x2, double y2)
        {
            return Doc.Create.NewFamilyInstance(Line.CreateBound(Pt(x1, y1), Pt(x2, y2)), BeamType, Floor, StructuralType.Beam);
        }

        /// <summary>The span markers (简洁显示_* framing instances, level tags left out).</summary>
        public FamilyInstance[] Markers()
        {
            return new FilteredElementCollector(Doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Where(f => f.Name != null && f.Name.StartsWith("简洁显示_") && !f.Name.Contains("标高")).ToArray();
        }

        /// <summary>The marker whose 标记 lists exactly these beams, in this order.</summary>
        public FamilyInstance Marker(params Element[] beams)
        {
            string mark = string.Join(",", beams.Select(b => b.Id.IntegerValue));
            return Markers().SingleOrDefault(m => m.LookupParameter("标记").AsString() == mark);
        }
    }
}
