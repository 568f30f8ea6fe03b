using System;
using System.Collections.Generic;
using System.Linq;
using MyClass;
using RevitAPI_Pub;

namespace ProjectPub_EB
{
    /// <summary>
    /// 梁段: a chain of beam elements joined end to end, drawn as one marker (简洁显示_*) in the
    /// plan. Points are the model's millimetres.
    /// </summary>
    public class CSimBeamSpan_Rev
    {
        /// <summary>
        /// The beam elements in chain order, each turned to run from the span's start to its end
        /// by GetSecBeamSpanInfo.
        /// </summary>
        public List<CSimBeamEle_Rev> beamEles = new List<CSimBeamEle_Rev>();

        /// <summary>
        /// Ends of the span as drawn. GetSecBeamSpanInfo takes them from the chain; the edit
        /// operations and GetBeamSpanCutLine move them past the axis before drawing.
        /// </summary>
        public double Stx = 0;
        public double Sty = 0;
        public double Endx = 0;
        public double Endy = 0;
        /// <summary>
        /// A point on the arc between the ends, for a span of arcs.
        /// </summary>
        public double Midx = 0;
        public double Midy = 0;
        public bool IsCyclic = false;                                                               //弧形梁段
        /// <summary>
        /// 1 for a bent span (its elements do not run on one line or one arc), else 0.
        /// </summary>
        public int ifBend = 0;

        /// <summary>
        /// 0 框架梁 KL, 1 框支梁 KZL, 2 次梁 L, 3 悬挑梁 XL, 4 连梁 LL, 6 屋框梁 WKL, 7 框连梁 LLK.
        /// </summary>
        public int BeamSpanType = 2;
        /// <summary>
        /// 1 when the reinforcement of the span is switched off (配筋关闭_BIMI of its elements).
        /// </summary>
        public int IfPj = 0;
        /// <summary>
        /// Type code the user gave the span (梁段类型_BIMI of its elements), null when none.
        /// </summary>
        public string TypeAttr = null;

        /// <summary>
        /// Supports at the start and at the end, numbered from 1 in the floor's lists (0 = none):
        /// column, wall, and the span carrying this one; the wall flag is set when the span runs
        /// on along the wall.
        /// </summary>
        public int StZuNum = 0;
        public int StWallNum = 0;
        public bool StWallLink = false;
        public int StBeamNum = 0;
        public int EndZuNum = 0;
        public int EndWallNum = 0;
        public bool EndWallLink = false;
        public int EndBeamNum = 0;
        /// <summary>
        /// Number of columns of the floor above that stand on the span.
        /// </summary>
        public int TransZuNum = 0;

        /// <summary>
        /// The span's line: a cut back or drawn copy of its ends (GetBeamSpanCutLine).
        /// </summary>
        public CMyLine CutLine = new CMyLine();

        public CMyLine GetLine()
        {
            return new CMyLine(new CMyPoint(Stx, Sty, 0), new CMyPoint(Endx, Endy, 0));
        }

        public double GetLength()
        {
            double len = 0;
            foreach (CSimBeamEle_Rev ele in beamEles)
            {
                len += ele.GetLength();
            }
            return len;
        }

