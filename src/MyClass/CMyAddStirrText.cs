using RevitAPI_Pub;

namespace MyClass
{
    /// <summary>
    /// 吊筋+附加箍筋标注：插入点与两段文字的偏移。
    /// </summary>
    public class CMyAddStirrText
    {
        public AnnotationSymbol AnSym = null;
        /// <summary>平台上的标注图元</summary>
        public GuiDB.DbElement gEle = null;
        /// <summary>插入点（mm）</summary>
        public CMyPoint Pt = null;
        // 箍筋文字偏移X/Y、吊筋文字偏移X/Y，按族参数原值保存
        public double X1 = 0;
        public double Y1 = 0;
        public double X2 = 0;
        public double Y2 = 0;

        public CMyAddStirrText(AnnotationSymbol anSym)
        {
            AnSym = anSym;
            XYZ pt = (anSym.Location as LocationPoint).Point;
            Pt = new CMyPoint(pt.X * 304.8, pt.Y * 304.8, 0);
            foreach (Parameter parameter in anSym.Parameters)
            {
                if (parameter.Definition.Name == "箍筋文字偏移X")
                {
                    X1 = parameter.AsDouble();
                }
                else if (parameter.Definition.Name == "箍筋文字偏移Y")
                {
                    Y1 = parameter.AsDouble();
                }
                else if (parameter.Definition.Name == "吊筋文字偏移X")
                {
                    X2 = parameter.AsDouble();
                }
                else if (parameter.Definition.Name == "吊筋文字偏移Y")
                {
                    Y2 = parameter.AsDouble();
                }
            }
        }
    }
}
