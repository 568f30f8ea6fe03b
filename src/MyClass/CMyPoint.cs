using RevitAPI_Pub;

namespace MyClass
{
    /// <summary>
    /// A point of the add-in's own geometry, in millimetres (host points are in feet; the
    /// callers multiply by 304.8).
    /// </summary>
    public class CMyPoint
    {
        public CMyPoint(double X, double Y)
        {
            x = X;
            y = Y;
        }
        public CMyPoint(double X, double Y, double Z)
        {
            x = X;
            y = Y;
            z = Z;
        }

        public double x { get; set; }
        public double y { get; set; }
        public double z { get; set; }

        /// <summary>The host point: millimetres back to feet.</summary>
        public XYZ ToXYZ()
        {
            return new XYZ(x / 304.8, y / 304.8, z / 304.8);
        }
    }
}
