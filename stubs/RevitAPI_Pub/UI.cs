// Stand-in for the Revit host's API (RevitAPI_Pub): the host's user interface. What a person does in
// the host (picking, pressing Esc) is answered from a queue that the caller fills before the call; an
// empty queue is Esc, which the host reports as OperationCanceledException. A dialog is answered Close.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RevitAPI_Pub
{
    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; }
    }

    public enum Result { Succeeded, Failed }

    public class ElementSet : List<Element>
    {
    }

    /// <summary>A command the host runs when the user picks it (named in the .addin manifest).</summary>
    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public class Rectangle
    {
        public Rectangle(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }

    public class UIApplication
    {
        public UIApplication(Document document) { ActiveUIDocument = new UIDocument(document); }
        public UIDocument ActiveUIDocument { get; }
        /// <summary>Screen rectangle of the host's main window.</summary>
        public Rectangle MainWindowExtents { get; } = new Rectangle(0, 0, 1920, 1080);

        /// <summary>The host's idle loop: runs the external events raised since the last call.</summary>
        public int RunExternalEvents()
        {
            List<IExternalEventHandler> handlers = ExternalEvent.pending.ToList();
            ExternalEvent.pending.Clear();
            foreach (IExternalEventHandler h in handlers) h.Execute(this);
            return handlers.Count;
        }
    }

    public class UIDocument
    {
        readonly List<UIView> openViews = new List<UIView>();
        public UIDocument(Document document) { Document = document; Selection = new Selection(document); }
        public Document Document { get; }
        public Selection Selection { get; }
        /// <summary>Setting it opens the view, if not open yet, and makes it the document's active view.</summary>
        public View ActiveView
        {
            set
            {
                if (!openViews.Any(v => v.ViewId == value.Id)) openViews.Add(new UIView(value.Id));
                Document.ActiveView = value;
            }
        }
        public IList<UIView> GetOpenUIViews()
        {
            if (Document.ActiveView != null && !openViews.Any(v => v.ViewId == Document.ActiveView.Id)) openViews.Add(new UIView(Document.ActiveView.Id));
            return openViews.ToList();
        }
    }

    /// <summary>A view's window; it remembers the rectangle it was last zoomed to.</summary>
    public class UIView
    {
        internal UIView(ElementId viewId) { ViewId = viewId; }
        public ElementId ViewId { get; }
        public XYZ[] ZoomCorners { get; private set; }
        public void ZoomToFit() { }
        public void ZoomAndCenterRectangle(XYZ viewCorner1, XYZ viewCorner2) { ZoomCorners = new[] { viewCorner1, viewCorner2 }; }
    }

    public enum ObjectType { Element }

    public class Reference
    {
        public Reference(Element element) { ElementId = element.Id; }
        public ElementId ElementId { get; }
    }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }

    /// <summary>
    /// Picking in the host. Answers come from the queue in order: an Element for PickObject, an XYZ
    /// for PickPoint, a list of elements for PickElementsByRectangle. An element the filter refuses
    /// could not have been picked, so it is a mistake of the caller.
    /// </summary>
    public class Selection
    {
        readonly Document doc;
        internal Selection(Document document) { doc = document; }
        public Queue<object> Answers { get; } = new Queue<object>();

        object Next(string prompt)
        {
            if (Answers.Count == 0) throw new OperationCanceledException("Esc");
            return Answers.Dequeue();
        }
        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            Element e = (Element)Next(statusPrompt);
            if (!selectionFilter.AllowElement(e) || !selectionFilter.AllowReference(new Reference(e), null)) throw new InvalidOperationException("The filter does not let this element be picked.");
            return new Reference(e);
        }
        public XYZ PickPoint(string statusPrompt) { return (XYZ)Next(statusPrompt); }
        public IList<Element> PickElementsByRectangle(ISelectionFilter selectionFilter, string statusPrompt)
        {
            return ((IEnumerable<Element>)Next(statusPrompt)).Where(selectionFilter.AllowElement).ToList();
        }
    }

    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);
    }

    public enum ExternalEventRequest { Accepted, Pending }

    /// <summary>A request to run a handler in the host's API context; the host runs it later.</summary>
    public class ExternalEvent
    {
        internal static readonly List<IExternalEventHandler> pending = new List<IExternalEventHandler>();
        readonly IExternalEventHandler handler;
        ExternalEvent(IExternalEventHandler handler) { this.handler = handler; }
        public static ExternalEvent Create(IExternalEventHandler handler) { return new ExternalEvent(handler); }
        public ExternalEventRequest Raise()
        {
            if (pending.Contains(handler)) return ExternalEventRequest.Pending;
            pending.Add(handler);
            return ExternalEventRequest.Accepted;
        }
    }

    public enum TaskDialogCommandLinkId { CommandLink1, CommandLink2 }

    public enum TaskDialogResult { Close, CommandLink1 }

    /// <summary>The host's dialog. The user closes it: Show() answers Close.</summary>
    public class TaskDialog
    {
        public TaskDialog(string title) { }
        public string MainContent { get; set; }
        public void AddCommandLink(TaskDialogCommandLinkId id, string mainInstruction) { }
        public TaskDialogResult Show() { return TaskDialogResult.Close; }
    }
}
