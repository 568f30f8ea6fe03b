using RevitAPI_Pub;

namespace MyClass
{
    /// <summary>
    /// Picking filter that accepts beam focus labels: annotations of the type
    /// "梁集中标注(3mm)", the only ones read as labels.
    /// </summary>
    public class MyBeamFocusSelectionFilter : ISelectionFilter
    {
        Document doc = null;
        public MyBeamFocusSelectionFilter(Document document)
        {
            doc = document;
        }

        public bool AllowElement(Element elem)
        {
            return elem is AnnotationSymbol && elem.Name == "梁集中标注(3mm)";
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            return AllowElement(doc.GetElement(reference));
        }
    }
}
