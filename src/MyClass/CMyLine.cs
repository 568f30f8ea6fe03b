using System;

namespace MyClass
{
    /// <summary>A straight segment in plan, from (Stx, Sty) to (Endx, Endy).</summary>
    public class CMyLine
    {
        public CMyLine()
        {
        }
        public CMyLine(CMyPoint stPt, CMyPoint endPt)
        {
            Stx = stPt.x;
            Sty = stPt.y;
            Endx = endPt.x;
            Endy = endPt.y;
        }

        public double Stx { get; set; }
        public double Sty { get; set; }
        public double Endx { get; set; }
        public double Endy { get; set; }

        /// <summary>Length of the segment.</summary>
        public double GetLineLong()
        {
            return Math.Sqrt((Endx - Stx) * (Endx - Stx) + (Endy - Sty) * (Endy - Sty));
        }
    }
}
