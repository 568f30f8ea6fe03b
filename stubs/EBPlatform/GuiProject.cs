// Stand-in for the maker's CAD platform host (GuiDB): the in-memory project. A project holds its
// floors (each with its beams) and its views (each drawing one floor and holding its elements).
// Lengths are in millimetres, angles in degrees.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiDB
{
    public class GuiProject
    {
        /// <summary>Floors of the model, each with its own beams.</summary>
        public List<GuiFloor> GFloors { get; } = new List<GuiFloor>();
        /// <summary>Every drawing view of the project.</summary>
        public List<GuiView> GViews { get; } = new List<GuiView>();
        /// <summary>The views of the natural floors, one a storey, with their level and height.</summary>
        public List<GuiView> GNatuViews { get; } = new List<GuiView>();
    }

    public class GuiFloor
    {
        public string UniqueId { get; } = Guid.NewGuid().ToString();
        public List<GuiBeam> GBeams { get; } = new List<GuiBeam>();
    }

    /// <summary>A straight beam of a floor: axis from StPt to EndPt, width B.</summary>
    public class GuiBeam
    {
        public GuiBeam(DbPt stPt, DbPt endPt, double b)
        {
            StPt = stPt;
            EndPt = endPt;
            B = b;
        }
        public DbPt StPt { get; }
        public DbPt EndPt { get; }
        public double B { get; }

        /// <summary>
        /// Mid point of the beam's upper edge (top true) or lower edge (top false). Upper is the
        /// left-hand side of the beam read in the drawing's standard direction stanAng, so labels
        /// above a beam lead to the edge they stand at.
        /// </summary>
        public DbPt GetBeamMid(double stanAng, bool top)
        {
            return EdgePoint(new DbPt((StPt.X + EndPt.X) / 2, (StPt.Y + EndPt.Y) / 2), stanAng, top);
        }

        /// <summary>The point pt moved by half the width to the upper or lower edge.</summary>
        internal DbPt EdgePoint(DbPt pt, double stanAng, bool top)
        {
            double ang = Math.Atan2(EndPt.Y - StPt.Y, EndPt.X - StPt.X) * 180 / Math.PI;
            // read direction: within (-90, 90] of the standard angle
            double rel = ang - stanAng;
            while (rel > 90) rel -= 180;
            while (rel <= -90) rel += 180;
            double normal = (stanAng + rel + 90) * Math.PI / 180;
            double d = top ? B / 2 : -B / 2;
            return new DbPt(pt.X + d * Math.Cos(normal), pt.Y + d * Math.Sin(normal));
        }
    }

    public class GuiView
    {
        public string ViewName { get; set; }
        /// <summary>Kind of drawing, e.g. "S06" for a beam drawing.</summary>
        public string ViewType { get; set; }
        public double ViewScale { get; } = 100;
        /// <summary>The floor this view draws.</summary>
        public GuiFloor GFloor { get; set; }
        /// <summary>Level of the storey top, mm.</summary>
        public double GLevel { get; set; }
        /// <summary>Storey height, mm.</summary>
        public double GHeight { get; set; }
        /// <summary>Elements drawn in this view.</summary>
        public List<DbElement> Elements { get; } = new List<DbElement>();

        public List<DbElement> GetElements(GuiEleFilter filter)
        {
            return Elements.Where(filter.Passes).ToList();
        }
    }

    /// <summary>Passes the elements of the kind it names (the element class name).</summary>
    public class GuiEleFilter
    {
        readonly string kind;
        public GuiEleFilter(string kind) { this.kind = kind; }
        public bool Passes(DbElement element) { return element.GetType().Name == kind; }
    }
}
