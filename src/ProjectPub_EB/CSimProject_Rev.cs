using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GuiDB;
using MyClass;
using MyFunction;
using RevitAPI_Pub;

namespace ProjectPub_EB
{
    /// <summary>
    /// 梁平法项目: the beams of a floor read from the host model as spans, with their columns, walls
    /// and supports. Floor_Rev[1] is the floor read; points are the model's millimetres (host feet
    /// × 304.8).
    /// </summary>
    public class CSimProject_Rev
    {
        public ExternalCommandData commandData = null;
        /// <summary>
        /// The add-in's folder: the family files live under it (Familys_Rev).
        /// </summary>
        public string SoftPath = null;
        public TheWindows MyWinPro = null;                                                          //进度条
        public CSimFloor_Rev[] Floor_Rev = new CSimFloor_Rev[2];                                   //楼层(从1开始)

        /// <summary>
        /// Ends of two elements closer than this (mm) are one joint of a span.
        /// </summary>
        const double LinkTol = 100;
        /// <summary>
        /// A coupling beam this many times as long as it is deep is designed as a frame beam
        /// (框连梁), as the design code has it.
        /// </summary>
        const double LLKRatio = 5;

        public CSimProject_Rev()
        {
            SoftPath = Function.GetBIMIPath(null);
        }

        public CSimProject_Rev(ExternalCommandData CommandData)
        {
            commandData = CommandData;
            SoftPath = Function.GetBIMIPath(CommandData);
        }

        /// <summary>
        /// Takes the floor from a plan view and the elevation of its level; the floor is named
        /// floorName, or after the view when none is given.
        /// </summary>
        public void GetTheFloorInfo_Rev(ViewPlan view, string floorName = "")
        {
            Floor_Rev = new CSimFloor_Rev[2];
            Floor_Rev[1] = new CSimFloor_Rev();
            Floor_Rev[1].View = view;
            Floor_Rev[1].Elevation = view.GenLevel.Elevation * 304.8;
            Floor_Rev[1].Name = string.IsNullOrEmpty(floorName) ? view.Name : floorName;
        }

        /// <summary>
        /// Reads the spans of a floor: the structural-framing instances along a curve on the level
        /// of the view (the floor's own view when none is given), leaving out the span markers
        /// (简洁显示_*). Elements whose ends are joined through 起点连接_BIMI/终点连接_BIMI (either
        /// side naming the other) form one span, in chain order; with ifLink false each element
        /// is a span. giId other than -1 keeps the elements of that calculation beam (模型ID_BIMI)
        /// only, and a typeName keeps the elements whose type name contains it.
        /// </summary>
        public void GetBeamSpanInfo_Rev(Document doc, int giId = -1, bool ifLink = true, string typeName = "", int floorIndex = 1, ViewPlan view = null)
        {
            CSimFloor_Rev floor = Floor_Rev[floorIndex];
            ElementId levId = (view ?? floor.View).GenLevel.Id;
            floor.BeamSpanNum_Rev = 0;
            floor.BeamSpan_Rev = new CSimBeamSpan_Rev[1];

            List<CSimBeamEle_Rev> eles = new List<CSimBeamEle_Rev>();
            FilteredElementCollector col = new FilteredElementCollector(doc);
            LogicalAndFilter laf = new LogicalAndFilter(new ElementClassFilter(typeof(FamilyInstance)), new ElementCategoryFilter(BuiltInCategory.OST_StructuralFraming));
            foreach (Element ele in col.WherePasses(laf).ToElements())
            {
                if (!(ele.Location is LocationCurve) || ele.Name == null || ele.Name.Contains("简洁显示_"))
                {
                    continue;
                }
                if (ele.get_Parameter(BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM).AsElementId() != levId)
                {
                    continue;
                }
                if ((giId != -1 && ele.GetParameters("模型ID_BIMI").First().AsInteger() != giId) || !ele.Name.Contains(typeName ?? ""))
                {
                    continue;
                }
                eles.Add(Function.GetBeamEle(ele, eles.Count + 1));
            }

            // nb[i, 0] and nb[i, 1]: the element joined at the start and at the end of element i
            int n = eles.Count;
            int[,] nb = new int[n, 2];
            for (int i = 0; i < n; i++)
            {
                nb[i, 0] = -1;
                nb[i, 1] = -1;
            }
            for (int i = 0; i < n && ifLink; i++)
            {
                for (int e = 0; e < 2; e++)
                {
                    string link = e == 0 ? eles[i].StConnect : eles[i].EndConnect;
                    double x = e == 0 ? eles[i].Stx : eles[i].Endx, y = e == 0 ? eles[i].Sty : eles[i].Endy;
                    int j = string.IsNullOrEmpty(link) ? -1 : eles.FindIndex(o => o.UniqueId == link);
                    if (j < 0 || j == i)
                    {
                        continue;
                    }
                    int f = MyMath.MathCal.CalDist(x, y, eles[j].Stx, eles[j].Sty) <= LinkTol ? 0 : MyMath.MathCal.CalDist(x, y, eles[j].Endx, eles[j].Endy) <= LinkTol ? 1 : -1;
                    if (f >= 0 && nb[i, e] == -1 && nb[j, f] == -1)
                    {
                        nb[i, e] = j;
                        nb[j, f] = i;
                    }
                }
            }

            bool[] used = new bool[n];
            for (int i = 0; i < n; i++)
            {
                if (used[i])
                {
                    continue;
                }
                // back through the start side to the head of the chain (or round a closed one)
                int head = i, pre = i, cur = nb[i, 0];
                for (int step = 0; cur != -1 && cur != i && step < n; step++)
                {
                    int nxt = nb[cur, 0] == pre ? nb[cur, 1] : nb[cur, 0];
                    head = cur;
                    pre = cur;
                    cur = nxt;
                }
                CSimBeamSpan_Rev span = new CSimBeamSpan_Rev();
                pre = -1;
                cur = head;
                while (cur != -1 && !used[cur])
                {
                    used[cur] = true;
                    span.beamEles.Add(eles[cur]);
                    int nxt = nb[cur, 0] != -1 && nb[cur, 0] != pre ? nb[cur, 0] : nb[cur, 1] != pre ? nb[cur, 1] : -1;
                    pre = cur;
                    cur = nxt;
                }
                span.GetSecBeamSpanInfo();
                span.IfCorPj = span.beamEles[0].PjView == (view ?? floor.View).UniqueId;
                floor.BeamSpanNum_Rev++;
                Array.Resize(ref floor.BeamSpan_Rev, floor.BeamSpanNum_Rev + 1);
                floor.BeamSpan_Rev[floor.BeamSpanNum_Rev] = span;
            }
        }

