// Stand-in for the maker's CAD platform host (GuiDB): drawn elements and their parts. An element
// keeps what is set on it; Activate() marks it as changed, to be rebuilt and redrawn.
using System.Collections.Generic;

namespace GuiDB
{
    public class DbPt
    {
        public DbPt(double x, double y)
        {
            X = x;
            Y = y;
        }
        public double X { get; }
        public double Y { get; }
    }

    /// <summary>One line of text of an element.</summary>
    public class DbText
    {
        public DbText(string textStr) { TextStr = textStr; }
        public string TextStr { get; }
    }

    public class DbDoubleParam
    {
        public double Value { get; set; }
    }

    public enum HorAlignType
    {
        horLeft,
        horCent,
        horRight,
    }

    /// <summary>An element drawn in a view: its control points (ConPts[0] places it), angle and texts.</summary>
    public class DbElement
    {
        public List<DbPt> ConPts { get; } = new List<DbPt>();
        /// <summary>Angle of the element, degrees.</summary>
        public double Ang { get; set; }
        public List<DbText> Texts { get; } = new List<DbText>();
        /// <summary>True once Activate() was called.</summary>
        public bool Activated { get; private set; }

        /// <summary>Marks the element as changed, so the platform rebuilds it from what was set.</summary>
        public void Activate() { Activated = true; }
    }
}
