// Stand-in for the Revit host's API (RevitAPI_Pub): the kinds of element the add-in works with.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RevitAPI_Pub
{
    public enum StructuralType { NonStructural, Beam, Column }

    public enum ViewFamily { FloorPlan }

    public class Family : Element
    {
        internal readonly List<ElementId> symbolIds = new List<ElementId>();
        public ISet<ElementId> GetFamilySymbolIds() { return new HashSet<ElementId>(symbolIds); }
    }

    public class FamilySymbol : Element
    {
        public Family Family { get; internal set; }
        public string FamilyName { get { return Family?.Name; } }
        public bool IsActive { get; private set; }
        public void Activate() { IsActive = true; }
    }

    public class Instance : Element
    {
        /// <summary>Axes of the instance: its X axis turns with the location's rotation.</summary>
        public Transform GetTransform()
        {
            // Only BasisX is filled in this stub, from the point location's rotation (0 for any
            // other location); Revit's GetTransform also gives the origin and the Y and Z axes.
            double a = (Location as LocationPoint)?.Rotation ?? 0;
            return new Transform
            {
                BasisX = new XYZ(Math.Cos(a), Math.Sin(a), 0),
            };
        }
    }

    public class FamilyInstance : Instance
    {
        FamilySymbol symbol;
        public FamilySymbol Symbol
        {
            get { return symbol; }
            set { FamilySymbol old = symbol; Record(() => symbol = old); symbol = value; }
        }
        /// <summary>An instance is named after its type, as in the host.</summary>
        public override string Name { get { return symbol?.Name; } set { } }
    }

    public class AnnotationSymbol : FamilyInstance
    {
    }

    public class Level : Element
    {
        double elevation;
        public Level() { CategoryId = BuiltInCategory.OST_Levels; }
        /// <summary>Elevation in feet.</summary>
        public double Elevation
        {
            get { return elevation; }
            set { double old = elevation; Record(() => elevation = old); elevation = value; }
        }
        public static Level Create(Document document, double elevation)
        {
            Level level = new Level();
            level.elevation = elevation;
            document.Add(level);
            return level;
        }
    }

    public class View : Element
    {
        readonly Dictionary<ElementId, OverrideGraphicSettings> overrides = new Dictionary<ElementId, OverrideGraphicSettings>();
        int scale = 100;
        public View() { CategoryId = BuiltInCategory.OST_Views; }
        public int Scale
        {
            get { return scale; }
            set { int old = scale; Record(() => scale = old); scale = value; }
        }
        public Level GenLevel { get; internal set; }
        public void SetElementOverrides(ElementId elementId, OverrideGraphicSettings overrideGraphicSettings)
        {
            bool had = overrides.TryGetValue(elementId, out OverrideGraphicSettings old);
            Record(() => { if (had) overrides[elementId] = old; else overrides.Remove(elementId); });
            overrides[elementId] = new OverrideGraphicSettings(overrideGraphicSettings);
        }
        public OverrideGraphicSettings GetElementOverrides(ElementId elementId)
        {
            return overrides.TryGetValue(elementId, out OverrideGraphicSettings o) ? new OverrideGraphicSettings(o) : new OverrideGraphicSettings();
        }
    }

    public class ViewPlan : View
    {
        public static ViewPlan Create(Document document, ElementId viewFamilyTypeId, ElementId levelId)
        {
            if (!(document.GetElement(viewFamilyTypeId) is ViewFamilyType)) throw new ArgumentException("viewFamilyTypeId is not a view family type.");
            if (!(document.GetElement(levelId) is Level level)) throw new ArgumentException("levelId is not a level.");
            ViewPlan plan = new ViewPlan { GenLevel = level, LevelId = level.Id };
            document.Add(plan);
            plan.Name = level.Name;
            return plan;
        }
    }

    public class ViewFamilyType : Element
    {
        public ViewFamily ViewFamily { get; internal set; }
    }

    public class RevisionCloud : Element
    {
        /// <summary>A cloud drawn in a view; its tag text is read through TAG_TEXT.</summary>
        public static RevisionCloud Create(Document document, View view, IList<Curve> curves)
        {
            // The curves argument is ignored in this stub; in Revit they form the cloud's sketch.
            RevisionCloud cloud = new RevisionCloud { CategoryId = BuiltInCategory.OST_RevisionClouds, OwnerViewId = view.Id };
            document.Add(cloud);
            return cloud;
        }
    }

    public class Wall : Element
    {
        public double Width { get; set; }
        public static Wall Create(Document document, Curve curve, ElementId levelId, bool structural)
        {
            // The structural flag is ignored in this stub; in Revit it sets the wall's structural
            // usage.
            Wall wall = new Wall { CategoryId = BuiltInCategory.OST_Walls, LevelId = levelId };
            wall.Location = new LocationCurve();
            ((LocationCurve)wall.Location).Curve = curve;
            document.Add(wall);
            return wall;
        }
    }
}
