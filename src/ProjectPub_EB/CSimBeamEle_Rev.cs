using System;
using MyClass;
using MyMath;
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
                return MathCal.CalDist(Stx, Sty, Endx, Endy);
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
            CMyPoint c = MathCal.GetArcCenter(new XYZ(Stx, Sty, 0), new XYZ(Endx, Endy, 0), new XYZ(Midx, Midy, 0));
            cx = c.x;
            cy = c.y;
            r = MathCal.CalDist(Stx, Sty, cx, cy);
        }

        /// <summary>
        /// Signed angle swept from the start to the end through the middle point (counter-clockwise
        /// positive).
        /// </summary>
        double GetSweep(double cx, double cy)
        {
            double a0 = Math.Atan2(Sty - cy, Stx - cx);
            double a1 = MathCal.TurnFrom(a0, Math.Atan2(Endy - cy, Endx - cx));
            double am = MathCal.TurnFrom(a0, Math.Atan2(Midy - cy, Midx - cx));
            return am < a1 ? a1 : a1 - 2 * Math.PI;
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
            if (!IsCyclic)
            {
                return MathCal.CalDistToSegment(Stx, Sty, Endx, Endy, x, y);
            }
            double cx, cy, r;
            GetArc(out cx, out cy, out r);
            double sweep = GetSweep(cx, cy);
            double a0 = Math.Atan2(Sty - cy, Stx - cx), ap = Math.Atan2(y - cy, x - cx);
            double a = sweep > 0 ? MathCal.TurnFrom(a0, ap) : -MathCal.TurnFrom(ap, a0);
            if (Math.Abs(a) >= Math.Abs(sweep))
            {
                return Math.Min(MathCal.CalDist(Stx, Sty, x, y), MathCal.CalDist(Endx, Endy, x, y));
            }
            return Math.Abs(MathCal.CalDist(cx, cy, x, y) - r);
        }
    }
}
