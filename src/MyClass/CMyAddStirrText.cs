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

        /// <summary>平台上的吊筋+附加箍筋：Dou2-Dou5 为 X1、Y1、X2、Y2。</summary>
        public CMyAddStirrText(GuiDB.AddReinStr_B ele)
        {
            gEle = ele;
            Pt = new CMyPoint(ele.ConPts[0].X, ele.ConPts[0].Y, 0);
            X1 = ele.Dou2;
            Y1 = ele.Dou3;
            X2 = ele.Dou4;
            Y2 = ele.Dou5;
        }
    }
}
