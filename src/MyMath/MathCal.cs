using System;
using MyClass;
using ProjectPub_EB;
using RevitAPI_Pub;

namespace MyMath
{
    /// <summary>
    /// Plan geometry of the add-in. Lengths and tolerances are in the units the caller passes
    /// (millimetres for CMyPoint/CMyLine built from host points times 304.8, feet for host points).
    /// </summary>
    public static class MathCal
    {
        /// <summary>Distance in plan between two points.</summary>
        public static double CalDist(CMyPoint pt1, CMyPoint pt2)
        {
            return CalDist(pt1.x, pt1.y, pt2.x, pt2.y);
        }

        /// <summary>Distance in plan between the points (x1, y1) and (x2, y2).</summary>
        public static double CalDist(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }

        /// <summary>Distance in plan from the point (x, y) to the segment, its ends included.</summary>
        public static double CalDistToSegment(double stx, double sty, double endx, double endy, double x, double y)
        {
            double t = Math.Max(0, Math.Min(1, FootParameter(stx, sty, endx, endy, x, y, 0)));
            return CalDist(stx + (endx - stx) * t, sty + (endy - sty) * t, x, y);
        }

        /// <summary>Distance in plan between two host points (a picked point lies on the view's
        /// plane, not at the height of the element it is compared with).</summary>
        public static double CalDist(XYZ pt1, XYZ pt2)
        {
            return CalDist(pt1, pt2, true);
        }

        /// <summary>Distance between two host points, in plan when ifPlane, else in space.</summary>
        public static double CalDist(XYZ pt1, XYZ pt2, bool ifPlane)
        {
            double dz = ifPlane ? 0 : pt2.Z - pt1.Z;
            return Math.Sqrt((pt2.X - pt1.X) * (pt2.X - pt1.X) + (pt2.Y - pt1.Y) * (pt2.Y - pt1.Y) + dz * dz);
        }

        /// <summary>Foot of the perpendicular from pt on the line through the segment.</summary>
        public static CMyPoint Calfoot(CMyLine line, CMyPoint pt)
        {
            return Calfoot(line, pt, 0.001);
        }

        /// <summary>
        /// Foot of the perpendicular from pt on the line through the segment. A segment shorter
        /// than precision has no direction: its start is the foot.
        /// </summary>
        public static CMyPoint Calfoot(CMyLine line, CMyPoint pt, double precision)
        {
            double t = FootParameter(line.Stx, line.Sty, line.Endx, line.Endy, pt.x, pt.y, precision);
            return new CMyPoint(line.Stx + (line.Endx - line.Stx) * t, line.Sty + (line.Endy - line.Sty) * t, 0);
        }

        /// <summary>
        /// Foot in plan of the perpendicular from pt on the host line (extended past its ends),
        /// at the line's own height there.
        /// </summary>
        public static XYZ Calfoot(Line line, XYZ pt, double precision)
        {
            XYZ st = line.GetEndPoint(0);
            XYZ end = line.GetEndPoint(1);
            double t = FootParameter(st.X, st.Y, end.X, end.Y, pt.X, pt.Y, precision);
            return st + (end - st) * t;
        }

        /// <summary>Where the foot lies along the segment: 0 at its start, 1 at its end.</summary>
        static double FootParameter(double stx, double sty, double endx, double endy, double x, double y, double precision)
        {
            double dx = endx - stx;
            double dy = endy - sty;
            double len2 = dx * dx + dy * dy;
            if (len2 <= precision * precision)
            {
                return 0;
            }
            return ((x - stx) * dx + (y - sty) * dy) / len2;
        }

        /// <summary>Direction of the segment from start to end, in degrees from 0 up to 360.</summary>
        public static double GetAng(CMyLine line)
        {
            double ang = Math.Atan2(line.Endy - line.Sty, line.Endx - line.Stx) * 180 / Math.PI;
            if (ang < 0)
            {
                ang += 360;
            }
            return ang;
        }

        /// <summary>Centre in plan of the circle through three points.</summary>
        public static CMyPoint GetArcCenter(XYZ pt1, XYZ pt2, XYZ pt3)
        {
            double a2 = pt1.X * pt1.X + pt1.Y * pt1.Y;
            double b2 = pt2.X * pt2.X + pt2.Y * pt2.Y;
            double c2 = pt3.X * pt3.X + pt3.Y * pt3.Y;
            double d = 2 * (pt1.X * (pt2.Y - pt3.Y) + pt2.X * (pt3.Y - pt1.Y) + pt3.X * (pt1.Y - pt2.Y));
            double cx = (a2 * (pt2.Y - pt3.Y) + b2 * (pt3.Y - pt1.Y) + c2 * (pt1.Y - pt2.Y)) / d;
            double cy = (a2 * (pt3.X - pt2.X) + b2 * (pt1.X - pt3.X) + c2 * (pt2.X - pt1.X)) / d;
            return new CMyPoint(cx, cy, 0);
        }

        /// <summary>Radius in plan of the circle through three points.</summary>
        public static double GetArcRadius(XYZ pt1, XYZ pt2, XYZ pt3)
        {
            CMyPoint center = GetArcCenter(pt1, pt2, pt3);
            return Math.Sqrt((pt1.X - center.x) * (pt1.X - center.x) + (pt1.Y - center.y) * (pt1.Y - center.y));
        }

