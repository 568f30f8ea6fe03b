using System;
using RevitAPI_Pub;

namespace MyClass
{
    /// <summary>
    /// 梁原位分段标注：一段沿梁的标注线，自插入点向左、向右各有一段长度。
    /// </summary>
    public class CMySubStirrText
    {
        public AnnotationSymbol AnSym = null;
        /// <summary>平台上的标注图元</summary>
        public GuiDB.DbElement gEle = null;
        /// <summary>插入点（mm）</summary>
        public CMyPoint thePt = null;
        /// <summary>实例 X 轴的角度（度）</summary>
        public double ang = 0;
        // 分段左侧长、分段右侧长、分段标注高，按族参数原值保存
        public double longL = 0;
        public double longR = 0;
        public double subH = 0;
        /// <summary>所在视图的比例，族参数为图纸长度</summary>
        public int scale = 100;

        public CMySubStirrText(AnnotationSymbol anSym, int Sc)
        {
            AnSym = anSym;
            scale = Sc;
            XYZ pt = (anSym.Location as LocationPoint).Point;
            thePt = new CMyPoint(pt.X * 304.8, pt.Y * 304.8, 0);
            XYZ vA = anSym.GetTransform().BasisX;
            ang = Math.Atan2(vA.Y, vA.X) * 180 / Math.PI;
            foreach (Parameter parameter in anSym.Parameters)
            {
                if (parameter.Definition.Name == "分段左侧长")
                {
                    longL = parameter.AsDouble();
                }
                else if (parameter.Definition.Name == "分段右侧长")
                {
                    longR = parameter.AsDouble();
                }
                else if (parameter.Definition.Name == "分段标注高")
                {
                    subH = parameter.AsDouble();
                }
            }
        }

        /// <summary>
        /// 平台上的分段标注：DoubleParams 为左侧长、右侧长（族参数原值 × 30480）与标注高。
        /// </summary>
        public CMySubStirrText(GuiDB.SubReinStr_B ele, int Sc)
        {
            gEle = ele;
            scale = Sc;
            thePt = new CMyPoint(ele.ConPts[0].X, ele.ConPts[0].Y, 0);
            ang = ele.Ang;
            longL = ele.DoubleParams[0].Value / 30480;
            longR = ele.DoubleParams[1].Value / 30480;
            subH = ele.DoubleParams[2].Value;
        }

        /// <summary>
        /// 标注线（mm）：插入点沿 X 轴向左 longL、向右 longR，按视图比例换成模型长度。
        /// </summary>
        public CMyLine GetLine()
        {
            double a = ang * Math.PI / 180;
            double l = longL * 304.8 * scale;
            double r = longR * 304.8 * scale;
            CMyPoint st = new CMyPoint(thePt.x - Math.Cos(a) * l, thePt.y - Math.Sin(a) * l, 0);
            CMyPoint end = new CMyPoint(thePt.x + Math.Cos(a) * r, thePt.y + Math.Sin(a) * r, 0);
            return new CMyLine(st, end);
        }

        public CMyPoint GetMidPt()
        {
            CMyLine line = GetLine();
            return new CMyPoint((line.Stx + line.Endx) / 2, (line.Sty + line.Endy) / 2, 0);
        }
    }
}
