using RevitAPI_Pub;

namespace MyClass
{
    /// <summary>Picking filter that accepts beams: structural framing instances.</summary>
    public class MyBeamSelectionFilter : ISelectionFilter
    {
        Document doc = null;
        public MyBeamSelectionFilter(Document document)
        {
            doc = document;
        }

        public bool AllowElement(Element elem)
        {
            return elem is FamilyInstance && elem.CategoryId == BuiltInCategory.OST_StructuralFraming;
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            // A picked reference is judged by its element, so the same rule applies whether a beam
            // is picked whole or by a reference.
            return AllowElement(doc.GetElement(reference));
        }
    }
}