        /// <summary>
        /// Works out the span from its elements, taken in the order given: turns each element to
        /// follow the chain, then sets the ends, whether it is an arc or bent, and the type code
        /// and reinforcement switch of its first element.
        /// </summary>
        public void GetSecBeamSpanInfo()
        {
            if (beamEles.Count == 0)
            {
                return;
            }
            if (beamEles.Count > 1)
            {
                CSimBeamEle_Rev e0 = beamEles[0], e1 = beamEles[1];
                if (Math.Min(MyMath.MathCal.CalDist(e0.Stx, e0.Sty, e1.Stx, e1.Sty), MyMath.MathCal.CalDist(e0.Stx, e0.Sty, e1.Endx, e1.Endy))
                    < Math.Min(MyMath.MathCal.CalDist(e0.Endx, e0.Endy, e1.Stx, e1.Sty), MyMath.MathCal.CalDist(e0.Endx, e0.Endy, e1.Endx, e1.Endy)))
                {
                    e0.Reverse();
                }
            }
            for (int i = 1; i < beamEles.Count; i++)
            {
                CSimBeamEle_Rev pre = beamEles[i - 1], cur = beamEles[i];
                if (MyMath.MathCal.CalDist(pre.Endx, pre.Endy, cur.Endx, cur.Endy) < MyMath.MathCal.CalDist(pre.Endx, pre.Endy, cur.Stx, cur.Sty))
                {
                    cur.Reverse();
                }
            }
            CSimBeamEle_Rev first = beamEles.First(), last = beamEles.Last();
            Stx = first.Stx;
            Sty = first.Sty;
            Endx = last.Endx;
            Endy = last.Endy;

            // one arc, or arcs of one circle; a middle joint lies on that circle too
            double cx, cy, r;
            IsCyclic = first.IsCyclic;
            if (IsCyclic)
            {
                first.GetArc(out cx, out cy, out r);
                foreach (CSimBeamEle_Rev ele in beamEles)
                {
                    double cx2 = 0, cy2 = 0, r2 = 0;
                    if (ele.IsCyclic)
                    {
                        ele.GetArc(out cx2, out cy2, out r2);
                    }
                    if (!ele.IsCyclic || MyMath.MathCal.CalDist(cx, cy, cx2, cy2) > 1 || Math.Abs(r - r2) > 1)
                    {
                        IsCyclic = false;
                    }
                }
                Midx = beamEles.Count > 1 ? first.Endx : first.Midx;
                Midy = beamEles.Count > 1 ? first.Endy : first.Midy;
            }
            ifBend = 0;
            for (int i = 1; i < beamEles.Count && !IsCyclic; i++)
            {
                double dx0, dy0, dx1, dy1;
                beamEles[i - 1].GetDir(false, out dx0, out dy0);
                beamEles[i].GetDir(true, out dx1, out dy1);
                if (beamEles[i - 1].IsCyclic || beamEles[i].IsCyclic || Math.Abs(dx0 * dy1 - dy0 * dx1) > 0.001)
                {
                    ifBend = 1;
                }
            }
            TypeAttr = string.IsNullOrEmpty(first.TypeAttr) ? null : first.TypeAttr;
            IfPj = first.IfPj;
        }

        /// <summary>
        /// Type number of a type code (梁段类型_BIMI), -1 for an unknown code.
        /// </summary>
        public static int GetSpanType(string typeAttr)
        {
            string[] attrs = { "KL", "KZL", "L", "XL", "LL", "", "WKL", "LLK" };
            return string.IsNullOrEmpty(typeAttr) ? -1 : Array.IndexOf(attrs, typeAttr);
        }