        /// <summary>
        /// Reads the structural columns met by the floor: those reaching up to it, which carry it,
        /// and those standing on it.
        /// </summary>
        public void GetColumnInfo_Rev(Document doc)
        {
            CSimFloor_Rev floor = Floor_Rev[1];
            floor.ColumnNum_Rev = 0;
            floor.Column_Rev = new CSimColumn_Rev[1];
            FilteredElementCollector col = new FilteredElementCollector(doc);
            LogicalAndFilter laf = new LogicalAndFilter(new ElementClassFilter(typeof(FamilyInstance)), new ElementCategoryFilter(BuiltInCategory.OST_StructuralColumns));
            foreach (Element ele in col.WherePasses(laf).ToElements())
            {
                LocationPoint lp = ele.Location as LocationPoint;
                if (lp == null)
                {
                    continue;
                }
                double bot, top;
                GetVerRange(doc, ele, "顶部标高", out bot, out top);
                CSimColumn_Rev column = new CSimColumn_Rev();
                column.IfBelow = bot < floor.Elevation - 1 && top > floor.Elevation - 1;
                column.IfAbove = bot < floor.Elevation + 1 && top > floor.Elevation + 1;
                if (!column.IfBelow && !column.IfAbove)
                {
                    continue;
                }
                column.ColumnElement = ele;
                column.x = lp.Point.X * 304.8;
                column.y = lp.Point.Y * 304.8;
                column.Ang = lp.Rotation;
                column.B = GetSize((ele as FamilyInstance).Symbol, "b");
                column.H = GetSize((ele as FamilyInstance).Symbol, "h");
                floor.ColumnNum_Rev++;
                Array.Resize(ref floor.Column_Rev, floor.ColumnNum_Rev + 1);
                floor.Column_Rev[floor.ColumnNum_Rev] = column;
            }
        }

        /// <summary>
        /// Reads the walls that carry the floor: those from a lower level reaching up to it.
        /// </summary>
        public void GetWallInfo_Rev(Document doc)
        {
            CSimFloor_Rev floor = Floor_Rev[1];
            floor.WallNum_Rev = 0;
            floor.Wall_Rev = new CSimWall_Rev[1];
            FilteredElementCollector col = new FilteredElementCollector(doc);
            foreach (Element ele in col.OfClass(typeof(Wall)).ToElements())
            {
                LocationCurve lc = ele.Location as LocationCurve;
                double bot, top;
                GetVerRange(doc, ele, "顶部约束", out bot, out top);
                if (lc == null || !(bot < floor.Elevation - 1 && top > floor.Elevation - 1))
                {
                    continue;
                }
                CSimWall_Rev wall = new CSimWall_Rev();
                wall.WallElement = ele;
                wall.Stx = lc.Curve.GetEndPoint(0).X * 304.8;
                wall.Sty = lc.Curve.GetEndPoint(0).Y * 304.8;
                wall.Endx = lc.Curve.GetEndPoint(1).X * 304.8;
                wall.Endy = lc.Curve.GetEndPoint(1).Y * 304.8;
                wall.Width = (ele as Wall).Width * 304.8;
                floor.WallNum_Rev++;
                Array.Resize(ref floor.Wall_Rev, floor.WallNum_Rev + 1);
                floor.Wall_Rev[floor.WallNum_Rev] = wall;
            }
        }

