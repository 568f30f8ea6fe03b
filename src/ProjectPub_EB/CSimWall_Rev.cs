using System;
using RevitAPI_Pub;

namespace ProjectPub_EB
{
    /// <summary>
    /// 墙: a wall carrying a floor, along its axis, in the model's millimetres.
    /// </summary>
    public class CSimWall_Rev
    {
        public Element WallElement = null;
        public double Stx = 0;
        public double Sty = 0;
        public double Endx = 0;
        public double Endy = 0;
        public double Width = 0;                                                                    //墙厚

        /// <summary>
        /// Distance in mm from a point to the wall's axis.
        /// </summary>
        public double DistTo(double px, double py)
        {
            return MyMath.MathCal.CalDistToSegment(Stx, Sty, Endx, Endy, px, py);
        }

        /// <summary>
        /// Whether a direction (dx, dy) runs along the wall.
        /// </summary>
        public bool IfParallel(double dx, double dy)
        {
            double lx = Endx - Stx, ly = Endy - Sty;
            return Math.Abs(dx * ly - dy * lx) / Math.Sqrt(lx * lx + ly * ly) < 0.02;
        }
    }
}