        /// <summary>
        /// Places the span's marker, an instance of faSym along the span on the level of its first
        /// element, with the parameters the edit operations read back: 标记 (the element ids in
        /// chain order), 视图比例, the shape (直线梁/折梁/弧形梁, 长度1/2, 角度1/2, 弧形半径) and
        /// 注释 (the beam type). Elements raised or lowered get level tags: one 整体 tag (faSym1)
        /// when all share one offset, else a 局部 tag (faSym2) on each element off its level. The
        /// tag ids go to the marker's RBS_BEAM_TYPE_COMMENTS, the 整体 one first, then one a
        /// element, "null" for none. Runs inside the caller's transaction; a span with no elements
        /// draws nothing.
        /// </summary>
        public void DrawBeamSpan(Document doc, FamilySymbol faSym, FamilySymbol faSym1, FamilySymbol faSym2)
        {
            if (beamEles.Count == 0)
            {
                return;
            }
            CSimBeamEle_Rev first = beamEles.First(), last = beamEles.Last();
            Level level = doc.GetElement(first.LevelId) as Level;
            double z = first.Stz / 304.8;
            XYZ ptSt = new XYZ(Stx / 304.8, Sty / 304.8, z);
            XYZ ptEnd = new XYZ(Endx / 304.8, Endy / 304.8, z);
            Curve curve = null;
            if (IsCyclic)
            {
                curve = Arc.Create(ptSt, ptEnd, new XYZ(Midx / 304.8, Midy / 304.8, z));
            }
            else
            {
                curve = Line.CreateBound(ptSt, ptEnd);
            }
            if (!faSym.IsActive)
            {
                faSym.Activate();
            }
            FamilyInstance sign = doc.Create.NewFamilyInstance(curve, faSym, level, StructuralType.Beam);

            double len1 = curve.Length;
            double len2 = 0;
            double ang1 = 0;
            double ang2 = 0;
            double bendR = 0;
            if (IsCyclic)
            {
                bendR = ((Arc)curve).Radius;
            }
            else if (ifBend == 1)
            {
                // the first and the last leg, with their angles to the line between the ends
                double cx = (Endx - Stx) / 304.8 / len1, cy = (Endy - Sty) / 304.8 / len1;
                double dx, dy;
                first.GetDir(true, out dx, out dy);
                len1 = first.GetLength() / 304.8;
                ang1 = Math.Atan2(cx * dy - cy * dx, cx * dx + cy * dy);
                last.GetDir(false, out dx, out dy);
                len2 = last.GetLength() / 304.8;
                ang2 = Math.Atan2(cx * dy - cy * dx, cx * dx + cy * dy);
            }
            sign.GetParameters("标记").First().Set(string.Join(",", beamEles.Select(e => e.BeamEleElement.Id.IntegerValue)));
            sign.GetParameters("视图比例").First().Set(doc.ActiveView.Scale);
            sign.GetParameters("弧形半径").First().Set(bendR);
            sign.GetParameters("角度1").First().Set(ang1);
            sign.GetParameters("角度2").First().Set(ang2);
            sign.GetParameters("长度1").First().Set(len1);
            sign.GetParameters("长度2").First().Set(len2);
            sign.GetParameters("注释").First().Set(first.TypeName ?? "");
            sign.GetParameters("弧形梁").First().Set(IsCyclic ? 1 : 0);
            sign.GetParameters("折梁").First().Set(!IsCyclic && ifBend == 1 ? 1 : 0);
            sign.GetParameters("直线梁").First().Set(!IsCyclic && ifBend == 0 ? 1 : 0);

            List<string> tagIds = new List<string>();
            bool ifWhole = beamEles.All(e => Math.Abs(e.LevOff - first.LevOff) < 0.5);
            if (ifWhole && Math.Abs(first.LevOff) >= 0.5)
            {
                tagIds.Add(DrawLevTag(doc, faSym1, level, curve.Evaluate(0.5, true), first.LevOff));
            }
            else
            {
                tagIds.Add("null");
            }
            foreach (CSimBeamEle_Rev ele in beamEles)
            {
                if (!ifWhole && Math.Abs(ele.LevOff) >= 0.5)
                {
                    XYZ pt = new XYZ(ele.Midx / 304.8, ele.Midy / 304.8, ele.Stz / 304.8);
                    tagIds.Add(DrawLevTag(doc, faSym2, level, pt, ele.LevOff));
                }
                else
                {
                    tagIds.Add("null");
                }
            }
            sign.get_Parameter(BuiltInParameter.RBS_BEAM_TYPE_COMMENTS).Set(string.Join(",", tagIds));
        }

        /// <summary>
        /// A level tag at a point, showing an offset given in mm (高差, in feet as host lengths).
        /// </summary>
        static string DrawLevTag(Document doc, FamilySymbol faSym, Level level, XYZ pt, double levOff)
        {
            if (!faSym.IsActive)
            {
                faSym.Activate();
            }
            FamilyInstance tag = doc.Create.NewFamilyInstance(pt, faSym, level, StructuralType.NonStructural);
            tag.GetParameters("高差").First().Set(levOff / 304.8);
            return tag.Id.IntegerValue.ToString();
        }