        /// <summary>
        /// Builds the relations of beams, columns and walls: for each end of each span, the
        /// carrying column whose section holds it, the wall under it (linked when the span runs
        /// on along the wall) and the span it rests on away from that span's ends, all within tol
        /// mm. With ifAbove, also counts the columns standing on each span where no column below
        /// carries them.
        /// </summary>
        public void BuildReleBCW(bool ifAbove, int tol)
        {
            CSimFloor_Rev floor = Floor_Rev[1];
            for (int k = 1; k <= floor.BeamSpanNum_Rev; k++)
            {
                CSimBeamSpan_Rev span = floor.BeamSpan_Rev[k];
                double dx, dy;
                span.beamEles.First().GetDir(true, out dx, out dy);
                span.StZuNum = FindColumn(span.Stx, span.Sty, tol);
                span.StWallNum = FindWall(span.Stx, span.Sty, tol);
                span.StWallLink = span.StWallNum > 0 && floor.Wall_Rev[span.StWallNum].IfParallel(dx, dy);
                span.StBeamNum = FindBeam(k, span.Stx, span.Sty, tol);
                span.beamEles.Last().GetDir(false, out dx, out dy);
                span.EndZuNum = FindColumn(span.Endx, span.Endy, tol);
                span.EndWallNum = FindWall(span.Endx, span.Endy, tol);
                span.EndWallLink = span.EndWallNum > 0 && floor.Wall_Rev[span.EndWallNum].IfParallel(dx, dy);
                span.EndBeamNum = FindBeam(k, span.Endx, span.Endy, tol);
                span.TransZuNum = 0;
                for (int i = 1; i <= floor.ColumnNum_Rev && ifAbove; i++)
                {
                    CSimColumn_Rev column = floor.Column_Rev[i];
                    if (column.IfAbove && FindColumn(column.x, column.y, tol) == 0 && span.beamEles.Any(e => e.DistTo(column.x, column.y) <= e.B / 2 + tol))
                    {
                        span.TransZuNum++;
                    }
                }
            }
        }

        /// <summary>
        /// Gives each span its type: the code typeAttr when one is given, else the code the user
        /// set on its elements (梁段类型_BIMI), else from its supports: a span carrying a column
        /// is 框支梁, one between walls it runs along is 连梁 (框连梁 when LLKRatio times as long
        /// as deep or more), one with one free end is 悬挑梁, one on a column or wall is 框架梁
        /// (屋框梁 on a roof, ifRoof), others are 次梁. The scheme has no setting for this.
        /// </summary>
        public void GetBeamSpanType(Document doc, BEAM001001 beam_001001, string typeAttr, bool ifRoof)
        {
            CSimFloor_Rev floor = Floor_Rev[1];
            for (int k = 1; k <= floor.BeamSpanNum_Rev; k++)
            {
                CSimBeamSpan_Rev span = floor.BeamSpan_Rev[k];
                int type = CSimBeamSpan_Rev.GetSpanType(string.IsNullOrEmpty(typeAttr) ? span.TypeAttr : typeAttr);
                if (type < 0)
                {
                    bool stVer = span.StZuNum > 0 || span.StWallNum > 0;
                    bool endVer = span.EndZuNum > 0 || span.EndWallNum > 0;
                    bool stFree = !stVer && span.StBeamNum == 0;
                    bool endFree = !endVer && span.EndBeamNum == 0;
                    double h = span.beamEles.First().H;
                    if (span.TransZuNum > 0)
                    {
                        type = 1;
                    }
                    else if (span.StWallLink && span.EndWallLink)
                    {
                        type = h > 0 && span.GetLength() / h >= LLKRatio ? 7 : 4;
                    }
                    else if (stFree != endFree)
                    {
                        type = 3;
                    }
                    else if (stVer || endVer)
                    {
                        type = ifRoof ? 6 : 0;
                    }
                    else
                    {
                        type = 2;
                    }
                }
                span.BeamSpanType = type;
            }
        }

