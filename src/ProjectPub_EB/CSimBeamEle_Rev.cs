using System;
using RevitAPI_Pub;

namespace ProjectPub_EB
{
    /// <summary>
    /// 梁单元: one beam element of the model (a structural-framing instance along a curve), as a
    /// span is built from it. Points are the model's millimetres (host feet × 304.8).
    /// </summary>
    public class CSimBeamEle_Rev
    {
        public Element BeamEleElement = null;                                                       //梁单元图元
        public GuiDB.GuiBeam gBeam = null;                                                          //平台上的梁
        public string UniqueId = null;
        /// <summary>
        /// Number of the element in its floor's list (1-based), 0 when it is read on its own.
        /// </summary>
        public int Num = 0;

        public double Stx = 0;                                                                      //起点
        public double Sty = 0;
        public double Stz = 0;
        public double Endx = 0;                                                                     //终点
        public double Endy = 0;
        public double Endz = 0;
        /// <summary>
        /// Point halfway along the curve; with the two ends it fixes an arc.
        /// </summary>
        public double Midx = 0;
        public double Midy = 0;
        public bool IsCyclic = false;                                                               //弧形梁

        public ElementId LevelId = null;                                                            //参照标高
        /// <summary>
        /// Offset from the level in mm (INSTANCE_FREE_HOST_OFFSET_PARAM, set by 整体/局部升降).
        /// </summary>
        public double LevOff = 0;
        /// <summary>
        /// Section width and height in mm, from the type's "b" and "h"; 0 when the type has none.
        /// </summary>
        public double B = 0;
        public double H = 0;
        public string TypeName = null;                                                              //梁类型名称

        public string StConnect = null;                                                             //起点连接_BIMI
        public string EndConnect = null;                                                            //终点连接_BIMI
        public string TypeAttr = null;                                                              //梁段类型_BIMI
        public int IfPj = 0;                                                                        //配筋关闭_BIMI
        public string PjView = null;                                                                //配筋视图_BIMI
        /// <summary>
        /// UniqueId of the focus label (集中标注) the element is linked to: field 5 of its
        /// 关联数据_BIMI, "0" or null when none.
        /// </summary>
        public string UniqueId5 = null;

        /// <summary>
        /// Turns the element round: its start becomes its end.
        /// </summary>
        public void Reverse()
        {
            double x = Stx, y = Sty, z = Stz;
            Stx = Endx; Sty = Endy; Stz = Endz;
            Endx = x; Endy = y; Endz = z;
            string s = StConnect;
            StConnect = EndConnect;
            EndConnect = s;
        }

        public double GetLength()
        {
            if (!IsCyclic)
            {
                return Math.Sqrt((Endx - Stx) * (Endx - Stx) + (Endy - Sty) * (Endy - Sty));
            }
            double cx, cy, r;
            GetArc(out cx, out cy, out r);
            return r * Math.Abs(GetSweep(cx, cy));
        }

        /// <summary>
        /// Centre and radius of the arc through the two ends and the middle point.
        /// </summary>
        public void GetArc(out double cx, out double cy, out double r)
        {
            double d = 2 * (Stx * (Endy - Midy) + Endx * (Midy - Sty) + Midx * (Sty - Endy));
            double a2 = Stx * Stx + Sty * Sty, b2 = Endx * Endx + Endy * Endy, m2 = Midx * Midx + Midy * Midy;
            cx = (a2 * (Endy - Midy) + b2 * (Midy - Sty) + m2 * (Sty - Endy)) / d;
            cy = (a2 * (Midx - Endx) + b2 * (Stx - Midx) + m2 * (Endx - Stx)) / d;
            r = Math.Sqrt((Stx - cx) * (Stx - cx) + (Sty - cy) * (Sty - cy));
        }

        /// <summary>
        /// Signed angle swept from the start to the end through the middle point (counter-clockwise
        /// positive).
        /// </summary>
        double GetSweep(double cx, double cy)
        {
            double a0 = Math.Atan2(Sty - cy, Stx - cx);
            double a1 = Norm(Math.Atan2(Endy - cy, Endx - cx) - a0);
            double am = Norm(Math.Atan2(Midy - cy, Midx - cx) - a0);
            return am < a1 ? a1 : a1 - 2 * Math.PI;
        }

        static double Norm(double a)
        {
            while (a < 0) a += 2 * Math.PI;
            while (a >= 2 * Math.PI) a -= 2 * Math.PI;
            return a;
        }

        /// <summary>
        /// Unit direction of the element at its start (ifSt) or at its end, running from start to
        /// end; along the tangent for an arc.
        /// </summary>
        public void GetDir(bool ifSt, out double dx, out double dy)
        {
            if (!IsCyclic)
            {
                double len = GetLength();
                dx = (Endx - Stx) / len;
                dy = (Endy - Sty) / len;
                return;
            }
            double cx, cy, r;
            GetArc(out cx, out cy, out r);
            double px = ifSt ? Stx : Endx, py = ifSt ? Sty : Endy;
            double sign = GetSweep(cx, cy) > 0 ? 1 : -1;
            dx = -(py - cy) / r * sign;
            dy = (px - cx) / r * sign;
        }

        /// <summary>
        /// Distance in mm from a point to the element's curve.
        /// </summary>
        public double DistTo(double x, double y)
        {
            double dSt = Math.Sqrt((x - Stx) * (x - Stx) + (y - Sty) * (y - Sty));
            double dEnd = Math.Sqrt((x - Endx) * (x - Endx) + (y - Endy) * (y - Endy));
            if (!IsCyclic)
            {
                double len = GetLength();
                double t = ((x - Stx) * (Endx - Stx) + (y - Sty) * (Endy - Sty)) / (len * len);
                if (t <= 0 || t >= 1)
                {
                    return Math.Min(dSt, dEnd);
                }
                double fx = Stx + (Endx - Stx) * t, fy = Sty + (Endy - Sty) * t;
                return Math.Sqrt((x - fx) * (x - fx) + (y - fy) * (y - fy));
            }
            double cx, cy, r;
            GetArc(out cx, out cy, out r);
            double sweep = GetSweep(cx, cy);
            double a = Math.Atan2(y - cy, x - cx) - Math.Atan2(Sty - cy, Stx - cx);
            a = sweep > 0 ? Norm(a) : -Norm(-a);
            if (Math.Abs(a) >= Math.Abs(sweep))
            {
                return Math.Min(dSt, dEnd);
            }
            return Math.Abs(Math.Sqrt((x - cx) * (x - cx) + (y - cy) * (y - cy)) - r);
        }
    }
}