        /// <summary>
        /// Middle point of the arc of the circle (center, radius) from stPt to endPt, taken on the
        /// shorter way round; for a half circle, the one that turns counter-clockwise.
        /// </summary>
        public static XYZ GetArcMid(XYZ stPt, XYZ endPt, XYZ center, double radius)
        {
            double mx = (stPt.X + endPt.X) / 2 - center.X;
            double my = (stPt.Y + endPt.Y) / 2 - center.Y;
            double len = Math.Sqrt(mx * mx + my * my);
            if (len < 1e-9 * radius)
            {
                // the chord passes through the centre: go at right angles to it
                double dx = endPt.X - stPt.X;
                double dy = endPt.Y - stPt.Y;
                mx = dy;
                my = -dx;
                len = Math.Sqrt(mx * mx + my * my);
            }
            return new XYZ(center.X + mx / len * radius, center.Y + my / len * radius, (stPt.Z + endPt.Z) / 2);
        }

        /// <summary>
        /// Point on the line of the segment, dist beyond its start (ifStart) or beyond its end:
        /// the segment lengthened at that end.
        /// </summary>
        public static CMyPoint GetPointOnLine(CMyLine line, bool ifStart, double dist)
        {
            double len = line.GetLineLong();
            double ux = (line.Endx - line.Stx) / len;
            double uy = (line.Endy - line.Sty) / len;
            if (ifStart)
            {
                return new CMyPoint(line.Stx - ux * dist, line.Sty - uy * dist, 0);
            }
            return new CMyPoint(line.Endx + ux * dist, line.Endy + uy * dist, 0);
        }

        /// <summary>
        /// Whether an end of line1 meets an end of line2 (within tolerance). When they do,
        /// ifStart1 and ifStart2 tell whether it is the start (true) or the end (false) of each.
        /// </summary>
        public static bool IfEndPtCoincide(CMyLine line1, CMyLine line2, double tolerance, ref bool ifStart1, ref bool ifStart2)
        {
            CMyPoint st1 = new CMyPoint(line1.Stx, line1.Sty);
            CMyPoint end1 = new CMyPoint(line1.Endx, line1.Endy);
            CMyPoint st2 = new CMyPoint(line2.Stx, line2.Sty);
            CMyPoint end2 = new CMyPoint(line2.Endx, line2.Endy);
            bool[] starts = { true, false };
            foreach (bool s1 in starts)
            {
                foreach (bool s2 in starts)
                {
                    if (CalDist(s1 ? st1 : end1, s2 ? st2 : end2) <= tolerance)
                    {
                        ifStart1 = s1;
                        ifStart2 = s2;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Whether pt lies, seen from the centre, within the arc that runs from stPt through
        /// midPt to endPt (in plan): the arc's counterpart of a foot on a segment.
        /// </summary>
        public static bool IfOnArc(XYZ stPt, XYZ endPt, XYZ midPt, XYZ pt)
        {
            CMyPoint c = GetArcCenter(stPt, endPt, midPt);
            double a0 = Math.Atan2(stPt.Y - c.y, stPt.X - c.x);
            double mid = TurnFrom(a0, Math.Atan2(midPt.Y - c.y, midPt.X - c.x));
            double end = TurnFrom(a0, Math.Atan2(endPt.Y - c.y, endPt.X - c.x));
            double p = TurnFrom(a0, Math.Atan2(pt.Y - c.y, pt.X - c.x));
            if (mid < end)
            {
                // counter-clockwise from the start
                return p <= end;
            }
            return p == 0 || p >= end;
        }

        /// <summary>Counter-clockwise turn from angle a0 to angle a, from 0 up to 2π.</summary>
        internal static double TurnFrom(double a0, double a)
        {
            double turn = a - a0;
            while (turn < 0)
            {
                turn += 2 * Math.PI;
            }
            while (turn >= 2 * Math.PI)
            {
                turn -= 2 * Math.PI;
            }
            return turn;
        }

        /// <summary>Whether pt lies on the segment (to within 0.001).</summary>
        public static bool IfOnLine(CMyLine line, CMyPoint pt)
        {
            return IfOnLine(line, pt, 0.001);
        }

        /// <summary>Whether pt lies on the segment, its ends included, to within tolerance.</summary>
        public static bool IfOnLine(CMyLine line, CMyPoint pt, double tolerance)
        {
            return CalDistToSegment(line.Stx, line.Sty, line.Endx, line.Endy, pt.x, pt.y) <= tolerance;
        }

        /// <summary>
        /// Whether two spans, read from two drawings, are the same span: their starts, their ends
        /// (and for arcs their middle points) lie within 10 mm in plan. A span drawn the other way
        /// round is not the same: its start and end labels would change places.
        /// </summary>
        public static bool IfTheSame(CSimBeamSpan_Rev span1, CSimBeamSpan_Rev span2)
        {
            if (span1.IsCyclic != span2.IsCyclic)
            {
                return false;
            }
            if (CalDist(span1.GetPt(true), span2.GetPt(true)) > 10 || CalDist(span1.GetPt(false), span2.GetPt(false)) > 10)
            {
                return false;
            }
            return !span1.IsCyclic || CalDist(span1.GetMidPt(), span2.GetMidPt()) <= 10;
        }

        /// <summary>Whether a and b differ by less than the tolerance, in the callers' units.</summary>
        public static bool IsNumAlmostEqual(double a, double b, int tolerance)
        {
            return Math.Abs(a - b) < tolerance;
        }
    }
}
