// Stand-in for the Revit host's API (RevitAPI_Pub): points, curves and element locations.
using System;

namespace RevitAPI_Pub
{
    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static XYZ Zero { get { return new XYZ(0, 0, 0); } }
        public static XYZ operator +(XYZ a, XYZ b) { return new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static XYZ operator -(XYZ a, XYZ b) { return new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static XYZ operator *(XYZ a, double d) { return new XYZ(a.X * d, a.Y * d, a.Z * d); }
        public double DistanceTo(XYZ other) { return (this - other).GetLength(); }
        public double GetLength() { return Math.Sqrt(X * X + Y * Y + Z * Z); }
    }

    public class Transform
    {
        public XYZ BasisX { get; set; }
    }

    public abstract class Curve
    {
        public abstract XYZ GetEndPoint(int index);
        /// <summary>Point at a parameter; normalized parameters run from 0 (start) to 1 (end).</summary>
        public abstract XYZ Evaluate(double parameter, bool normalized);
        public virtual bool IsCyclic { get { return false; } }
        public abstract double Length { get; }
    }

    public class Line : Curve
    {
        XYZ p0, p1;
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            // This stub refuses only lines under 1e-9 long; Revit refuses any line shorter than
            // its much larger short curve tolerance.
            if (endpoint1.DistanceTo(endpoint2) < 1e-9) throw new ArgumentException("Curve length is too small.");
            return new Line { p0 = endpoint1, p1 = endpoint2 };
        }
        public override XYZ GetEndPoint(int index) { return index == 0 ? p0 : p1; }
        public override XYZ Evaluate(double parameter, bool normalized)
        {
            double t = normalized ? parameter : parameter / Length;
            return p0 + (p1 - p0) * t;
        }
        public override double Length { get { return p0.DistanceTo(p1); } }
    }

    /// <summary>A circular arc in a horizontal plane, through its two ends and one point on it.</summary>
    public class Arc : Curve
    {
        XYZ p0, p1;
        double cx, cy, r, a0, sweep;
        public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
        {
            // Only X and Y set the circle here, so the arc is horizontal; Revit's arc lies in the
            // plane of any three points.
            double ax = end0.X, ay = end0.Y, bx = end1.X, by = end1.Y, mx = pointOnArc.X, my = pointOnArc.Y;
            double d = 2 * (ax * (by - my) + bx * (my - ay) + mx * (ay - by));
            if (Math.Abs(d) < 1e-12) throw new ArgumentException("The points are on one line.");
            double a2 = ax * ax + ay * ay, b2 = bx * bx + by * by, m2 = mx * mx + my * my;
            Arc arc = new Arc { p0 = end0, p1 = end1 };
            arc.cx = (a2 * (by - my) + b2 * (my - ay) + m2 * (ay - by)) / d;
            arc.cy = (a2 * (mx - bx) + b2 * (ax - mx) + m2 * (bx - ax)) / d;
            arc.r = Math.Sqrt((ax - arc.cx) * (ax - arc.cx) + (ay - arc.cy) * (ay - arc.cy));
            arc.a0 = Math.Atan2(ay - arc.cy, ax - arc.cx);
            double a1 = Norm(Math.Atan2(by - arc.cy, bx - arc.cx) - arc.a0);
            double am = Norm(Math.Atan2(my - arc.cy, mx - arc.cx) - arc.a0);
            // counter-clockwise when the middle point lies before the end going that way
            arc.sweep = am < a1 ? a1 : a1 - 2 * Math.PI;
            return arc;
        }
        static double Norm(double a) { while (a < 0) a += 2 * Math.PI; while (a >= 2 * Math.PI) a -= 2 * Math.PI; return a; }
        public override XYZ GetEndPoint(int index) { return index == 0 ? p0 : p1; }
        public override XYZ Evaluate(double parameter, bool normalized)
        {
            // A raw parameter is read as a length here; Revit's raw arc parameter is an angle.
            double t = normalized ? parameter : parameter / Length;
            double a = a0 + sweep * t;
            return new XYZ(cx + r * Math.Cos(a), cy + r * Math.Sin(a), p0.Z + (p1.Z - p0.Z) * t);
        }
        public override bool IsCyclic { get { return true; } }
        public override double Length { get { return Math.Abs(sweep) * r; } }
        public double Radius { get { return r; } }
    }

    public abstract class Location
    {
        internal Element Owner;
    }

    public class LocationPoint : Location
    {
        XYZ point;
        internal double rotation;
        public XYZ Point
        {
            get { return point; }
            set { XYZ old = point; Owner?.Record(() => point = old); point = value; }
        }
        /// <summary>Radians of rotation about the Z axis, counter-clockwise.</summary>
        public double Rotation { get { return rotation; } }
        /// <summary>Turns the point and the element about a vertical axis.</summary>
        public bool Rotate(Line axis, double angle)
        {
            // Only the axis's start is used and the turn is always about the vertical; Revit turns
            // about the line's own direction.
            XYZ c = axis.GetEndPoint(0);
            double dx = point.X - c.X, dy = point.Y - c.Y;
            XYZ old = point; double oldRot = rotation;
            Owner?.Record(() => { point = old; rotation = oldRot; });
            point = new XYZ(c.X + dx * Math.Cos(angle) - dy * Math.Sin(angle), c.Y + dx * Math.Sin(angle) + dy * Math.Cos(angle), point.Z);
            rotation += angle;
            return true;
        }
    }

    public class LocationCurve : Location
    {
        Curve curve;
        public Curve Curve
        {
            get { return curve; }
            set { Curve old = curve; Owner?.Record(() => curve = old); curve = value; }
        }
    }
}
