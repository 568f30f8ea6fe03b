using System;
using System.Collections.Generic;

namespace MyClass
{
    /// <summary>
    /// 梁标注文字：一个标注族实例（集中标注或原位钢筋标注）读出的文字、位置、角度与引线参数。
    /// Positions are model millimetres; the leader lengths dou1..dou4 are the family's paper
    /// lengths times 30479.99995367, i.e. model millimetres at a scale of 1:100.
    /// </summary>
    public class CMyBeamText1
    {
        public RevitAPI_Pub.AnnotationSymbol AnSym = null;
        /// <summary>平台上的标注图元</summary>
        public GuiDB.DbElement gEle = null;
        public RevitAPI_Pub.ElementId eleId = null;
        public string UniqueId = null;
        /// <summary>第一行…第五行</summary>
        public string[] theStr = new string[5];
        /// <summary>插入点（mm），没有标注时为 null</summary>
        public CMyPoint strPt = null;
        /// <summary>文字的读向角度（度），转换后为源与目标的角度差</summary>
        public double strAng = 0;
        /// <summary>实例 X 轴的角度（度）</summary>
        public double lineAng = 0;
        // 集中标注：左右反向、上下反向、引线弯折、弯折反向、显示圆点、同向弯折；
        // 原位标注：文字中心对齐、文字左对齐、文字右对齐
        public int bl1 = 0;
        public int bl2 = 0;
        public int bl3 = 0;
        public int bl4 = 0;
        public int bl5 = 0;
        public int bl6 = 0;
        /// <summary>显示引线（平台）</summary>
        public int bl7 = 0;
        // 引线总长、引线弯折平段长、引线弯折下段长、圆点直径
        public double dou1 = 0;
        public double dou2 = 0;
        public double dou3 = 0;
        public double dou4 = 0;
        /// <summary>文字行数</summary>
        public int int1 = 0;
        /// <summary>"关联"：两个坐标值后接关联梁段的 UniqueId，以 ';' 分隔</summary>
        public string ReleId = "";
        /// <summary>关联梁跨的序号（CheckFocusRela 填写）</summary>
        public List<int> BeamSpanIndexs = new List<int>();
        /// <summary>异向原位标注</summary>
        public bool IfOpposite = false;
        /// <summary>传递时是否修改该标注</summary>
        public bool ifPass = false;

        /// <summary>
        /// 梁编号：第一行的第一段（以空格或 ';' 分隔），没有时为 ""。
        /// </summary>
        public string FocusNum
        {
            get
            {
                List<string> strs = theStr[0] == null ? new List<string>() : MyFunction.Function.StringSplit(theStr[0]);
                return strs.Count > 0 ? strs[0] : "";
            }
        }

        /// <summary>
        /// 0 = 只注编号的简化标注（其余行为空），1 = 带编号的完整集中标注，2 = 无编号。
        /// A number starts with a Latin letter (KL1, WKL2(3), L5…); a first line that is empty,
        /// "!!!!!" or starts otherwise (such as "300x600") carries no number.
        /// </summary>
        public int IfSimp
        {
            get
            {
                string num = FocusNum;
                if (num == "" || !((num[0] >= 'A' && num[0] <= 'Z') || (num[0] >= 'a' && num[0] <= 'z')))
                {
                    return 2;
                }
                for (int i = 1; i < theStr.Length; i++)
                {
                    if (theStr[i] != null && theStr[i].Trim() != "" && theStr[i] != "!!!!!")
                    {
                        return 1;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// 引线指向点（mm）：自插入点沿实例 Y 轴反向（上下反向时正向）走引线总长，引线弯折时再沿
        /// X 轴（弯折反向时反向）走平段长。Lengths are taken at the drawing scale Sc.
        /// </summary>
        public CMyPoint GetFocusPt(int Sc)
        {
            double a = lineAng * Math.PI / 180;
            double ux = Math.Cos(a);
            double uy = Math.Sin(a);
            double side = bl2 == 1 ? 1 : -1;
            double len = dou1 * Sc / 100;
            double x = strPt.x - uy * len * side;
            double y = strPt.y + ux * len * side;
            if (bl3 == 1)
            {
                double flat = dou2 * Sc / 100 * (bl4 == 1 ? -1 : 1);
                x += ux * flat;
                y += uy * flat;
            }
            return new CMyPoint(x, y, 0);
        }

        /// <summary>
        /// 文字宽度（mm）：前 lineNum 行中最宽一行。每个字符在 1:100 下的宽度：普通字符
        /// normalWidth，汉字与全角字符 wideWidth，空格与窄标点 narrowWidth；按比例 Sc 换算。
        /// </summary>
        public double CalTextWidth2(int lineNum, int Sc, int normalWidth, int wideWidth, int narrowWidth)
        {
            double width = 0;
            for (int i = 0; i < lineNum && i < theStr.Length; i++)
            {
                if (theStr[i] == null)
                {
                    continue;
                }
                double w = 0;
                foreach (char c in theStr[i])
                {
                    if (c > 0x2E7F)
                    {
                        w += wideWidth;
                    }
                    else if (" .,;:'!|()[]-".IndexOf(c) >= 0)
                    {
                        w += narrowWidth;
                    }
                    else
                    {
                        w += normalWidth;
                    }
                }
                width = Math.Max(width, w);
            }
            return width * Sc / 100;
        }
    }
}