        /// <summary>
        /// Sets each span's CutLine. Straight spans are drawn with their ends 100 mm past the
        /// axis, as the edit operations draw them; with ifCut the ends stay and the cut line is
        /// the clear span, cut back to the faces of the supports.
        /// </summary>
        public void GetBeamSpanCutLine(bool ifCut)
        {
            CSimFloor_Rev floor = Floor_Rev[1];
            for (int k = 1; k <= floor.BeamSpanNum_Rev; k++)
            {
                CSimBeamSpan_Rev span = floor.BeamSpan_Rev[k];
                CMyLine line = span.GetLine();
                if (!span.IsCyclic && span.ifBend == 0)
                {
                    if (ifCut)
                    {
                        double len = MyMath.MathCal.CalDist(span.Stx, span.Sty, span.Endx, span.Endy);
                        double ux = (span.Endx - span.Stx) / len, uy = (span.Endy - span.Sty) / len;
                        double cutSt = GetSeatHalf(span, true), cutEnd = GetSeatHalf(span, false);
                        line = new CMyLine(new CMyPoint(span.Stx + ux * cutSt, span.Sty + uy * cutSt, 0), new CMyPoint(span.Endx - ux * cutEnd, span.Endy - uy * cutEnd, 0));
                    }
                    else
                    {
                        CMyPoint pt1 = MyMath.MathCal.GetPointOnLine(line, true, 100);
                        CMyPoint pt2 = MyMath.MathCal.GetPointOnLine(line, false, 100);
                        span.Stx = pt1.x;
                        span.Sty = pt1.y;
                        span.Endx = pt2.x;
                        span.Endy = pt2.y;
                        line = span.GetLine();
                    }
                }
                span.CutLine = line;
            }
        }

        /// <summary>
        /// Half the size of the support at a span's start or end, along the span (mm).
        /// </summary>
        double GetSeatHalf(CSimBeamSpan_Rev span, bool ifSt)
        {
            CSimFloor_Rev floor = Floor_Rev[1];
            int zu = ifSt ? span.StZuNum : span.EndZuNum;
            int wall = ifSt ? span.StWallNum : span.EndWallNum;
            int beam = ifSt ? span.StBeamNum : span.EndBeamNum;
            if (zu > 0)
            {
                CSimColumn_Rev column = floor.Column_Rev[zu];
                double a = Math.Atan2(span.Endy - span.Sty, span.Endx - span.Stx) - column.Ang;
                return Math.Abs(Math.Cos(a)) * column.B / 2 + Math.Abs(Math.Sin(a)) * column.H / 2;
            }
            if (wall > 0)
            {
                return (ifSt ? span.StWallLink : span.EndWallLink) ? 0 : floor.Wall_Rev[wall].Width / 2;
            }
            return beam > 0 ? floor.BeamSpan_Rev[beam].beamEles.First().B / 2 : 0;
        }

        int FindColumn(double x, double y, int tol)
        {
            for (int i = 1; i <= Floor_Rev[1].ColumnNum_Rev; i++)
            {
                if (Floor_Rev[1].Column_Rev[i].IfBelow && Floor_Rev[1].Column_Rev[i].IfPtIn(x, y, tol))
                {
                    return i;
                }
            }
            return 0;
        }

