// Stand-in for the Revit host's API (RevitAPI_Pub): element collectors and their filters, and
// view graphics overrides.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RevitAPI_Pub
{
    public abstract class ElementFilter
    {
        public abstract bool PassesElement(Element element);
    }

    /// <summary>Passes elements of a class or of a class derived from it.</summary>
    public class ElementClassFilter : ElementFilter
    {
        readonly Type type;
        public ElementClassFilter(Type type) { this.type = type; }
        public override bool PassesElement(Element element) { return type.IsInstanceOfType(element); }
    }

    public class ElementCategoryFilter : ElementFilter
    {
        readonly BuiltInCategory category;
        public ElementCategoryFilter(BuiltInCategory category) { this.category = category; }
        public override bool PassesElement(Element element) { return element.CategoryId == category; }
    }

    public class LogicalAndFilter : ElementFilter
    {
        readonly ElementFilter a, b;
        public LogicalAndFilter(ElementFilter filter1, ElementFilter filter2) { a = filter1; b = filter2; }
        public override bool PassesElement(Element element) { return a.PassesElement(element) && b.PassesElement(element); }
    }

    public class LogicalOrFilter : ElementFilter
    {
        readonly ElementFilter a, b;
        public LogicalOrFilter(ElementFilter filter1, ElementFilter filter2) { a = filter1; b = filter2; }
        public override bool PassesElement(Element element) { return a.PassesElement(element) || b.PassesElement(element); }
    }

    /// <summary>The elements of a document that pass every filter applied to the collector.</summary>
    public class FilteredElementCollector : IEnumerable<Element>
    {
        readonly Document doc;
        readonly List<ElementFilter> filters = new List<ElementFilter>();
        public FilteredElementCollector(Document document) { doc = document; }
        public FilteredElementCollector WherePasses(ElementFilter filter) { filters.Add(filter); return this; }
        public FilteredElementCollector OfClass(Type type) { return WherePasses(new ElementClassFilter(type)); }
        public IList<Element> ToElements() { return doc.Elements.Where(e => filters.All(f => f.PassesElement(e))).ToList(); }
        public Element FirstElement() { return ToElements().FirstOrDefault(); }
        public IEnumerator<Element> GetEnumerator() { return ToElements().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Color
    {
        public Color(byte red, byte green, byte blue) { Red = red; Green = green; Blue = blue; }
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
    }

    /// <summary>
    /// How one element is drawn in one view: its projection line colour, null when unset. The fill
    /// colours only draw, and this stand-in draws nothing, so they are not kept.
    /// </summary>
    public class OverrideGraphicSettings
    {
        public OverrideGraphicSettings() { }
        public OverrideGraphicSettings(OverrideGraphicSettings other)
        {
            ProjectionLineColor = other.ProjectionLineColor;
        }
        public Color ProjectionLineColor { get; private set; }
        public OverrideGraphicSettings SetProjectionLineColor(Color color) { ProjectionLineColor = color; return this; }
        public OverrideGraphicSettings SetCutForegroundPatternColor(Color color) { return this; }
        public OverrideGraphicSettings SetSurfaceForegroundPatternColor(Color color) { return this; }
    }
}
