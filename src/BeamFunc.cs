/*
 * Switches to or creates the plan view for a selected storey, draws and clears simplified
 * beam-span symbols, clears reinforcement annotations and marked revision clouds, and breaks one
 * beam into two at a picked point. ChangeView and ShowBeamSpan read storey and span data from
 * objects passed in or built during the call. The clear methods find elements only by category and
 * by a fragment of the element name or tag text, so they remove any matching element. Each method
 * here starts and commits its own Transaction, and Revit will not start one while another is open.
 * For that reason ShowBeamSpan calls ClearBeamSpanSeat before it opens its own transactions.
 * BeamSpanBreak returns the ids of both resulting beams through its ref parameters.
 */
using RevitAPI_Pub;
using MyClass;
using MyFunction;
using ProjectPub_EB;
using System;
using System.Collections.Generic;
using System.Linq;
using ElementId = RevitAPI_Pub.ElementId;
using Rectangle = RevitAPI_Pub.Rectangle;
using ViewPlan = RevitAPI_Pub.ViewPlan;
namespace BeamDe_EB
{
    /// <summary>
    /// 梁平法模块功能（本文件包含不属于梁平法类CSimProject_Rev的功能）
    /// </summary>
    public static partial class BeamFunc
    {
        /// <summary>
        /// 修改视图（根据平面索引号修改视图）
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="uidoc"></param>
        /// <param name="beam_001002"></param>
        /// <param name="SelectedIndex"></param>
        public static void ChangeView(RevitAPI_Pub.Document doc, UIDocument uidoc, BEAM001002 beam_001002, int SelectedIndex)
        {
            // A negative SelectedIndex makes the method do nothing. A non-negative one indexes
            // PlotFloorList directly in every branch below, so it must lie within that list.
            if (SelectedIndex >= 0)
            {
                // Finds the UI view of the view that is active on entry. Once the active view is
                // switched, ZoomToFit is called on the UI view of the new one.
                var w = uidoc.GetOpenUIViews();
                UIView uiview = null;
                foreach (var view in w)
                {
                    if (view.ViewId == doc.ActiveView.Id)
                    {
                        uiview = view;
                        break;
                    }
                }
                // Plans are matched by their exact name against the storey's PlotName. The first
                // match is activated and zoomed, and ifView records that no new view has to be
                // created.
                FilteredElementCollector col = new FilteredElementCollector(doc);
                var w1 = col.OfClass(typeof(ViewPlan)).ToElements();
                bool ifView = false;
                foreach (ViewPlan cur_plan in w1)
                {
                    if (cur_plan.Name == beam_001002.PlotFloorList[SelectedIndex].PlotName)
                    {
                        uidoc.ActiveView = cur_plan;
                        // Setting ActiveView opens the plan, so its UI view is looked up again
                        // only after the switch. The UI view found before the loop belongs to the
                        // previous view.
                        uiview = uidoc.GetOpenUIViews().First(v => v.ViewId == cur_plan.Id);
                        uiview.ZoomToFit();
                        ifView = true;
                        break;
                    }
                }
                // The creation path runs only when no existing plan carries the storey's name.
                if (ifView == false)
                {
                    // Plane_002001 is loaded only on this path. Its SeedRegulationList[6] later
                    // supplies the value written to the new view's 子规程 parameter.
                    // GetRevitModelPath is called with null command data before LoadData.
                    PLANE002001 Plane_002001 = new PLANE002001();
                    Plane_002001.GetRevitModelPath(doc, null);
                    Plane_002001.LoadData();
                    FilteredElementCollector collector_1 = new FilteredElementCollector(doc);
                    List<Element> elem = new List<Element>();
                    ElementId moban = null;
                    var w2 = collector_1.OfClass(typeof(RevitAPI_Pub.ViewPlan)).ToElements();
                    foreach (Element f in w2)
                    {
                        // The view template is found by its exact name. If no plan has that name,
                        // moban stays null and the new view gets no template.
                        if (f.Name == "模板平面")
                        {
                            moban = f.Id;
                            break;
                        }
                    }
                    // The first ViewFamilyType whose family is FloorPlan becomes the type of the
                    // new view. When several exist, collector order decides which one is used.
                    FilteredElementCollector typeCollector = new FilteredElementCollector(doc);
                    ElementClassFilter filter = new ElementClassFilter(typeof(ViewFamilyType));
                    typeCollector.WherePasses(filter);
                    ViewFamilyType viewtype = null;
                    foreach (ViewFamilyType t in typeCollector)
                    {              
                        if (t.ViewFamily == ViewFamily.FloorPlan)
                        {
                            viewtype = t;
                            break;
                        }
                    }
                    // All levels are gathered and sorted by ascending Elevation, so the search
                    // below takes the lowest matching level first.
                    List<Level> lev = new List<Level>();
                    FilteredElementCollector lvels = new FilteredElementCollector(doc);
                    var w3 = lvels.OfClass(typeof(Level)).ToElements();
                    foreach (var y in w3)
                    {
                        lev.Add(y as Level);
                    }
                    lev.Sort((a, b) => { return a.Elevation.CompareTo(b.Elevation); });
                    ViewPlan viewPlan = null;
                    using (Transaction trans = new Transaction(doc, "创建视图"))
                    {
                        trans.Start();
                        ElementId levelId = null;
                        for (int i = 0; i < lev.Count; i++)
                        {
                            // Elevation is in feet, and * 304.8 / 1000 turns it into metres to
                            // compare with BaseLev. For example, Elevation 11.811 ft gives 3.600
                            // m. BaseLev "3.600m" becomes "3.6000" after Replace and parses to
                            // 3.6.
                            if (MyMath.MathCal.IsNumAlmostEqual(lev[i].Elevation * 304.8 / 1000, Convert.ToDouble(beam_001002.PlotFloorList[SelectedIndex].BaseLev.Replace("m", "0")), 1))
                            {
                                levelId = lev[i].Id;
                                // Setting i past lev.Count ends the loop at the first matching
                                // level.
                                i = lev.Count + 2;
                            }
                        }
                        // levelId stays null when no level matches the storey elevation: no view
                        // is made, and the user is told.
                        if (levelId == null)
                        {
                            System.Windows.Forms.MessageBox.Show("未找到与基准标高" + beam_001002.PlotFloorList[SelectedIndex].BaseLev + "对应的标高！");
                            // Returning here leaves the started transaction uncommitted. Disposing
                            // it at the end of the using block rolls it back.
                            return;
                        }
                        viewPlan = ViewPlan.Create(doc, viewtype.Id, levelId);
                        // The view takes PlotName as its name, so a later call with the same index
                        // finds it in the name loop above and only activates it.
                        viewPlan.Name = beam_001002.PlotFloorList[SelectedIndex].PlotName;
                        // Specialty joins the F, base and B parts in that order and skips null
                        // parts. Concatenating a null string with a string yields that string. For
                        // example, F null, base "S" and B "-1" give "S-1", and three null parts
                        // leave Specialty null.
                        string Specialty = null;
                        if (Plane_002001.SeedRegulationList[6].SeedRegulation_F != null)
                        {
                            Specialty = Plane_002001.SeedRegulationList[6].SeedRegulation_F;
                        }
                        if (Plane_002001.SeedRegulationList[6].SeedRegulation != null)
                        {
                            Specialty += Plane_002001.SeedRegulationList[6].SeedRegulation;
                        }
                        if (Plane_002001.SeedRegulationList[6].SeedRegulation_B != null)
                        {
                            Specialty += Plane_002001.SeedRegulationList[6].SeedRegulation_B;
                        }
                        // The first parameter named 子规程 on the new view receives the joined
                        // string.
                        viewPlan.GetParameters("子规程").First().Set(Specialty);
                        // The template is applied only when a plan named 模板平面 was found earlier.
                        if (moban != null)
                        {
                            viewPlan.GetParameters("视图样板").First().Set(moban);
                        }
                        trans.Commit();
                    }
                    // Activation and zoom come after Commit, once the new view exists in the
                    // document.
                    uidoc.ActiveView = viewPlan;
                    uiview = uidoc.GetOpenUIViews().First(v => v.ViewId == viewPlan.Id);
                    uiview.ZoomToFit();
                }

            }
        }
        /// <summary>
        /// 绘制梁段示意
        /// </summary>
        /// <param name="commandData"></param>
        /// <param name="doc"></param>
        /// <param name="beam_001002"></param>
        /// <param name="ifShow">各梁段类型是否显示</param>
        public static void ShowBeamSpan(ExternalCommandData commandData, RevitAPI_Pub.Document doc, BEAM001002 beam_001002, int SelectedIndex , FamilySymbol faSym1, FamilySymbol faSym2, bool[] ifShow)
        {
            // GenLevel is set only for views tied to a level, such as plans. Any other active view
            // gets the message in the else branch, and nothing is drawn.
            if (doc.ActiveView.GenLevel != null)
            {
                // A new CSimProject_Rev is built from commandData on each call and holds all floor
                // and span data for this run. Its progress window is sized from the rectangle
                // returned by GetWindowRectangle and is shown owned by the current process's main
                // window.
                CSimProject_Rev Data_Master = new CSimProject_Rev(commandData);
                Rectangle rect = Function.GetWindowRectangle(commandData);
                Data_Master.MyWinPro = new MyClass.TheWindows(rect); //Rectangle矩形框
                Data_Master.MyWinPro.Show(new MyClass.WindowWrapper(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle));
                try
                {
                    // Each ProSet is followed by DoEvents, so the progress window repaints while
                    // the long calls run on the UI thread.
                    Data_Master.MyWinPro.ProSet(100, true, "正在清除已有的支座信息......");
                    System.Windows.Forms.Application.DoEvents();
                    // Simplified symbols already in the document are removed first, with no view
                    // given. This runs in ClearBeamSpanSeat's own transaction, before any
                    // transaction here is open.
                    BeamFunc.ClearBeamSpanSeat(doc);
                    // Floor data comes from the active plan. Span, column and wall data are then
                    // all read before BuildReleBCW runs with false and 30.
                    Data_Master.GetTheFloorInfo_Rev(doc.ActiveView as ViewPlan);
                    Data_Master.GetBeamSpanInfo_Rev(doc);
                    Data_Master.GetColumnInfo_Rev(doc);
                    Data_Master.GetWallInfo_Rev(doc);
                    Data_Master.MyWinPro.ProSet(100, true, "正在建立梁、柱、墙关联......");
                    System.Windows.Forms.Application.DoEvents();
                    Data_Master.BuildReleBCW(false, 30);
                    // Span types are assigned from b001001's loaded data only after the relations
                    // are built. Cut lines are computed last, before any drawing starts.
                    BEAM001001 b001001 = new BEAM001001();
                    b001001.GetRevitModelPath(doc, commandData);
                    b001001.LoadData();
                    Data_Master.GetBeamSpanType(doc, b001001, "", false);
                    Data_Master.MyWinPro.ProSet(100, true, "正在进行数据裁剪......");
                    System.Windows.Forms.Application.DoEvents();
                    Data_Master.GetBeamSpanCutLine(false);
                    // Eight symbols fill fixed slots that the type switch below relies on: 0 框架梁,
                    // 1 次梁, 2 框支梁, 3 连梁, 4 悬挑梁, 5 屋框梁, 6 关闭 and 7 框连梁.
                    FamilySymbol[] faSyms = new FamilySymbol[8];
                    // The failure preprocessor is attached before Start.
                    // SetClearAfterRollback(true) discards failure messages if the transaction is
                    // rolled back.
                    using (Transaction trans = new Transaction(doc, "绘制简洁梁段"))
                    {
                        FailureHandlingOptions fho = trans.GetFailureHandlingOptions();
                        MyClass.MyFailuresPreProcessor psp = new MyClass.MyFailuresPreProcessor();
                        fho.SetFailuresPreprocessor(psp);
                        fho.SetClearAfterRollback(true);
                        trans.SetFailureHandlingOptions(fho);
                        trans.Start();
                        // Each family is loaded from SoftPath plus the 梁配筋模块 folder. Each load
                        // advances the progress by about one eighth: 12, 25, 37, 50, 62, 75, 87
                        // and 100.
                        faSyms[0] = Function.LoadFamilySym(doc, Data_Master.SoftPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_框架梁", "简洁显示_框架梁");
                        Data_Master.MyWinPro.ProSet(12, true, "正在加载相关族(1/8)......");
                        System.Windows.Forms.Application.DoEvents();
                        faSyms[1] = Function.LoadFamilySym(doc, Data_Master.SoftPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_次梁", "简洁显示_次梁");
                        Data_Master.MyWinPro.ProSet(25, true, "正在加载相关族(2/8)......");
                        System.Windows.Forms.Application.DoEvents();
                        faSyms[2] = Function.LoadFamilySym(doc, Data_Master.SoftPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_框支梁", "简洁显示_框支梁");
                        Data_Master.MyWinPro.ProSet(37, true, "正在加载相关族(3/8)......");
                        System.Windows.Forms.Application.DoEvents();
                        faSyms[3] = Function.LoadFamilySym(doc, Data_Master.SoftPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_连梁", "简洁显示_连梁");
                        Data_Master.MyWinPro.ProSet(50, true, "正在加载相关族(4/8)......");
                        System.Windows.Forms.Application.DoEvents();
                        faSyms[4] = Function.LoadFamilySym(doc, Data_Master.SoftPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_悬挑梁", "简洁显示_悬挑梁");
                        Data_Master.MyWinPro.ProSet(62, true, "正在加载相关族(5/8)......");
                        System.Windows.Forms.Application.DoEvents();
                        faSyms[5] = Function.LoadFamilySym(doc, Data_Master.SoftPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_屋框梁", "简洁显示_屋框梁");
                        Data_Master.MyWinPro.ProSet(75, true, "正在加载相关族(6/8)......");
                        System.Windows.Forms.Application.DoEvents();
                        faSyms[6] = Function.LoadFamilySym(doc, Data_Master.SoftPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_关闭", "简洁显示_关闭");
                        Data_Master.MyWinPro.ProSet(87, true, "正在加载相关族(7/8)......");
                        System.Windows.Forms.Application.DoEvents();
                        faSyms[7] =    Function.LoadFamilySym(doc, Data_Master.SoftPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_框连梁", "简洁显示_框连梁");
                        Data_Master.MyWinPro.ProSet(100, true, "正在加载相关族(8/8)......");
                        System.Windows.Forms.Application.DoEvents();
                        trans.Commit();

                    }
                    // Drawing runs in a second transaction, so the families loaded above are
                    // already committed if this one fails.
                    using (Transaction trans = new Transaction(doc, "绘制简洁梁段"))
                    {
                        FailureHandlingOptions fho = trans.GetFailureHandlingOptions();
                        MyClass.MyFailuresPreProcessor psp = new MyClass.MyFailuresPreProcessor();
                        fho.SetFailuresPreprocessor(psp);
                        fho.SetClearAfterRollback(true);
                        trans.SetFailureHandlingOptions(fho);
                        trans.Start();
                        // Only Floor_Rev[1] is drawn. Its spans are indexed from 1 up to
                        // BeamSpanNum_Rev inclusive, and when the count is zero the loop body and
                        // its division never run.
                        for (int k =  1; k <= Data_Master.Floor_Rev[1].BeamSpanNum_Rev; k++)
                        {
                            // Progress is 100*k/N in integer arithmetic, clamped to at least 1.
                            // With N = 250, k = 1 gives 0 and is raised to 1, and k = 125 gives
                            // 50.
                            Data_Master.MyWinPro.ProSet(Math.Max(100 * k / Data_Master.Floor_Rev[1].BeamSpanNum_Rev, 1), true, "正在绘制梁段示意(" + k + "/" + Data_Master.Floor_Rev[1].BeamSpanNum_Rev + ")......");
                            System.Windows.Forms.Application.DoEvents();
                            // Each span is drawn in its own try. A span that throws is skipped,
                            // and the rest are still drawn in the same transaction.
                            try
                            {
                                // ifShow is indexed by BeamSpanType, so it needs an entry for each
                                // type value that occurs.
                                if (ifShow[Data_Master.Floor_Rev[1].BeamSpan_Rev[k].BeamSpanType])
                                {
                                    FamilySymbol faSym = null;
                                    // When IfPj is 1, the span type is ignored and slot 6 (关闭) is
                                    // used.
                                    if (Data_Master.Floor_Rev[1].BeamSpan_Rev[k].IfPj == 1)
                                    {
                                        faSym = faSyms[6];
                                    }
                                    else
                                    {
                                        // Types map to slots as 0→0, 1→2, 2→1, 3→4, 4→3, 6→5 and
                                        // 7→7. Any other value, including 5, falls back to slot 1.
                                        // For example, type 3 is drawn with 简洁显示_悬挑梁.
                                        if (Data_Master.Floor_Rev[1].BeamSpan_Rev[k].BeamSpanType == 0)
                                        {
                                            faSym = faSyms[0];
                                        }
                                        else if (Data_Master.Floor_Rev[1].BeamSpan_Rev[k].BeamSpanType == 1)
                                        {
                                            faSym = faSyms[2];
                                        }
                                        else if (Data_Master.Floor_Rev[1].BeamSpan_Rev[k].BeamSpanType == 2)
                                        {
                                            faSym = faSyms[1];
                                        }
                                        else if (Data_Master.Floor_Rev[1].BeamSpan_Rev[k].BeamSpanType == 3)
                                        {
                                            faSym = faSyms[4];
                                        }
                                        else if (Data_Master.Floor_Rev[1].BeamSpan_Rev[k].BeamSpanType == 4)
                                        {
                                            faSym = faSyms[3];
                                        }
                                        else if (Data_Master.Floor_Rev[1].BeamSpan_Rev[k].BeamSpanType == 6)
                                        {
                                            faSym = faSyms[5];
                                        }
                                        else if (Data_Master.Floor_Rev[1].BeamSpan_Rev[k].BeamSpanType == 7)
                                        {
                                            faSym = faSyms[7];
                                        }
                                        else
                                        {
                                            faSym = faSyms[1];
                                        }
                                    }

                                    // faSym1 and faSym2 are passed unchanged from the caller to
                                    // every DrawBeamSpan call.
                                    Data_Master.Floor_Rev[1].BeamSpan_Rev[k].DrawBeamSpan(doc, faSym, faSym1,  faSym2);
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The last progress message is posted before Commit, so it stays on screen
                        // while the commit runs.
                        Data_Master.MyWinPro.ProSet(100, true, "正在进行图形处理(大模型耗时较长请耐心等待)......");
                        System.Windows.Forms.Application.DoEvents();
                        trans.Commit();
                    }
                    // The progress window is closed on success here and on failure in the catch,
                    // so it never stays open after the method returns.
                    Data_Master.MyWinPro.Close();
                }
                catch
                {
                    Data_Master.MyWinPro.Close();
                    System.Windows.Forms.MessageBox.Show("绘制梁段示意时发生异常，程序已终止！");
                }
            }
            else
            {
                // Shown when the active view has no level, typically because no plan view is
                // active.
                System.Windows.Forms.MessageBox.Show("当前视图未激活(或不是可用视图)，请在平面视图中央点击以激活当前视图！");
            }
        }
        /// <summary>
        /// 清除梁段示意
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="TheView"></param>
        public static void ClearBeamSpanSeat(RevitAPI_Pub.Document doc, ViewPlan TheView=null)
        {
            // Every structural framing family instance in the document is collected. The view and
            // name tests are applied in the loop.
            FilteredElementCollector col = new FilteredElementCollector(doc);
            ElementClassFilter ecf = new ElementClassFilter(typeof(FamilyInstance));
            ElementCategoryFilter ecfg = new ElementCategoryFilter(BuiltInCategory.OST_StructuralFraming);
            LogicalAndFilter laf = new LogicalAndFilter(ecf, ecfg);
            IList<Element> collector = col.WherePasses(laf).ToElements();
            using (Transaction trans = new Transaction(doc, "清除梁段简洁显示"))
            {
                trans.Start();
                // With no view, matches are removed from the whole document. With a view, only
                // elements whose OwnerViewId is that view are removed.
                if (TheView == null)
                {
                    foreach (Element elem in collector)
                    {
                        // 简洁显示_ is the prefix shared by the eight family names ShowBeamSpan loads.
                        // So this removes what that method drew, together with any other framing
                        // instance whose name contains the fragment.
                        if (elem.Name.Contains("简洁显示_"))
                        {
                            doc.Delete(elem.Id);
                        }
                    }
                }
                else
                {
                    foreach (Element elem in collector)
                    {
                        if (elem.OwnerViewId == TheView.Id)
                        {
                            if (elem.Name.Contains("简洁显示_"))
                            {
                                doc.Delete(elem.Id);
                            }
                        }
                    }
                }
                trans.Commit();
            }
        }
        /// <summary>
        /// 清除梁配筋
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="TheView"></param>
        public static void ClearBeamSpanPj(RevitAPI_Pub.Document doc,  ViewPlan TheView=null)
        {
            // The class filter is combined with either of two categories, so both generic
            // annotation and structural framing family instances are collected.
            FilteredElementCollector col = new FilteredElementCollector(doc);
            ElementClassFilter ecf = new ElementClassFilter(typeof(FamilyInstance));
            ElementCategoryFilter ecfg1 = new ElementCategoryFilter(BuiltInCategory.OST_GenericAnnotation);
            ElementCategoryFilter ecfg = new ElementCategoryFilter(BuiltInCategory.OST_StructuralFraming);
            LogicalOrFilter laf0 = new LogicalOrFilter(ecfg1, ecfg);
            LogicalAndFilter laf = new LogicalAndFilter(ecf, laf0);
            IList<Element> collector = col.WherePasses(laf).ToElements();
            using (Transaction trans = new Transaction(doc, "清除梁段配筋"))
            {
                trans.Start();
                if (TheView == null)
                {
                    foreach (Element elem in collector)
                    {
                        // An element is deleted when its name contains any of ten fragments. The
                        // single OR test deletes it once even if several fragments match. For
                        // example, a name containing 梁集中标注 matches the first fragment.
                        if (elem.Name.Contains("梁集中标注") || elem.Name.Contains("吊筋+附加箍筋") || elem.Name.Contains("钢筋弯折标识") || elem.Name.Contains("梁上部计算配筋文字") || elem.Name.Contains("梁下部计算配筋文字") || elem.Name.Contains("梁原位分段标注") || elem.Name.Contains("梁原位上部钢筋") || elem.Name.Contains("梁原位下部钢筋") || elem.Name.Contains("箍筋配筋文字") || elem.Name.Contains("模型点铰标识"))
                        {
                            doc.Delete(elem.Id);
                        }
                    }
                }
                else
                {
                    foreach (Element elem in collector)
                    {
                        // The same ten-fragment test applies, limited to elements owned by
                        // TheView.
                        if (elem.OwnerViewId == TheView.Id)
                        {
                            if (elem.Name.Contains("梁集中标注") || elem.Name.Contains("吊筋+附加箍筋") || elem.Name.Contains("钢筋弯折标识") || elem.Name.Contains("梁上部计算配筋文字") || elem.Name.Contains("梁下部计算配筋文字") || elem.Name.Contains("梁原位分段标注") || elem.Name.Contains("梁原位上部钢筋") || elem.Name.Contains("梁原位下部钢筋") || elem.Name.Contains("箍筋配筋文字") || elem.Name.Contains("模型点铰标识"))
                            {
                                doc.Delete(elem.Id);
                            }
                        }
                    }
                }
                trans.Commit();
            }
        }
        /// <summary>
        /// 清除梁标记
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="TheView"></param>
        public static void clearBeamTag(RevitAPI_Pub.Document doc, ViewPlan TheView = null)
        {
            // Only revision cloud elements in the revision cloud category are collected.
            FilteredElementCollector col = new FilteredElementCollector(doc);
            ElementClassFilter ecf = new ElementClassFilter(typeof(RevisionCloud));
            ElementCategoryFilter ecfg = new ElementCategoryFilter(BuiltInCategory.OST_RevisionClouds);
            LogicalAndFilter laf = new LogicalAndFilter(ecf, ecfg);
            IList<Element> collector = col.WherePasses(laf).ToElements();
            using (Transaction trans = new Transaction(doc, "清除标记"))
            {
                trans.Start();
                if (TheView == null)
                {
                    foreach (Element elem in collector)
                    {
                        // The tag text is read once for the null test and again for Contains.
                        // Clouds with no text are kept.
                        string InfoName = elem.get_Parameter(BuiltInParameter.TAG_TEXT).AsString();
                        if (InfoName != null)
                        {
                            // Only clouds whose tag text contains 梁模块标记 are deleted.
                            if (elem.get_Parameter(BuiltInParameter.TAG_TEXT).AsString().Contains("梁模块标记"))
                            {
                                doc.Delete(elem.Id);
                            }
                        }
                    }
                }
                else
                {
                    foreach (Element elem in collector)
                    {
                        // The same test applies, limited to clouds owned by TheView.
                        if (elem.OwnerViewId == TheView.Id)
                        {
                            string InfoName = elem.get_Parameter(BuiltInParameter.TAG_TEXT).AsString();
                            if (InfoName != null)
                            {
                                if (elem.get_Parameter(BuiltInParameter.TAG_TEXT).AsString().Contains("梁模块标记"))
                                {
                                    doc.Delete(elem.Id);
                                }
                            }
                        }
                    }
                }
                trans.Commit();
            }
        }
        /// <summary>
        /// 梁段断开
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="theEleId">梁段ID</param>
        /// <param name="thePt">断点</param>
        /// <param name="id1">被断开的梁段</param>
        /// <param name="id2">新梁段</param>
        public static void BeamSpanBreak(RevitAPI_Pub.Document doc, ElementId theEleId, XYZ thePt, ref ElementId id1, ref ElementId id2)
        {
            //获取被断开梁段
            FamilyInstance elem = doc.GetElement(theEleId) as FamilyInstance;
            //获取梁类型
            FamilySymbol symbol = elem.Symbol;
            // ptTop stays the start of the shortened original and ptEnd becomes the end of the new
            // beam. Both are read from the original location curve.
            XYZ ptTop = null;
            XYZ ptEnd = null;
            double ztop = 0;
            Level levThis = null;
            using (Transaction trans = new Transaction(doc, "梁段断开"))
            {
                FailureHandlingOptions fho = trans.GetFailureHandlingOptions();
                MyClass.MyFailuresPreProcessor psp = new MyClass.MyFailuresPreProcessor();
                fho.SetFailuresPreprocessor(psp);
                fho.SetClearAfterRollback(true);
                trans.SetFailureHandlingOptions(fho);
                trans.Start();
                // The original's reference level is kept in levThis and reused for the new
                // instance, so both pieces sit on the same level.
                ElementId levId = elem.get_Parameter(BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM).AsElementId();
                 levThis =doc.GetElement(levId) as  Level;
                LocationCurve locCurve = elem.Location as LocationCurve;
                // The two branches below split on IsCyclic. The non-cyclic branch treats the curve
                // as the straight line between its end points.
                bool ifLineCyclic = locCurve.Curve.IsCyclic; //是否是闭合曲线
                ptTop = locCurve.Curve.GetEndPoint(0);
                ptEnd = locCurve.Curve.GetEndPoint(1);
                XYZ PtReal = null;
                if (ifLineCyclic == false)
                {
                    // For the straight case, the break point comes from Calfoot, given the bound
                    // line from start to end, the picked point and 0.
                    PtReal = MyMath.MathCal.Calfoot(Line.CreateBound(ptTop, ptEnd), thePt, 0);
                }
                XYZ ptMid = null;
                XYZ ptCenter = null;
                double radius = 0;
                if (ifLineCyclic == true)
                {
                    // Evaluate(0.5, true) takes the point at the normalized middle of the curve.
                    // With the two ends, this gives three arc points from which the radius and
                    // centre are computed.
                    ptMid = locCurve.Curve.Evaluate(0.5, true);
                    radius = MyMath.MathCal.GetArcRadius(ptTop, ptEnd, ptMid);
                    MyClass.CMyPoint pp2 = MyMath.MathCal.GetArcCenter(ptTop, ptEnd, ptMid);
                    // The centre is flattened to Z = 0, as is the picked point next. For example,
                    // with centre (0,0) and radius 5, a picked point (6,8,0) lies at distance 10
                    // and is scaled by 5/10 to (3,4).
                    ptCenter = new XYZ(pp2.x, pp2.y, 0);
                    // The picked point is brought onto the arc, along its radius.
                    PtReal = ptCenter + (new XYZ(thePt.X, thePt.Y, 0) - ptCenter) * (radius / MyMath.MathCal.CalDist(thePt, ptCenter, true));
                }
                // ztop is the mean Z of the two end points, and the break point is placed at this
                // height on both pieces. For example, ends at Z 10 and 12 give 11.
                ztop = (ptTop.Z + ptEnd.Z) / 2;
                // The end offsets are kept, and restored on both pieces below.
                double end0Off = elem.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END0_ELEVATION).AsDouble();
                double end1Off = elem.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END1_ELEVATION).AsDouble();
                //绘制断开的梁段
                elem.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END0_ELEVATION).Set(100 / 304.8);
                // Both end offsets are set to 100/304.8 ft, which is 100 mm, while the location
                // curve is replaced. They are set back to the saved values right after.
                elem.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END1_ELEVATION).Set(100 / 304.8);
                if (ifLineCyclic == false)
                {
                    // The original keeps its start and now ends at the break point, raised to
                    // ztop.
                    Line Line1 = Line.CreateBound(ptTop, new XYZ(PtReal.X, PtReal.Y, ztop));
                    locCurve.Curve = Line1;
                }
                else
                {
                 // For arcs, the picked point brought onto the arc is the break point. The arc is
                 // rebuilt through a mid point computed between the start and the break.
                 XYZ ptArcMid =MyMath.MathCal.  GetArcMid(ptTop,new XYZ(PtReal.X,PtReal.Y,ztop),ptCenter,radius);
                    Arc a = Arc.Create(ptTop, new XYZ(PtReal.X,PtReal.Y,ztop), new XYZ(ptArcMid.X, ptArcMid.Y, ztop));
                    locCurve.Curve = a;
                }
                //end
                id1 = elem.Id;
                //绘制新梁段               
                elem.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END0_ELEVATION).Set(end0Off);
                // The saved offsets are restored on the shortened original, after id1 has been
                // recorded.
                elem.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END1_ELEVATION).Set(end1Off);
                FamilyInstance fi = null;
                if (ifLineCyclic == false)
                {
                    // The new beam runs from the break point to the original end. It uses the
                    // original's symbol and level, with StructuralType.Beam.
                    fi = doc.Create.NewFamilyInstance(Line.CreateBound(new XYZ(PtReal.X, PtReal.Y, ztop), ptEnd), symbol, levThis, StructuralType.Beam);
                }
                else
                {
                    // The second arc runs from the break point to the original end. Its mid point
                    // comes from GetArcMid with the same centre and radius.
                    XYZ ptArcMid = MyMath.MathCal.GetArcMid(new XYZ(PtReal.X,PtReal.Y, ztop), ptEnd, ptCenter, radius);
                    Arc a = Arc.Create(new XYZ(PtReal.X, PtReal.Y, ztop), ptEnd, new XYZ(ptArcMid.X, ptArcMid.Y, ztop));
                    fi = doc.Create.NewFamilyInstance(a, symbol, levThis, StructuralType.Beam);
                }
                // id2 returns the new instance, and id1 keeps the id of the original element.
                id2 = fi.Id;
                int giIdIn1 = -1;
                // giIdIn1 is copied to the new beam unless it reads -1. strConcrIn1 is copied
                // unless it is null.
                giIdIn1 = elem.GetParameters("模型ID_BIMI").First().AsInteger();
                string strConcrIn1 = elem.GetParameters("砼等级_BIMI").First().AsString();
                if (giIdIn1 != -1)
                {
                    fi.GetParameters("模型ID_BIMI").First().Set(giIdIn1);
                }
                if (strConcrIn1 != null)
                {
                    fi.GetParameters("砼等级_BIMI").First().Set(strConcrIn1);
                }
                // The new beam gets Z justification 0, then the original's saved end offsets.
                fi.get_Parameter(BuiltInParameter.Z_JUSTIFICATION).Set(0);
                fi.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END0_ELEVATION).Set(end0Off);
                fi.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END1_ELEVATION).Set(end1Off);
                //梁段两端连接方式属性梳理
                string strConnect = elem.GetParameters("终点连接_BIMI").First().AsString();
                // The original's end connection string moves to the new beam's end. The original's
                // end connection and 关联数据 value are cleared, and the new beam's start connection
                // is set empty, so neither side records a connection at the break point.
                elem.GetParameters("关联数据_BIMI").First().Set("");
                elem.GetParameters("终点连接_BIMI").First().Set("");
                fi.GetParameters("起点连接_BIMI").First().Set("");
                fi.GetParameters("终点连接_BIMI").First().Set(strConnect);
                // The reinforcement view and linked slab strings are copied as read, so the new
                // beam keeps the original's view and slab links.
                string strView = elem.GetParameters("配筋视图_BIMI").First().AsString();
                string strLinkSlabId = elem.GetParameters("关联楼板_BIMI").First().AsString();
                fi.GetParameters("配筋视图_BIMI").First().Set(strView);
                fi.GetParameters("关联楼板_BIMI").First().Set(strLinkSlabId);
                // All edits to both beams commit together in this one transaction, with failures
                // passed to the preprocessor set above.
                trans.Commit();
            }
            
        }



    }
}