        #region 集中标注与原位标注
        /// <summary>
        /// true when the span's reinforcement is drawn in the view it was read for: 配筋视图_BIMI
        /// of its first element names that view.
        /// </summary>
        public bool IfCorPj = false;
        /// <summary>
        /// Index of the focus label pointing at the span in the list CheckFocusRela checks, -1 for
        /// none.
        /// </summary>
        public int FocusIndex = -1;
        /// <summary>
        /// Number of the beam component (梁构件) the span belongs to, 0 for none.
        /// </summary>
        public int BeamCompNum = 0;
        /// <summary>
        /// The line along which the span's in-place texts stand (CalBeamReinTextLine).
        /// </summary>
        public CMyLine ReinTextLine = null;

        // 原位标注 (ReleDataRetrieve): bottom bars, top bars at mid span, at the start support and
        // at the end support; a span without one keeps an empty label (AnSym null)
        public CMyBeamText1 beamText1 = new CMyBeamText1();
        public CMyBeamText1 beamText2 = new CMyBeamText1();
        public CMyBeamText1 beamText3 = new CMyBeamText1();
        public CMyBeamText1 beamText4 = new CMyBeamText1();
        // positions the label transfer keeps for beamText3 and beamText4 until it settles the seats
        public CMyBeamText1 midText3 = new CMyBeamText1();
        public CMyBeamText1 midText4 = new CMyBeamText1();
        public List<CMySubStirrText> SubStirr_Old = null;                                           //原位分段标注
        public List<CMyAddStirrText> AddStirr_Old = null;                                           //吊筋+附加箍筋

        public Element BeamSpanElement { get { return beamEles.Count > 0 ? beamEles[0].BeamEleElement : null; } }
        public bool ifMultSec { get { return beamEles.Count > 1; } }
        /// <summary>
        /// The focus label the span is linked to (UniqueId5 of its first element).
        /// </summary>
        public string FocusUniqueId { get { return beamEles.Count > 0 ? beamEles[0].UniqueId5 : null; } }
        /// <summary>
        /// Width of the span (mm), that of its first element.
        /// </summary>
        public double B { get { return beamEles.Count > 0 ? beamEles[0].B : 0; } }

        /// <summary>
        /// The start (ifSt) or the end of the span.
        /// </summary>
        public CMyPoint GetPt(bool ifSt)
        {
            return ifSt ? new CMyPoint(Stx, Sty, 0) : new CMyPoint(Endx, Endy, 0);
        }

        /// <summary>
        /// The middle of the span: of the line between its ends, or the point on the arc.
        /// </summary>
        public CMyPoint GetMidPt()
        {
            if (IsCyclic)
            {
                return new CMyPoint(Midx, Midy, 0);
            }
            return new CMyPoint((Stx + Endx) / 2, (Sty + Endy) / 2, 0);
        }

        public CMyBeamText1 GetBeamText34(bool ifSt)
        {
            return ifSt ? beamText3 : beamText4;
        }

        public CMyBeamText1 GetMidText34(bool ifSt)
        {
            return ifSt ? midText3 : midText4;
        }

        /// <summary>
        /// Whether a point lies on the span, within half the width of one of its elements, where
        /// the element runs along the angle ang (degrees, either way, within 5 degrees): where a
        /// focus label's leader ends on the beam it labels.
        /// </summary>
        public bool IfPtIn(CMyPoint pt, double ang)
        {
            foreach (CSimBeamEle_Rev ele in beamEles)
            {
                if (ele.DistTo(pt.x, pt.y) > ele.B / 2)
                {
                    continue;
                }
                double dx, dy;
                ele.GetDir(true, out dx, out dy);
                if (ele.IsCyclic)
                {
                    // along the arc at the point: square to its radius
                    double cx, cy, r;
                    ele.GetArc(out cx, out cy, out r);
                    dx = -(pt.y - cy);
                    dy = pt.x - cx;
                }
                double dif = Math.Abs(Math.Atan2(dy, dx) * 180 / Math.PI - ang) % 180;
                if (Math.Min(dif, 180 - dif) <= 5)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
