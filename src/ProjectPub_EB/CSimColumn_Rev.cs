using System;
using RevitAPI_Pub;

namespace ProjectPub_EB
{
    /// <summary>
    /// 柱: a structural column met by a floor, in the model's millimetres.
    /// </summary>
    public class CSimColumn_Rev
    {
        public Element ColumnElement = null;
        public double x = 0;                                                                        //定位点
        public double y = 0;
        /// <summary>
        /// Section in mm from the type's "b" (along the column's own x axis) and "h"; 0 when the
        /// type has none.
        /// </summary>
        public double B = 0;
        public double H = 0;
        public double Ang = 0;                                                                      //转角(弧度)
        /// <summary>
        /// The column carries the floor (it reaches up to it) or stands on it (it starts at it).
        /// </summary>
        public bool IfBelow = false;
        public bool IfAbove = false;

        /// <summary>
        /// Whether a point lies on the column's section, widened by tol mm on each side.
        /// </summary>
        public bool IfPtIn(double px, double py, double tol)
        {
            double dx = px - x, dy = py - y;
            double u = dx * Math.Cos(Ang) + dy * Math.Sin(Ang);
            double v = -dx * Math.Sin(Ang) + dy * Math.Cos(Ang);
            return Math.Abs(u) <= B / 2 + tol && Math.Abs(v) <= H / 2 + tol;
        }
    }
}