        int FindWall(double x, double y, int tol)
        {
            for (int i = 1; i <= Floor_Rev[1].WallNum_Rev; i++)
            {
                if (Floor_Rev[1].Wall_Rev[i].DistTo(x, y) <= Floor_Rev[1].Wall_Rev[i].Width / 2 + tol)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// The span other than span k that passes a point away from its own two ends.
        /// </summary>
        int FindBeam(int k, double x, double y, int tol)
        {
            for (int j = 1; j <= Floor_Rev[1].BeamSpanNum_Rev; j++)
            {
                CSimBeamSpan_Rev span = Floor_Rev[1].BeamSpan_Rev[j];
                if (j != k && MyMath.MathCal.CalDist(x, y, span.Stx, span.Sty) > tol && MyMath.MathCal.CalDist(x, y, span.Endx, span.Endy) > tol
                    && span.beamEles.Any(e => e.DistTo(x, y) <= e.B / 2 + tol))
                {
                    return j;
                }
            }
            return 0;
        }

        /// <summary>
        /// Elevations (mm) of the bottom and the top of a column or wall: its level, and the level
        /// its top parameter names, or else the next level up.
        /// </summary>
        static void GetVerRange(Document doc, Element ele, string topParam, out double bot, out double top)
        {
            Level botLev = doc.GetElement(ele.LevelId) as Level;
            Parameter topPara = ele.LookupParameter(topParam);
            Level topLev = topPara == null ? null : doc.GetElement(topPara.AsElementId()) as Level;
            bot = botLev == null ? 0 : botLev.Elevation * 304.8;
            double b = bot;
            top = topLev != null ? topLev.Elevation * 304.8
                : new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().Select(l => l.Elevation * 304.8).Where(e => e > b + 1).DefaultIfEmpty(bot).Min();
        }

        /// <summary>
        /// A size of a beam or column type in mm, from its parameter name ("b", "h"); 0 when the
        /// type has none.
        /// </summary>
        internal static double GetSize(Element symbol, string name)
        {
            Parameter para = symbol?.LookupParameter(name);
            return para == null ? 0 : para.AsDouble() * 304.8;
        }

        #region 原位标注
        /// <summary>
        /// Gap (mm at 1:100) between the side of a beam and its in-place texts.
        /// </summary>
        const double TextGap = 150;

        /// <summary>
        /// Sets the ReinTextLine of each span whose element type name contains typeName (all when
        /// it is empty): its CutLine moved square to it, to the left looking from the start, by
        /// half the beam width and the text gap at the view's scale, where the in-place texts of
        /// the top bars stand.
        /// </summary>
        public void CalBeamReinTextLine(View view, string typeName)
        {
            CSimFloor_Rev floor = Floor_Rev[1];
            for (int k = 1; k <= floor.BeamSpanNum_Rev; k++)
            {
                CSimBeamSpan_Rev span = floor.BeamSpan_Rev[k];
                CMyLine cut = span.CutLine;
                double len = cut.GetLineLong();
                if (len <= 0 || !(span.beamEles.First().TypeName ?? "").Contains(typeName ?? ""))
                {
                    continue;
                }
                double off = span.B / 2 + TextGap * view.Scale / 100;
                double nx = -(cut.Endy - cut.Sty) / len * off, ny = (cut.Endx - cut.Stx) / len * off;
                span.ReinTextLine = new CMyLine(new CMyPoint(cut.Stx + nx, cut.Sty + ny, 0), new CMyPoint(cut.Endx + nx, cut.Endy + ny, 0));
            }
        }

        /// <summary>
        /// Reads the in-place labels of each span drawn in the view. 关联数据_BIMI of a beam
        /// element names its labels, ',' between fields: the fields before the fifth (the focus
        /// label, read by CheckFocusRela) and the bracketed lists after it, ';' between UniqueIds,
        /// "0" for none. Each label of the view goes by its family: 梁原位下部钢筋 to beamText1,
        /// 梁原位上部钢筋 to beamText3, beamText2 or beamText4 as it stands by the first, middle or
        /// last third of the span's ReinTextLine (its own line when there is none), 梁原位分段标注 to
        /// SubStirr_Old and 吊筋+附加箍筋 to AddStirr_Old.
        /// </summary>
        public void ReleDataRetrieve(Document doc, ViewPlan view)
        {
            CSimFloor_Rev floor = Floor_Rev[1];
            for (int k = 1; k <= floor.BeamSpanNum_Rev; k++)
            {
                CSimBeamSpan_Rev span = floor.BeamSpan_Rev[k];
                List<string> uids = new List<string>();
                foreach (CSimBeamEle_Rev ele in span.beamEles)
                {
                    string[] fields = (ele.BeamEleElement.GetParameters("关联数据_BIMI").First().AsString() ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int f = 0; f < fields.Length; f++)
                    {
                        if (f != 4)
                        {
                            uids.AddRange(fields[f].Trim('[', ']').Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                        }
                    }
                }
                foreach (string uid in uids.Distinct())
                {
                    AnnotationSymbol anSym = doc.GetElement(uid) as AnnotationSymbol;
                    if (anSym == null || anSym.OwnerViewId != view.Id)
                    {
                        continue;
                    }
                    if (anSym.Name.Contains("梁原位下部钢筋"))
                    {
                        span.beamText1 = ReadReinText(anSym);
                    }
                    else if (anSym.Name.Contains("梁原位上部钢筋"))
                    {
                        SetTopText(span, ReadReinText(anSym));
                    }
                    else if (anSym.Name.Contains("梁原位分段标注"))
                    {
                        span.SubStirr_Old = span.SubStirr_Old ?? new List<CMySubStirrText>();
                        span.SubStirr_Old.Add(new CMySubStirrText(anSym, view.Scale));
                    }
                    else if (anSym.Name.Contains("吊筋+附加箍筋"))
                    {
                        span.AddStirr_Old = span.AddStirr_Old ?? new List<CMyAddStirrText>();
                        span.AddStirr_Old.Add(new CMyAddStirrText(anSym));
                    }
                }
            }
        }

        /// <summary>
        /// Gives a top-bar label to the span as beamText3, beamText2 or beamText4, as it stands by
        /// the first, middle or last third of the span's ReinTextLine (its own line when there is
        /// none).
        /// </summary>
        static void SetTopText(CSimBeamSpan_Rev span, CMyBeamText1 text)
        {
            // where the label stands along the line: 0 at its start, 1 at its end
            CMyLine line = span.ReinTextLine ?? span.GetLine();
            double len = line.GetLineLong();
            double t = ((text.strPt.x - line.Stx) * (line.Endx - line.Stx) + (text.strPt.y - line.Sty) * (line.Endy - line.Sty)) / (len * len);
            if (t < 1.0 / 3)
            {
                span.beamText3 = text;
            }
            else if (t > 2.0 / 3)
            {
                span.beamText4 = text;
            }
            else
            {
                span.beamText2 = text;
            }
        }

        /// <summary>
        /// An in-place label as the transfer moves it: its point (mm), its angles as the focus
        /// labels are read, the bars (梁上部钢筋 or 梁下部钢筋) and the alignment flags
        /// 文字中心对齐, 文字左对齐, 文字右对齐 in bl1, bl2, bl3.
        /// </summary>
        static CMyBeamText1 ReadReinText(AnnotationSymbol anSym)
        {
            CMyBeamText1 text = new CMyBeamText1();
            text.AnSym = anSym;
            text.eleId = anSym.Id;
            text.UniqueId = anSym.UniqueId;
            XYZ pt = (anSym.Location as LocationPoint).Point;
            text.strPt = new CMyPoint(pt.X * 304.8, pt.Y * 304.8, 0);
            XYZ vA = anSym.GetTransform().BasisX;
            text.lineAng = MyMath.MathCal.GetAng(new CMyLine(new CMyPoint(0, 0, 0), new CMyPoint(vA.X * 304.8, vA.Y * 304.8, 0)));
            text.strAng = text.lineAng >= 0 && text.lineAng <= 90.1 ? text.lineAng : text.lineAng - 180;
            foreach (Parameter parameter in anSym.Parameters)
            {
                if (parameter.Definition.Name == "梁上部钢筋" || parameter.Definition.Name == "梁下部钢筋")
                {
                    text.theStr[0] = parameter.AsString();
                }
                else if (parameter.Definition.Name == "文字中心对齐")
                {
                    text.bl1 = parameter.AsInteger();
                }
                else if (parameter.Definition.Name == "文字左对齐")
                {
                    text.bl2 = parameter.AsInteger();
                }
                else if (parameter.Definition.Name == "文字右对齐")
                {
                    text.bl3 = parameter.AsInteger();
                }
            }
            return text;
        }
        #endregion

        #region 计算书
        /// <summary>
        /// 计算楼层: indexed by the floor number of the calculation model, 1 to the number of
        /// floors (element 0 is an empty floor). Filled by LoadingBeamInfo_Rev.
        /// </summary>
        public CSimFloor[] Floor = new CSimFloor[0];

        /// <summary>
        /// 读取计算梁信息: reads the beam results the data interface wrote for one calculation
        /// model (ID&lt;ModelId&gt;.beam). The file is plain text, numbers separated by spaces:
        /// the first line is the number of floors of the model; then one beam a line, in order:
        /// floor number, start x y, end x y (mm, plan coordinates of the Revit model), start and
        /// end splice flags, top steel at sections 0-8 and bottom steel at sections 0-8 (cm²),
        /// stirrups of the end and middle zones at 100 spacing, total torsion steel and one leg
        /// of the torsion stirrups (mm²). Beams are numbered from 1 per floor in file order.
        /// The file holds the results as the calculation gave them, so the model, the text and
        /// the settings of CaltextSet.dat change nothing here (CMyBeamCalText.GetStr applies the
        /// stirrup position).
        /// </summary>
        public void LoadingBeamInfo_Rev(string path, CSimModelRelateInfo model, string str, int StiPosition, int StrenType, int CalType)
        {
            string[] lines = File.ReadAllLines(path, Encoding.Default);
            int floorNum = Convert.ToInt32(lines[0].Trim());
            List<CSimBeam>[] beams = new List<CSimBeam>[floorNum + 1];
            for (int i = 0; i <= floorNum; i++)
            {
                beams[i] = new List<CSimBeam>();
            }
            for (int k = 1; k < lines.Length; k++)
            {
                string[] t = lines[k].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0) continue;
                double[] v = t.Select(Convert.ToDouble).ToArray();
                CSimBeam beam = new CSimBeam { Stx = v[1], Sty = v[2], Endx = v[3], Endy = v[4], StSplice = (int)v[5], EndSplice = (int)v[6] };
                Array.Copy(v, 7, beam.TAst, 0, 9);
                Array.Copy(v, 16, beam.BAst, 0, 9);
                beam.ToAsv = v[25];
                beam.ToAsvm = v[26];
                beam.ToAstt = v[27];
                beam.ToAst1 = v[28];
                beams[(int)v[0]].Add(beam);
            }
            Floor = new CSimFloor[floorNum + 1];
            for (int i = 0; i <= floorNum; i++)
            {
                beams[i].Insert(0, null);
                Floor[i] = new CSimFloor { BeamNum = beams[i].Count - 1, Beam = beams[i].ToArray() };
            }
        }
        #endregion

        #region 平台 (EB)
        /// <summary>
        /// Scale of the drawing the floor was read for (GetTheFloorInfo_Gui).
        /// </summary>
        int viewScale_Gui = 100;
        /// <summary>
        /// The focus labels GetFocusRela_Gui read, each with the spans it covers.
        /// </summary>
        List<CMyBeamText1> focusTexts_Gui = new List<CMyBeamText1>();

        /// <summary>
        /// Takes floor floorIndex of the platform's project, drawn at 1:scale: named after the
        /// natural-floor view of that floor and at its level, as the Revit side takes a floor
        /// from its plan view and level.
        /// </summary>
        public void GetTheFloorInfo_Gui(GuiProject project, int floorIndex, int scale)
        {
            Floor_Rev = new CSimFloor_Rev[2];
            Floor_Rev[1] = new CSimFloor_Rev();
            GuiView natuView = project.GNatuViews.FirstOrDefault(v => v.GFloor == project.GFloors[floorIndex]);
            if (natuView != null)
            {
                Floor_Rev[1].Name = natuView.ViewName;
                Floor_Rev[1].Elevation = natuView.GLevel;
            }
            viewScale_Gui = scale;
        }

        /// <summary>
        /// Reads the spans of a floor of the platform: each beam is one span. dx and dy (mm) move
        /// the beams to where the floor lies in the drawing.
        /// </summary>
        public void GetBeamSpanInfo_Gui(List<GuiBeam> gBeams, int dx, int dy)
        {
            CSimFloor_Rev floor = Floor_Rev[1];
            floor.BeamSpanNum_Rev = 0;
            floor.BeamSpan_Rev = new CSimBeamSpan_Rev[gBeams.Count + 1];
            foreach (GuiBeam gBeam in gBeams)
            {
                CSimBeamEle_Rev ele = new CSimBeamEle_Rev();
                ele.gBeam = gBeam;
                ele.Num = floor.BeamSpanNum_Rev + 1;
                ele.Stx = gBeam.StPt.X + dx;
                ele.Sty = gBeam.StPt.Y + dy;
                ele.Endx = gBeam.EndPt.X + dx;
                ele.Endy = gBeam.EndPt.Y + dy;
                ele.B = gBeam.B;
                CSimBeamSpan_Rev span = new CSimBeamSpan_Rev();
                span.beamEles.Add(ele);
                span.GetSecBeamSpanInfo();
                floor.BeamSpanNum_Rev++;
                floor.BeamSpan_Rev[floor.BeamSpanNum_Rev] = span;
            }
        }

        /// <summary>
        /// Reads the focus labels (FocusReinStr_B) of a drawing and relates them to the spans: a
        /// label covers the spans of the beams it is linked to (ReleBeams, in their order), and
        /// each of those spans records the label (FocusIndex). A label linked to no beam of the
        /// floor covers nothing and is left out. Bl0-Bl5 and Dou0-Dou3 are read into bl1-bl6 and
        /// dou1-dou4, the number of text lines into int1, as the transfer writes them back.
        /// </summary>
        public void GetFocusRela_Gui(GuiView view)
        {
            focusTexts_Gui = new List<CMyBeamText1>();
            foreach (DbElement ele in view.GetElements(new GuiEleFilter("FocusReinStr_B")))
            {
                FocusReinStr_B focus = ele as FocusReinStr_B;
                CMyBeamText1 text = ReadGuiText(focus);
                text.bl1 = focus.Bl0 ? 1 : 0;
                text.bl2 = focus.Bl1 ? 1 : 0;
                text.bl3 = focus.Bl2 ? 1 : 0;
                text.bl4 = focus.Bl3 ? 1 : 0;
                text.bl5 = focus.Bl4 ? 1 : 0;
                text.bl6 = focus.Bl5 ? 1 : 0;
                text.dou1 = focus.Dou0;
                text.dou2 = focus.Dou1;
                text.dou3 = focus.Dou2;
                text.dou4 = focus.Dou3;
                text.int1 = focus.Texts.Count;
                foreach (GuiBeam gBeam in focus.ReleBeams)
                {
                    int k = GetSpanIndex_Gui(gBeam);
                    if (k > 0 && !text.BeamSpanIndexs.Contains(k))
                    {
                        text.BeamSpanIndexs.Add(k);
                        Floor_Rev[1].BeamSpan_Rev[k].FocusIndex = focusTexts_Gui.Count;
                    }
                }
                if (text.BeamSpanIndexs.Count > 0)
                {
                    focusTexts_Gui.Add(text);
                }
            }
        }

        /// <summary>
        /// Forms the beam components of a drawing, one for each focus label GetFocusRela_Gui read
        /// from it, as the Revit side forms them (BeamFunc.FormBeamComp); with ifAnaly the label
        /// text is split into its parts.
        /// </summary>
        public void FormBeamComp_Gui(GuiView view, bool ifAnaly)
        {
            CSimProject_Rev project = this;
            BeamDe_EB.BeamFunc.FormBeamComp(focusTexts_Gui.Where(t => view.Elements.Contains(t.gEle)).ToList(), ref project, ifAnaly);
        }

        /// <summary>
        /// Reads the in-place labels of a drawing onto the spans of the beams they are linked to:
        /// BotReinStr_B to beamText1 (its alignment into bl1-bl3), TopReinStr_B as the Revit side
        /// places a top-bar label (a support label, linked to the beams on both sides, goes to
        /// both spans), SubReinStr_B to SubStirr_Old and AddReinStr_B to AddStirr_Old; a shown
        /// leader is bl7 = 1. The platform's labels are the view's own elements: doc, where the
        /// Revit side looks them up, is not needed.
        /// </summary>
        public void ReleDataRetrieve_Gui(Document doc, GuiView view)
        {
            CSimFloor_Rev floor = Floor_Rev[1];
            foreach (DbElement ele in view.Elements)
            {
                TopReinStr_B top = ele as TopReinStr_B;
                if (top != null)
                {
                    foreach (GuiBeam gBeam in top.ReleBeams)
                    {
                        int k = GetSpanIndex_Gui(gBeam);
                        if (k > 0)
                        {
                            CMyBeamText1 text = ReadGuiText(top);
                            text.bl7 = top.ShowLead ? 1 : 0;
                            SetTopText(floor.BeamSpan_Rev[k], text);
                        }
                    }
                    continue;
                }
                // the other labels are of one span
                BotReinStr_B bot = ele as BotReinStr_B;
                SubReinStr_B sub = ele as SubReinStr_B;
                AddReinStr_B add = ele as AddReinStr_B;
                GuiBeam releBeam = bot != null ? bot.ReleBeam : sub != null ? sub.ReleBeam : add != null ? add.ReleBeam : null;
                int index = GetSpanIndex_Gui(releBeam);
                if (releBeam == null || index == 0)
                {
                    continue;
                }
                CSimBeamSpan_Rev span = floor.BeamSpan_Rev[index];
                if (bot != null)
                {
                    CMyBeamText1 text = ReadGuiText(bot);
                    text.bl1 = bot.TextAlign == HorAlignType.horCent ? 1 : 0;
                    text.bl2 = bot.TextAlign == HorAlignType.horLeft ? 1 : 0;
                    text.bl3 = bot.TextAlign == HorAlignType.horRight ? 1 : 0;
                    text.bl7 = bot.ShowLead ? 1 : 0;
                    span.beamText1 = text;
                }
                else if (sub != null)
                {
                    span.SubStirr_Old = span.SubStirr_Old ?? new List<CMySubStirrText>();
                    span.SubStirr_Old.Add(new CMySubStirrText(sub, viewScale_Gui));
                }
                else
                {
                    span.AddStirr_Old = span.AddStirr_Old ?? new List<CMyAddStirrText>();
                    span.AddStirr_Old.Add(new CMyAddStirrText(add));
                }
            }
        }

        /// <summary>
        /// The span read from a platform beam, 0 when the floor has none.
        /// </summary>
        int GetSpanIndex_Gui(GuiBeam gBeam)
        {
            for (int k = 1; k <= Floor_Rev[1].BeamSpanNum_Rev; k++)
            {
                if (Floor_Rev[1].BeamSpan_Rev[k].beamEles[0].gBeam == gBeam)
                {
                    return k;
                }
            }
            return 0;
        }

        /// <summary>
        /// A label of the platform as the transfer moves it: its element, point (mm), angle and
        /// lines of text. The angle is kept as it is, since the platform takes it back as it is.
        /// </summary>
        static CMyBeamText1 ReadGuiText(DbElement ele)
        {
            CMyBeamText1 text = new CMyBeamText1();
            text.gEle = ele;
            text.strPt = new CMyPoint(ele.ConPts[0].X, ele.ConPts[0].Y, 0);
            text.strAng = ele.Ang;
            text.lineAng = ele.Ang;
            for (int i = 0; i < ele.Texts.Count && i < text.theStr.Length; i++)
            {
                text.theStr[i] = ele.Texts[i].TextStr;
            }
            return text;
        }
        #endregion
    }
}
