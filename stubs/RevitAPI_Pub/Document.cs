// Stand-in for the Revit host's API (RevitAPI_Pub): the in-memory document, its transactions and
// the creation of instances.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RevitAPI_Pub
{
    public class Document
    {
        readonly List<Element> elements = new List<Element>();
        int nextId = 1;
        List<Action> undo;

        /// <summary>A new document holds a floor-plan view type, as a host template does.</summary>
        public Document() : this(null) { }
        public Document(string pathName)
        {
            PathName = pathName ?? "";
            Add(new ViewFamilyType { ViewFamily = ViewFamily.FloorPlan, Name = "楼层平面" });
        }
        /// <summary>Full path of the model file; empty for a model never saved.</summary>
        public string PathName { get; }
        public string Title { get { return Path.GetFileNameWithoutExtension(PathName.Replace('\\', '/')); } }
        public View ActiveView { get; set; }
        public Creation Create { get { return new Creation(this); } }

        internal IEnumerable<Element> Elements { get { return elements; } }

        /// <summary>Puts a new element into the document and gives it its id.</summary>
        public void Add(Element element)
        {
            element.Document = this;
            element.Id = new ElementId(nextId++);
            elements.Add(element);
            Record(() => elements.Remove(element));
        }

        public Element GetElement(ElementId id)
        {
            if (id == null) return null;
            return elements.FirstOrDefault(e => e.Id == id);
        }
        public Element GetElement(string uniqueId) { return elements.FirstOrDefault(e => e.UniqueId == uniqueId); }
        public Element GetElement(Reference reference) { return GetElement(reference.ElementId); }

        /// <summary>
        /// This stub returns only the given id; Revit also returns the ids of the elements deleted
        /// along with it.
        /// </summary>
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            Element e = GetElement(elementId);
            if (e == null) throw new ArgumentException("The element " + elementId + " does not exist in the document.");
            int index = elements.IndexOf(e);
            elements.RemoveAt(index);
            Record(() => elements.Insert(index, e));
            return new List<ElementId> { elementId };
        }

        /// <summary>
        /// Loads a family file: the family is named after the file and holds one type of the same
        /// name. The file must exist; its content is host data the stand-in does not read.
        /// </summary>
        public bool LoadFamily(string filename, out Family family)
        {
            family = null;
            if (!File.Exists(filename)) return false;
            string name = Path.GetFileNameWithoutExtension(filename.Replace('\\', '/'));
            if (elements.OfType<Family>().Any(f => f.Name == name)) return false;
            // Revit reads the family and its types from the file; this stub makes one type named
            // after the file, whatever the file holds.
            family = new Family { Name = name };
            Add(family);
            FamilySymbol symbol = new FamilySymbol { Name = name, Family = family };
            Add(symbol);
            family.symbolIds.Add(symbol.Id);
            return true;
        }

        internal void Begin()
        {
            if (undo != null) throw new InvalidOperationException("A transaction is already open in this document.");
            undo = new List<Action>();
        }
        internal void End(bool commit)
        {
            if (!commit) for (int i = undo.Count - 1; i >= 0; i--) undo[i]();
            undo = null;
        }
        /// <summary>
        /// This stub keeps a change made outside a transaction, with no undo; Revit throws when a
        /// document is modified outside a transaction.
        /// </summary>
        internal void Record(Action step) { undo?.Add(step); }
    }

    /// <summary>The document's creation methods (document.Create).</summary>
    public class Creation
    {
        readonly Document doc;
        internal Creation(Document document) { doc = document; }

        /// <summary>A framing member along a curve, on a level.</summary>
        public FamilyInstance NewFamilyInstance(Curve curve, FamilySymbol symbol, Level level, StructuralType structuralType)
        {
            // The category is fixed here; in Revit an instance takes its category from its
            // symbol's family.
            FamilyInstance fi = new FamilyInstance { Symbol = symbol, CategoryId = BuiltInCategory.OST_StructuralFraming };
            fi.Location = new LocationCurve();
            ((LocationCurve)fi.Location).Curve = curve;
            return Place(fi, level);
        }
        /// <summary>A point-based member (a column) on a level.</summary>
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Level level, StructuralType structuralType)
        {
            // Here the category comes from structuralType, not from the symbol's family as it does
            // in Revit.
            FamilyInstance fi = new FamilyInstance { Symbol = symbol, CategoryId = structuralType == StructuralType.Column ? BuiltInCategory.OST_StructuralColumns : BuiltInCategory.OST_StructuralFraming };
            fi.Location = new LocationPoint();
            ((LocationPoint)fi.Location).Point = location;
            return Place(fi, level);
        }
        /// <summary>An annotation drawn in one view.</summary>
        public FamilyInstance NewFamilyInstance(XYZ origin, FamilySymbol symbol, View specView)
        {
            // This stub always makes a generic annotation; Revit uses the category of the symbol's
            // family.
            AnnotationSymbol an = new AnnotationSymbol { Symbol = symbol, CategoryId = BuiltInCategory.OST_GenericAnnotation, OwnerViewId = specView.Id };
            an.Location = new LocationPoint();
            ((LocationPoint)an.Location).Point = origin;
            doc.Add(an);
            return an;
        }
        FamilyInstance Place(FamilyInstance fi, Level level)
        {
            fi.LevelId = level.Id;
            doc.Add(fi);
            fi.get_Parameter(BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM).Set(level.Id);
            return fi;
        }
    }

    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed }

    public class Transaction : IDisposable
    {
        readonly Document doc;
        FailureHandlingOptions options = new FailureHandlingOptions();
        public Transaction(Document document) { doc = document; }
        public Transaction(Document document, string name) { doc = document; }
        public TransactionStatus Status { get; private set; } = TransactionStatus.Uninitialized;
        /// <summary>
        /// This stub starts a transaction that has no name; Revit throws InvalidOperationException
        /// in that case.
        /// </summary>
        public TransactionStatus Start()
        {
            doc.Begin();
            return Status = TransactionStatus.Started;
        }
        public TransactionStatus Start(string name) { return Start(); }
        public TransactionStatus Commit()
        {
            if (Status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
            options.preprocessor?.PreprocessFailures(new FailuresAccessor());
            doc.End(true);
            return Status = TransactionStatus.Committed;
        }
        public TransactionStatus RollBack()
        {
            if (Status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
            doc.End(false);
            if (options.clearAfterRollback) options.preprocessor = null;
            return Status = TransactionStatus.RolledBack;
        }
        public FailureHandlingOptions GetFailureHandlingOptions() { return options; }
        public void SetFailureHandlingOptions(FailureHandlingOptions failureOptions) { options = failureOptions; }
        /// <summary>A transaction left open is rolled back, as in the host.</summary>
        public void Dispose() { if (Status == TransactionStatus.Started) RollBack(); }
    }

    public class FailureHandlingOptions
    {
        internal IFailuresPreprocessor preprocessor;
        internal bool clearAfterRollback;
        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor failuresPreprocessor) { preprocessor = failuresPreprocessor; return this; }
        public FailureHandlingOptions SetClearAfterRollback(bool clearAfterRollback) { this.clearAfterRollback = clearAfterRollback; return this; }
    }

    public enum FailureProcessingResult { Continue }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    /// <summary>The warnings of a transaction being committed; the stand-in raises none.</summary>
    public class FailuresAccessor
    {
        readonly List<FailureMessageAccessor> messages = new List<FailureMessageAccessor>();
        public IList<FailureMessageAccessor> GetFailureMessages() { return messages.ToList(); }
        public void DeleteWarning(FailureMessageAccessor failure) { messages.Remove(failure); }
    }

    public class FailureMessageAccessor
    {
    }
}
