/*
 * Restricts element picking to elements whose name exactly equals one of eight fixed beam display
 * names.
 */
using RevitAPI_Pub;

namespace BeamDe_EB
{
    public class MyBeamSpanFilter : ISelectionFilter//只能选择梁元素的过滤器
    {
        /// <summary>
        /// Used only by AllowReference to resolve a picked reference to its element.
        /// </summary>
        Document doc = null;
        public MyBeamSpanFilter(Document document)//过滤器实例引用时，要提供
        {
            doc = document;
        }

        /// <summary>
        /// The counter only ever becomes 0 or 1, so any match returns true.
        /// </summary>
        public bool AllowElement(Element elem)
        {
            int beamType = 0;

            if (elem.Name == "简洁显示_次梁") beamType++;
            else if (elem.Name == "简洁显示_框架梁") beamType++;
            else if (elem.Name == "简洁显示_框支梁") beamType++;
            else if (elem.Name == "简洁显示_连梁") beamType++;
            else if (elem.Name == "简洁显示_屋框梁") beamType++;
            else if (elem.Name == "简洁显示_悬挑梁") beamType++;
            else if (elem.Name == "简洁显示_框连梁") beamType++;
            else if (elem.Name == "简洁显示_关闭") beamType++;

            if (beamType != 0) return true;
            else return false;
        }

        /// <summary>
        /// Accepts a reference under the same names as AllowElement, looking the element up again
        /// for each comparison.
        /// </summary>
        public bool AllowReference(Reference reference, XYZ position)
        {
            int beamType = 0;
            
            if (doc.GetElement(reference).Name == "简洁显示_次梁") beamType++;
            else if (doc.GetElement(reference).Name == "简洁显示_框架梁") beamType++;
            else if (doc.GetElement(reference).Name == "简洁显示_框支梁") beamType++;
            else if (doc.GetElement(reference).Name == "简洁显示_连梁") beamType++;
            else if (doc.GetElement(reference).Name == "简洁显示_屋框梁") beamType++;
            else if (doc.GetElement(reference).Name == "简洁显示_悬挑梁") beamType++;
            else if (doc.GetElement(reference).Name == "简洁显示_框连梁") beamType++;
            else if (doc.GetElement(reference).Name == "简洁显示_关闭") beamType++;

            if (beamType != 0) return true;
            else return false;
        }
    }
}
