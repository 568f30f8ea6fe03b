// Stand-in for the Revit host's API (RevitAPI_Pub): element ids, elements and their parameters.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RevitAPI_Pub
{
    public class ElementId
    {
        public ElementId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
        public static ElementId InvalidElementId { get { return new ElementId(-1); } }
        public static bool operator ==(ElementId a, ElementId b)
        {
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return ReferenceEquals(a, b);
            return a.IntegerValue == b.IntegerValue;
        }
        public static bool operator !=(ElementId a, ElementId b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is ElementId e && e.IntegerValue == IntegerValue; }
        public override int GetHashCode() { return IntegerValue; }
        public override string ToString() { return IntegerValue.ToString(); }
    }

    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_GenericAnnotation,
        OST_StructuralFraming,
        OST_StructuralColumns,
        OST_Walls,
        OST_RevisionClouds,
        OST_Levels,
        OST_Views,
    }

    public enum BuiltInParameter
    {
        INSTANCE_REFERENCE_LEVEL_PARAM,
        STRUCTURAL_BEAM_END0_ELEVATION,
        STRUCTURAL_BEAM_END1_ELEVATION,
        TAG_TEXT,
        Z_JUSTIFICATION,
        INSTANCE_ELEVATION_PARAM,
        INSTANCE_FREE_HOST_OFFSET_PARAM,
        INSTANCE_SCHEDULE_ONLY_LEVEL_PARAM,
        RBS_BEAM_TYPE_COMMENTS,
    }

    public class Definition
    {
        internal Definition(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>
    /// One named value on an element. The stand-in knows no family definitions, so every name an
    /// element is asked for exists on it, empty until set.
    /// </summary>
    public class Parameter
    {
        readonly Element owner;
        object value;
        internal Parameter(Element owner, string name) { this.owner = owner; Definition = new Definition(name); }
        public Definition Definition { get; }
        public string AsString() { return value as string; }
        public int AsInteger()
        {
            if (value is int i) return i;
            if (value is ElementId e) return e.IntegerValue;
            return 0;
        }
        public double AsDouble()
        {
            if (value is double d) return d;
            if (value is int i) return i;
            return 0;
        }
        public ElementId AsElementId() { return value as ElementId ?? ElementId.InvalidElementId; }
        public bool Set(string s) { return Store(s); }
        public bool Set(int i) { return Store(i); }
        public bool Set(double d) { return Store(d); }
        public bool Set(ElementId id)
        {
            if (id == null) throw new ArgumentNullException("value");
            return Store(id);
        }
        /// <summary>
        /// This stub stores any value and returns true, whatever type the parameter held before;
        /// Revit does not store a value of another storage type.
        /// </summary>
        bool Store(object v)
        {
            object old = value;
            owner.Record(() => value = old);
            value = v;
            return true;
        }
    }

    public class Element
    {
        readonly List<Parameter> parameters = new List<Parameter>();
        readonly Dictionary<BuiltInParameter, Parameter> builtIns = new Dictionary<BuiltInParameter, Parameter>();
        Location location;
        string name;

        public Element() { UniqueId = Guid.NewGuid().ToString(); }
        public Document Document { get; internal set; }
        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        public string UniqueId { get; }
        public virtual string Name
        {
            get { return name; }
            set { string old = name; Record(() => name = old); name = value; }
        }
        public BuiltInCategory CategoryId { get; set; } = BuiltInCategory.INVALID;
        public ElementId OwnerViewId { get; internal set; } = ElementId.InvalidElementId;
        public ElementId LevelId { get; internal set; } = ElementId.InvalidElementId;
        public Location Location
        {
            get { return location; }
            internal set { location = value; if (value != null) value.Owner = this; }
        }

        public IList<Parameter> GetParameters(string name)
        {
            Parameter p = parameters.FirstOrDefault(x => x.Definition.Name == name);
            if (p == null)
            {
                p = new Parameter(this, name);
                parameters.Add(p);
            }
            return new List<Parameter> { p };
        }
        /// <summary>
        /// This stub never returns null; Revit returns null for a name the element does not have.
        /// </summary>
        public Parameter LookupParameter(string name) { return GetParameters(name)[0]; }
        public IList<Parameter> Parameters { get { return parameters.ToList(); } }
        /// <summary>
        /// This stub creates a built-in parameter the element lacks and names it after the enum
        /// member; Revit returns null instead and names parameters by their display name.
        /// </summary>
        public Parameter get_Parameter(BuiltInParameter parameterId)
        {
            if (!builtIns.TryGetValue(parameterId, out Parameter p))
            {
                p = new Parameter(this, parameterId.ToString());
                builtIns[parameterId] = p;
            }
            return p;
        }

        /// <summary>Keeps the undo step of a change while a transaction of the document is open.</summary>
        internal void Record(Action undo) { Document?.Record(undo); }
    }
}
