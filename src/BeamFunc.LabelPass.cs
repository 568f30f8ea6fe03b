/*
 * Copies the placement of beam annotation symbols from one plan view onto the matching annotations
 * of other plan views. The source view and each target view get their own CSimProject_Rev. For
 * each of them, the generic annotations named 梁集中标注(3mm) in that view are read into CMyBeamText1
 * records and passed through CheckFocusText and CheckFocusRela, either of which can stop the run
 * by returning false. The records are then grouped by FormBeamComp and processed further by
 * CalBeamReinTextLine and ReleDataRetrieve. Target spans are paired with source spans through
 * IfTheSame, and positions, angle deltas, flags and offsets are copied over and flagged with
 * ifPass; a support pass then fills support labels from positions staged in midText3 and midText4.
 * One transaction per target view finally moves, rotates and re-parameterises the flagged labels
 * and rewrites the stirrup symbols, while the source data stays in memory for the whole target
 * loop.
 */
using ProjectPub_EB;
using RevitAPI_Pub;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Line = RevitAPI_Pub.Line;
using MessageBox = System.Windows.Forms.MessageBox;
using Rectangle = RevitAPI_Pub.Rectangle;

namespace BeamDe_EB
{
    public static partial class BeamFunc
    {
        /// <summary>
        /// sourceName picks the plan whose labels act as the reference, and targetNames lists the
        /// plans to update. Views are matched by exact string equality on their Name, so case and
        /// spacing must agree. Nothing is returned. The only effects are changes committed to doc,
        /// one transaction per target view, and a message box when an exception is caught.
        /// </summary>
        public static void BeamSpanPlacePass(ExternalCommandData commandData, Document doc, string sourceName, System.Collections.Generic.List<string> targetNames)
        {
            //使用过滤器收集当前文档中所有的ViewPlan对象
            FilteredElementCollector viewPlanCollector1 = new FilteredElementCollector(doc);
            // Every ViewPlan in the document is collected, whatever its name; the loop below
            // splits them into the single source view and the list of targets.
            IList<Element> viewPlanElements1 = viewPlanCollector1.OfClass(typeof(ViewPlan)).ToElements();
            // Stays null if no view carries sourceName, and in that case the member accesses on it
            // inside the first try, such as Id and Scale, would throw and end in that try's catch.
            // If several views share the name, the last one enumerated is kept.
            ViewPlan sourceViewPlan = null;
            List<ViewPlan> targetViewPlan = new System.Collections.Generic.List<ViewPlan>();
            //遍历查看平面对象
            foreach (Element viewPlanElement in viewPlanElements1)
            {
                // The source test comes first, so a view named sourceName is never added to the
                // targets, even if targetNames also lists it.
                if (viewPlanElement.Name == sourceName)
                {
                    sourceViewPlan = viewPlanElement as ViewPlan;
                }
                else
                {
                    // A view is compared against each requested target name in order. Views that
                    // match no name in targetNames are dropped.
                    for (int i = 0; i < targetNames.Count; i++)
                    {
                        if (viewPlanElement.Name == targetNames[i])
                        {
                            targetViewPlan.Add(viewPlanElement as ViewPlan);
                            // Setting i to 1000 makes the loop condition fail for any list of up
                            // to 1001 names. The scan then stops at the first match, so a view is
                            // added once even if its name appears twice in targetNames.
                            i = 1000;
                        }
                    }
                }

            }
            // The rectangle is computed once. It places every progress window created below and is
            // passed to CheckFocusText for every view.
            Rectangle theWindowRectangle = MyFunction.Function.GetWindowRectangle(commandData);
            BEAM001001 beam001001 = new BEAM001001();
            // LoadData runs only when GetRevitModelPath returns true. Otherwise beam001001 is
            // still handed to CheckFocusText for every view, without having loaded anything here.
            if (beam001001.GetRevitModelPath(doc, commandData, false) == true)
            {
                beam001001.LoadData(null, null);
            }
            // This project holds the source view's floor, span and component data. It stays alive
            // through the whole target loop, where it is the reference side of every match. Its
            // progress window is closed at the end of the try, but its data is read by every
            // target iteration, and some of it, such as theStr[0] of beamText2 to beamText4, is
            // rewritten there.
            CSimProject_Rev cSimProject_Rev = new CSimProject_Rev(commandData);
            cSimProject_Rev.MyWinPro = new MyClass.TheWindows(theWindowRectangle);//进度条线程
            // The owner handle passed to Show is the current process's main window, wrapped by
            // WindowWrapper.
            cSimProject_Rev.MyWinPro.Show(new MyClass.WindowWrapper(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle));
            try
            {
                //提取数据并设置进度条
                cSimProject_Rev.GetTheFloorInfo_Rev(sourceViewPlan, "");//获取楼层信息
                // Floor info is read before span info, and the same 1 appears in the span call.
                // Everything below reads only Floor_Rev[1], so all spans and components handled in
                // this method belong to that one floor entry.
                cSimProject_Rev.GetBeamSpanInfo_Rev(doc, -1, true, "", 1, sourceViewPlan);//获取跨信息
                cSimProject_Rev.MyWinPro.ProSet(100, true, "正在提取数据来源层位置信息......");//进度条前进
                // DoEvents processes pending window messages so the progress window can repaint
                // before the long collection and calculation work below, which runs on this same
                // thread.
                Application.DoEvents();//让进度条运动
                List<MyClass.CMyBeamText1> myBeamText1s = new List<MyClass.CMyBeamText1>();
                // The class filter and the category filter are combined with a logical AND. That
                // keeps only family instances in the generic annotation category, taken from the
                // whole document; the owner-view test below narrows them to the source view.
                FilteredElementCollector collector = new FilteredElementCollector(doc);//生成集合收集器
                ElementClassFilter fi1 = new ElementClassFilter(typeof(FamilyInstance));//创建过滤器
                ElementCategoryFilter cfi2 = new ElementCategoryFilter(BuiltInCategory.OST_GenericAnnotation);//使用过滤器
                LogicalAndFilter andFilter = new LogicalAndFilter(fi1, cfi2);
                IList<Element> eleDimList = collector.WherePasses(andFilter).ToElements();//从中过滤出所有的元素
                foreach (Element ele in eleDimList)//遍历这些过滤出的元素
                {
                    AnnotationSymbol anSym = ele as AnnotationSymbol;
                    if (anSym.OwnerViewId == sourceViewPlan.Id)//先修改过滤掉其他位置的值
                    {
                        // Only instances whose Name equals 梁集中标注(3mm) become records, and every
                        // other generic annotation in the view is ignored. The target pass uses
                        // the same literal, so both passes depend on that exact type name.
                        if (anSym.Name == "梁集中标注(3mm)")
                        {
                            MyClass.CMyBeamText1 myBeamText1 = new MyClass.CMyBeamText1();
                            // The symbol, its ElementId and its UniqueId are all kept on the
                            // record; later write-back reaches the element through the AnSym
                            // reference.
                            myBeamText1.AnSym = anSym;
                            myBeamText1.eleId = anSym.Id;
                            myBeamText1.UniqueId = anSym.UniqueId;
                            LocationPoint LPt = (anSym as Element).Location as LocationPoint;
                            // Revit works internally in feet, and multiplying by 304.8 gives
                            // millimetres. Example: a point at X = 10 ft becomes 3048. Z is forced
                            // to 0, so every later distance comparison is a plan distance.
                            myBeamText1.strPt = new MyClass.CMyPoint(LPt.Point.X * 304.8, LPt.Point.Y * 304.8, 0);
                            // BasisX of the instance transform is the symbol's local X direction
                            // in model coordinates. Scaling both components by 304.8 leaves the
                            // direction unchanged, so the segment from the origin gives GetAng the
                            // symbol's rotation in the plan.
                            XYZ vA = (anSym as Instance).GetTransform().BasisX;
                            MyClass.CMyLine line1 = new MyClass.CMyLine(new MyClass.CMyPoint(0, 0, 0), new MyClass.CMyPoint(vA.X * 304.8, vA.Y * 304.8, 0));
                            myBeamText1.lineAng = MyMath.MathCal.GetAng(line1);
                            double ang1 = MyMath.MathCal.GetAng(line1);
                            // The angle is folded. Values from 0 up to 90.1 are kept, and anything
                            // else has 180 subtracted. Examples: 30 stays 30, 150 becomes -30 and
                            // 270 becomes 90. The 0.1 margin lets a value just above 90 stay
                            // unfolded. lineAng keeps the unfolded value for other code, and
                            // strAng is the folded angle that later delta calculations use.
                            if (ang1 >= 0 && ang1 <= 90.1)
                            {
                                myBeamText1.strAng = ang1;
                            }
                            else
                            {
                                myBeamText1.strAng = ang1 - 180;
                            }
                            // Each parameter is matched by its exact definition name, and names
                            // outside this chain are skipped. If a symbol lacks one of these
                            // parameters, that field keeps whatever value the new CMyBeamText1
                            // started with.
                            foreach (Parameter parameter in anSym.Parameters)
                            {
                                if (parameter.Definition.Name == "第一行")
                                {
                                    // theStr slots 0 to 4 are filled from 第一行 to 第五行 in that
                                    // order. These strings are read for the checks but are never
                                    // written back to the symbol.
                                    myBeamText1.theStr[0] = parameter.AsString();
                                }
                                else if (parameter.Definition.Name == "第二行")
                                {
                                    myBeamText1.theStr[1] = parameter.AsString();
                                }
                                else if (parameter.Definition.Name == "第三行")
                                {
                                    myBeamText1.theStr[2] = parameter.AsString();
                                }
                                else if (parameter.Definition.Name == "第四行")
                                {
                                    myBeamText1.theStr[3] = parameter.AsString();
                                }
                                else if (parameter.Definition.Name == "第五行")
                                {
                                    myBeamText1.theStr[4] = parameter.AsString();
                                }
                                else if (parameter.Definition.Name == "左右反向")
                                {
                                    // The flag-like parameters are read with AsInteger, so bl1 to
                                    // bl6 hold integers. The transaction sends them back with Set
                                    // on the same integer values.
                                    myBeamText1.bl1 = parameter.AsInteger();
                                }
                                else if (parameter.Definition.Name == "上下反向")
                                {
                                    myBeamText1.bl2 = parameter.AsInteger();
                                }
                                else if (parameter.Definition.Name == "引线总长")
                                {
                                    // Length parameters are multiplied by 30479.99995367 on read.
                                    // The transaction divides by the same factor on write, so a
                                    // value copied unchanged goes back to its original internal
                                    // number, apart from floating-point rounding. dou2, dou3 and
                                    // dou4 below use the same factor.
                                    myBeamText1.dou1 = parameter.AsDouble() * 30479.99995367;
                                }
                                else if (parameter.Definition.Name == "引线弯折平段长")
                                {
                                    myBeamText1.dou2 = parameter.AsDouble() * 30479.99995367;
                                }
                                else if (parameter.Definition.Name == "引线弯折下段长")
                                {
                                    myBeamText1.dou3 = parameter.AsDouble() * 30479.99995367;
                                }
                                else if (parameter.Definition.Name == "引线弯折")
                                {
                                    myBeamText1.bl3 = parameter.AsInteger();
                                }
                                else if (parameter.Definition.Name == "弯折反向")
                                {
                                    myBeamText1.bl4 = parameter.AsInteger();
                                }
                                else if (parameter.Definition.Name == "同向弯折")
                                {
                                    myBeamText1.bl6 = parameter.AsInteger();
                                }
                                else if (parameter.Definition.Name == "文字行数")
                                {
                                    // int1 holds the 文字行数 value. In the target pass, a component
                                    // label is handed over only when this count is equal on both
                                    // sides.
                                    myBeamText1.int1 = parameter.AsInteger();
                                }
                                else if (parameter.Definition.Name == "显示圆点")
                                {
                                    myBeamText1.bl5 = parameter.AsInteger();
                                }
                                else if (parameter.Definition.Name == "圆点直径")
                                {
                                    myBeamText1.dou4 = parameter.AsDouble() * 30479.99995367;
                                }
                                else if (parameter.Definition.Name == "关联")
                                {
                                    // ReleId is read as a string from 关联. It is never written back
                                    // in this method.
                                    myBeamText1.ReleId = parameter.AsString();
                                }
                            }
                            myBeamText1s.Add(myBeamText1);
                        }
                    }

                }
                // If a label check fails, the method closes the progress window and returns
                // before any transaction is opened.
                if (CheckFocusText(commandData, doc, beam001001, theWindowRectangle, myBeamText1s) == false)
                {
                    cSimProject_Rev.MyWinPro.Close();
                    return;
                }
                // CheckFocusRela receives the list by ref, so it may replace the list, and
                // FormBeamComp then works on whatever list comes back. The source view's Scale is
                // the last argument; target views pass their own scale in the same position.
                if (CheckFocusRela(commandData, doc, cSimProject_Rev, theWindowRectangle, ref myBeamText1s, sourceViewPlan.Scale) == false)
                {
                    cSimProject_Rev.MyWinPro.Close();
                    return;
                }
                // The project goes in by ref, so FormBeamComp may replace cSimProject_Rev itself.
                // The later loops read Floor_Rev[1].BeamSpanNum_Rev and BeamComp from the object
                // that comes back.
                FormBeamComp(myBeamText1s, ref cSimProject_Rev, false);//形成梁构件
                // Span arrays are addressed 1-based: the loop runs from 1 through BeamSpanNum_Rev
                // inclusive, and index 0 is never touched. Each span's CutLine starts as a copy of
                // the span's own start and end coordinates before CalBeamReinTextLine runs.
                for (int i = 1; i <= cSimProject_Rev.Floor_Rev[1].BeamSpanNum_Rev; i++)
                {
                    //提前预留切线位置
                    cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Stx = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].Stx;//提前赋值
                    cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Sty = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].Sty;//提前赋值
                    cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Endx = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].Endx;//提前赋值
                    cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Endy = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].Endy;//提前赋值
                }
                // Both calls come after FormBeamComp and the CutLine seeding. In both passes, the
                // matching loop reads beamText1 to beamText4, SubStirr_Old and AddStirr_Old only
                // after these two calls have run.
                cSimProject_Rev.CalBeamReinTextLine(sourceViewPlan, "");
                cSimProject_Rev.ReleDataRetrieve(doc, sourceViewPlan);
                // Only the window is closed here. The project's data stays in place for every
                // target iteration below.
                cSimProject_Rev.MyWinPro.Close();//停止线程
            }
            catch
            {
                // Any exception in the source pass, including one thrown by the check methods or
                // by a null sourceViewPlan, closes the window, shows the message and ends the
                // method before any target view is read or changed.
                cSimProject_Rev.MyWinPro.Close();//停止线程
                MessageBox.Show("字符位置传递时发生异常，程序已终止！");
                return;
            }
            // Targets are handled one at a time, and each has its own transaction. A failure or a
            // failed check on one target returns from the method: earlier targets keep their
            // committed changes and later targets are not processed.
            for (int index = 0; index < targetViewPlan.Count; index++)
            {
                // A fresh project object per target keeps target data apart from the source data
                // that every iteration reads.
                CSimProject_Rev targetSourceProject_Rev = new CSimProject_Rev(commandData);
                targetSourceProject_Rev.MyWinPro = new MyClass.TheWindows(theWindowRectangle);//进度条线程
                targetSourceProject_Rev.MyWinPro.Show(new MyClass.WindowWrapper(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle));
                try
                {
                    //提取数据并设置进度条
                    targetSourceProject_Rev.GetTheFloorInfo_Rev(targetViewPlan[index], "");//获取楼层信息
                    targetSourceProject_Rev.GetBeamSpanInfo_Rev(doc, -1, true, "", 1, targetViewPlan[index]);//获取跨信息
                    targetSourceProject_Rev.MyWinPro.ProSet(100, true, "正在提取目标层位置信息......");//进度条前进
                    Application.DoEvents();//让进度条运动
                    List<MyClass.CMyBeamText1> targetBeamText1s = new List<MyClass.CMyBeamText1>();
                    FilteredElementCollector collector1 = new FilteredElementCollector(doc);//生成集合收集器
                    ElementClassFilter fi3 = new ElementClassFilter(typeof(FamilyInstance));//创建过滤器
                    ElementCategoryFilter cfi4 = new ElementCategoryFilter(BuiltInCategory.OST_GenericAnnotation);//使用过滤器
                    LogicalAndFilter andFilter1 = new LogicalAndFilter(fi3, cfi4);
                    IList<Element> eleDimList1 = collector1.WherePasses(andFilter1).ToElements();//从中过滤出所有的元素
                    foreach (Element ele in eleDimList1)//遍历这些过滤出的元素
                    {
                        AnnotationSymbol anSym = ele as AnnotationSymbol;
                        // Only symbols owned by the current target view are kept, so labels of the
                        // source view or other targets never enter this list.
                        if (anSym.OwnerViewId == targetViewPlan[index].Id)//先修改过滤掉其他位置的值
                        {
                            if (anSym.Name == "梁集中标注(3mm)")
                            {
                                MyClass.CMyBeamText1 myBeamText1 = new MyClass.CMyBeamText1();
                                myBeamText1.AnSym = anSym;
                                myBeamText1.eleId = anSym.Id;
                                myBeamText1.UniqueId = anSym.UniqueId;
                                LocationPoint LPt = (anSym as Element).Location as LocationPoint;
                                myBeamText1.strPt = new MyClass.CMyPoint(LPt.Point.X * 304.8, LPt.Point.Y * 304.8, 0);
                                XYZ vA = (anSym as Instance).GetTransform().BasisX;
                                MyClass.CMyLine line1 = new MyClass.CMyLine(new MyClass.CMyPoint(0, 0, 0), new MyClass.CMyPoint(vA.X * 304.8, vA.Y * 304.8, 0));
                                myBeamText1.lineAng = MyMath.MathCal.GetAng(line1);
                                double ang1 = MyMath.MathCal.GetAng(line1);
                                // Same folding as in the source pass, so source and target strAng
                                // values lie on the same folded range before they are subtracted
                                // from one another below.
                                if (ang1 >= 0 && ang1 <= 90.1)
                                {
                                    myBeamText1.strAng = ang1;
                                }
                                else
                                {
                                    myBeamText1.strAng = ang1 - 180;
                                }
                                foreach (Parameter parameter in anSym.Parameters)
                                {
                                    if (parameter.Definition.Name == "第一行")
                                    {
                                        myBeamText1.theStr[0] = parameter.AsString();
                                    }
                                    else if (parameter.Definition.Name == "第二行")
                                    {
                                        myBeamText1.theStr[1] = parameter.AsString();
                                    }
                                    else if (parameter.Definition.Name == "第三行")
                                    {
                                        myBeamText1.theStr[2] = parameter.AsString();
                                    }
                                    else if (parameter.Definition.Name == "第四行")
                                    {
                                        myBeamText1.theStr[3] = parameter.AsString();
                                    }
                                    else if (parameter.Definition.Name == "第五行")
                                    {
                                        myBeamText1.theStr[4] = parameter.AsString();
                                    }
                                    else if (parameter.Definition.Name == "左右反向")
                                    {
                                        myBeamText1.bl1 = parameter.AsInteger();
                                    }
                                    else if (parameter.Definition.Name == "上下反向")
                                    {
                                        myBeamText1.bl2 = parameter.AsInteger();
                                    }
                                    else if (parameter.Definition.Name == "引线总长")
                                    {
                                        myBeamText1.dou1 = parameter.AsDouble() * 30479.99995367;
                                    }
                                    else if (parameter.Definition.Name == "引线弯折平段长")
                                    {
                                        myBeamText1.dou2 = parameter.AsDouble() * 30479.99995367;
                                    }
                                    else if (parameter.Definition.Name == "引线弯折下段长")
                                    {
                                        myBeamText1.dou3 = parameter.AsDouble() * 30479.99995367;
                                    }
                                    else if (parameter.Definition.Name == "引线弯折")
                                    {
                                        myBeamText1.bl3 = parameter.AsInteger();
                                    }
                                    else if (parameter.Definition.Name == "弯折反向")
                                    {
                                        myBeamText1.bl4 = parameter.AsInteger();
                                    }
                                    else if (parameter.Definition.Name == "同向弯折")
                                    {
                                        myBeamText1.bl6 = parameter.AsInteger();
                                    }
                                    else if (parameter.Definition.Name == "文字行数")
                                    {
                                        myBeamText1.int1 = parameter.AsInteger();
                                    }
                                    else if (parameter.Definition.Name == "显示圆点")
                                    {
                                        myBeamText1.bl5 = parameter.AsInteger();
                                    }
                                    else if (parameter.Definition.Name == "圆点直径")
                                    {
                                        myBeamText1.dou4 = parameter.AsDouble() * 30479.99995367;
                                    }
                                    else if (parameter.Definition.Name == "关联")
                                    {
                                        myBeamText1.ReleId = parameter.AsString();
                                    }
                                }
                                targetBeamText1s.Add(myBeamText1);
                            }
                        }

                    }
                    // A failed check on any target closes its window and returns at once.
                    // Remaining targets are skipped, and no transaction has been opened for this
                    // target yet, so its labels are unchanged.
                    if (CheckFocusText(commandData, doc, beam001001, theWindowRectangle, targetBeamText1s) == false)
                    {
                        targetSourceProject_Rev.MyWinPro.Close();
                        return;
                    }
                    // Uses the target view's own scale, mirroring the source call.
                    if (CheckFocusRela(commandData, doc, targetSourceProject_Rev, theWindowRectangle, ref targetBeamText1s, targetViewPlan[index].Scale) == false)
                    {
                        targetSourceProject_Rev.MyWinPro.Close();
                        return;
                    }
                    // Component forming, CutLine seeding and the two follow-up calls run in the
                    // same order as for the source, so both projects are in the same state before
                    // matching.
                    FormBeamComp(targetBeamText1s, ref targetSourceProject_Rev, false);//形成梁构件
                    for (int i = 1; i <= targetSourceProject_Rev.Floor_Rev[1].BeamSpanNum_Rev; i++)
                    {
                        //提前预留切线位置
                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Stx = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].Stx;//提前赋值
                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Sty = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].Sty;//提前赋值
                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Endx = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].Endx;//提前赋值
                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Endy = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].Endy;//提前赋值
                    }
                    targetSourceProject_Rev.CalBeamReinTextLine(targetViewPlan[index], "");
                    targetSourceProject_Rev.ReleDataRetrieve(doc, targetViewPlan[index]);
                    // Matching loop. Each target component walks its BeamSpanIndexList. Each
                    // target span in that list is compared with source spans 1 through
                    // BeamSpanNum_Rev, and only the first source span for which IfTheSame returns
                    // true is used.
                    for (int n = 1; n <= targetSourceProject_Rev.Floor_Rev[1].BeamCompNum; n++)
                    {
                        // Per component, at most one source span hands over the component label.
                        // The flag turns on at the first matched source span whose FocusIndex is
                        // above -1. It stays on even when the line-count test rejects the copy, so
                        // later spans of the same component never try again.
                        bool have = false;
                        for (int k = 0; k < targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamSpanIndexList.Count; k++)
                        {
                            // num is the target span's index in BeamSpan_Rev, taken from the
                            // component's list; all span-level copies below write to
                            // BeamSpan_Rev[num].
                            int num = targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamSpanIndexList[k];
                            //进入与已有数据梁跨匹配环节
                            for (int m = 1; m <= cSimProject_Rev.Floor_Rev[1].BeamSpanNum_Rev; m++)
                            {
                                // The body runs at most once per target span, because its last
                                // statement pushes m past the loop bound.
                                if (MyMath.MathCal.IfTheSame(targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num], cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m]))
                                {
                                    if (have == false)
                                    {
                                        // Source spans with FocusIndex -1 or lower are passed
                                        // over, and have stays false. The next target span of the
                                        // same component that matches a source span gets the
                                        // chance instead.
                                        if (cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].FocusIndex > -1)
                                        {
                                            have = true;
                                            //梁集中标注通长标高字符的值全部重新传递并赋值过去
                                            int compNum = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].BeamCompNum;
                                            // Example: a source label with int1 = 4 and a target
                                            // label with int1 = 4 pass every field below. If the
                                            // target has int1 = 5, nothing is copied and ifPass is
                                            // left as it was.
                                            if (cSimProject_Rev.Floor_Rev[1].BeamComp[compNum].BeamText.int1 == targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.int1)//当前设置为只有字符行数一致的时候才进行继承
                                            {
                                                // The target label takes the source position
                                                // outright, so after write-back it sits where the
                                                // source label sits in plan coordinates.
                                                targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.strPt = cSimProject_Rev.Floor_Rev[1].BeamComp[compNum].BeamText.strPt;
                                                // Example: source strAng 30 and target strAng 10
                                                // give 20. The transaction later rotates the target
                                                // symbol by 20 degrees, so its folded angle ends up
                                                // equal to the source's 30.
                                                targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.strAng = cSimProject_Rev.Floor_Rev[1].BeamComp[compNum].BeamText.strAng - targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.strAng;//角度作减数，保证内置角度不变
                                                // Flags and leader lengths are copied as raw values.
                                                // theStr and int1 are left alone, so the target
                                                // keeps its own text and line count.
                                                targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.bl1 = cSimProject_Rev.Floor_Rev[1].BeamComp[compNum].BeamText.bl1;
                                                targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.bl2 = cSimProject_Rev.Floor_Rev[1].BeamComp[compNum].BeamText.bl2;
                                                targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.bl3 = cSimProject_Rev.Floor_Rev[1].BeamComp[compNum].BeamText.bl3;
                                                targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.bl4 = cSimProject_Rev.Floor_Rev[1].BeamComp[compNum].BeamText.bl4;
                                                targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.bl5 = cSimProject_Rev.Floor_Rev[1].BeamComp[compNum].BeamText.bl5;
                                                targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.bl6 = cSimProject_Rev.Floor_Rev[1].BeamComp[compNum].BeamText.bl6;
                                                targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.dou1 = cSimProject_Rev.Floor_Rev[1].BeamComp[compNum].BeamText.dou1;
                                                targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.dou2 = cSimProject_Rev.Floor_Rev[1].BeamComp[compNum].BeamText.dou2;
                                                targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.dou3 = cSimProject_Rev.Floor_Rev[1].BeamComp[compNum].BeamText.dou3;
                                                targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.dou4 = cSimProject_Rev.Floor_Rev[1].BeamComp[compNum].BeamText.dou4;
                                                // ifPass is the only thing the transaction checks
                                                // before moving and re-parameterising this
                                                // component's symbol.
                                                targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamText.ifPass = true;
                                            }
                                        }
                                    }
                                    //分区梁通跨底筋与顶筋字符单独提取
                                    if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].B == cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].B)//跨结构线相同是属于同一梁跨
                                    {
                                        // Both spans must have a beamText1 symbol. Position and
                                        // angle delta are copied as for the component label. bl1
                                        // to bl3 are also copied; the transaction writes them to
                                        // 文字中心对齐, 文字左对齐 and 文字右对齐.
                                        if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText1.AnSym != null &&
                                                        cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText1.AnSym != null)
                                        {
                                            targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText1.strPt
                                              = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText1.strPt;
                                            targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText1.strAng
                                              = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText1.strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText1.strAng;

                                            targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText1.bl1 =
                                                       cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText1.bl1;
                                            targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText1.bl2 =
                                                       cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText1.bl2;
                                            targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText1.bl3 =
                                                       cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText1.bl3;
                                            targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText1.ifPass = true;
                                        }
                                    }
                                    if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].B == cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].B)//跨结构线相同是属于同一梁跨
                                    {
                                        if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText2.AnSym != null &&
                                                   cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText2.AnSym != null)
                                        {
                                            // Before the widths are compared, theStr[0] on both
                                            // sides is refreshed from each symbol's 梁上部钢筋
                                            // parameter, which also changes the source record.
                                            // First() throws InvalidOperationException when no
                                            // such parameter exists, and that ends in the catch
                                            // and stops the whole run.
                                            cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText2.theStr[0] =
                                                (cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText2.AnSym as Element).GetParameters("梁上部钢筋").First().AsString();
                                            targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText2.theStr[0] =
                                                (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText2.AnSym as Element).GetParameters("梁上部钢筋").First().AsString();

                                            // Each width is computed at its own view's scale. The
                                            // remaining arguments, 1, 121, 192 and 80, are
                                            // identical on both sides.
                                            double len1 = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText2.CalTextWidth2(1, sourceViewPlan.Scale, 121, 192, 80);
                                            double len2 = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText2.
                                                                    CalTextWidth2(1, targetViewPlan[index].Scale, 121, 192, 80);
                                            // The tolerance grows with the target scale. Scale is
                                            // an int, so 200 × Scale is divided with integer
                                            // division: scale 100 gives 200, scale 50 gives 100,
                                            // and scale 33 gives 6600 / 100 = 66. Example at scale
                                            // 100: widths 1500 and 1620 differ by 120, so the
                                            // position passes.
                                            if (Math.Abs(len1 - len2) < 200 * targetViewPlan[index].Scale / 100)
                                            {
                                                targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText2.strPt
                                                                    = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText2.strPt;
                                                // Only position and angle delta are copied for
                                                // beamText2; the transaction later moves and rotates
                                                // this symbol without touching its parameters.
                                                targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText2.strAng
                                                                  = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText2.strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText2.strAng;//角度作减数，保证内置角度不变
                                                targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText2.ifPass = true;
                                            }
                                        }
                                    }
                                    //梁上下部钢筋的字符单独提取
                                    if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].B == cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].B)//跨结构线相同是属于同一梁跨
                                    {
                                        // Only the source side needs a beamText3 symbol. When the
                                        // target also has one, the width test decides. When it has
                                        // none, the source position is staged without a test.
                                        // Either way the values land in midText3, not beamText3,
                                        // and the angle is the absolute source angle rather than a
                                        // delta; the support pass turns it into one.
                                        if (cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText3.AnSym != null)
                                        {
                                            if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText3.AnSym != null)
                                            {
                                                // The width text for beamText3 also comes from the
                                                // 梁上部钢筋 parameter. A missing parameter throws here
                                                // just as for beamText2.
                                                cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText3.theStr[0] =
                                                       (cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText3.AnSym as Element).GetParameters("梁上部钢筋").First().AsString();
                                                targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText3.theStr[0] =
                                                  (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText3.AnSym as Element).GetParameters("梁上部钢筋").First().AsString();
                                                double len1 = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText3.CalTextWidth2(1, sourceViewPlan.Scale, 121, 192, 80);
                                                double len2 = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText3.
                                                                        CalTextWidth2(1, targetViewPlan[index].Scale, 121, 192, 80);
                                                if (Math.Abs(len1 - len2) < 200 * targetViewPlan[index].Scale / 100)
                                                {
                                                    targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].midText3.strPt = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText3.strPt;
                                                    targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].midText3.strAng = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText3.strAng;
                                                    // The ifPass set on midText3 is what the support
                                                    // pass later copies onto the label it fills.
                                                    targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].midText3.ifPass = true;
                                                }
                                            }
                                            else
                                            {
                                                // With no target symbol there is nothing to measure,
                                                // so the source position and angle are staged for
                                                // the support pass, which may place them on a
                                                // neighbouring span's label.
                                                targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].midText3.strPt = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText3.strPt;
                                                targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].midText3.strAng = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText3.strAng;
                                                targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].midText3.ifPass = true;
                                            }
                                        }
                                    }
                                    if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].B == cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].B)//跨结构线相同是属于同一梁跨
                                    {
                                        // Same rules as the beamText3 block, with beamText4 as the
                                        // source and midText4 as the staging slot.
                                        if (cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText4.AnSym != null)
                                        {
                                            if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText4.AnSym != null)
                                            {
                                                cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText4.theStr[0] =
                                                       (cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText4.AnSym as Element).GetParameters("梁上部钢筋").First().AsString();
                                                targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText4.theStr[0] =
                                                  (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText4.AnSym as Element).GetParameters("梁上部钢筋").First().AsString();
                                                double len1 = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText4.CalTextWidth2(1, sourceViewPlan.Scale, 121, 192, 80);
                                                double len2 = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].beamText4.
                                                                        CalTextWidth2(1, targetViewPlan[index].Scale, 121, 192, 80);
                                                // Same scale-dependent tolerance as for beamText2
                                                // and beamText3, measured at the target view's
                                                // scale.
                                                if (Math.Abs(len1 - len2) < 200 * targetViewPlan[index].Scale / 100)
                                                {
                                                    targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].midText4.strPt = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText4.strPt;
                                                    targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].midText4.strAng = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText4.strAng;
                                                    targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].midText4.ifPass = true;
                                                }
                                            }
                                            else
                                            {
                                                // Staged without a width test when the target span
                                                // has no beamText4 symbol.
                                                targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].midText4.strPt = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText4.strPt;
                                                targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].midText4.strAng = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].beamText4.strAng;
                                                targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].midText4.ifPass = true;
                                            }
                                        }
                                    }
                                    //下部箍筋中心线的字符单独提取
                                    if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].B == cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].B)//跨结构线相同是属于同一梁跨
                                    {
                                        // Both lists must exist. Each target entry scans the
                                        // source entries and takes the first one whose line length
                                        // passes IsNumAlmostEqual with tolerance 10 and whose
                                        // midpoint lies less than 10 away. Then thePt, longL,
                                        // longR and subH are copied. No flag is set, because the
                                        // transaction rewrites every SubStirr_Old entry, matched
                                        // or not.
                                        if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].SubStirr_Old != null &&
                                  cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].SubStirr_Old != null)
                                        {
                                            for (int p = 0; p < targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].SubStirr_Old.Count; p++)
                                            {
                                                for (int q = 0; q < cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].SubStirr_Old.Count; q++)
                                                {
                                                    // Both entries are compared on their line length
                                                    // first; only a length match leads to the midpoint
                                                    // distance test.
                                                    double targetLen = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].SubStirr_Old[p].GetLine().GetLineLong();//箍筋两点距离
                                                    double sourceLen = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].SubStirr_Old[q].GetLine().GetLineLong();
                                                    if (MyMath.MathCal.IsNumAlmostEqual(targetLen, sourceLen, 10) == true)
                                                    {
                                                        if (MyMath.MathCal.CalDist(targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].SubStirr_Old[p].GetMidPt(), cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].SubStirr_Old[q].GetMidPt()) < 10)
                                                        {
                                                            targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].SubStirr_Old[p].thePt = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].SubStirr_Old[q].thePt;
                                                            targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].SubStirr_Old[p].longL = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].SubStirr_Old[q].longL;
                                                            targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].SubStirr_Old[p].longR = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].SubStirr_Old[q].longR;
                                                            targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].SubStirr_Old[p].subH = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].SubStirr_Old[q].subH;
                                                            // Setting q to 1000 stops the scan after the first
                                                            // match for source lists of up to 1001 entries, so a
                                                            // target entry takes values from one source entry.
                                                            q = 1000;
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                    }
                                    //架立筋和加筋筋的字符单独提取
                                    if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].B == cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].B)//跨结构线相同是属于同一梁跨
                                    {
                                        // Entries are paired only by their Pt lying less than 10
                                        // apart, with no length test. X1, Y1, X2 and Y2 are
                                        // copied. Unmatched target entries keep their own offsets,
                                        // and the transaction writes those back unchanged.
                                        if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].AddStirr_Old != null &&
                                  cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].AddStirr_Old != null)
                                        {
                                            for (int p = 0; p < targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].AddStirr_Old.Count; p++)
                                            {
                                                for (int q = 0; q < cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].AddStirr_Old.Count; q++)
                                                {
                                                    if (MyMath.MathCal.CalDist(targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].AddStirr_Old[p].Pt, cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].AddStirr_Old[q].Pt) < 10)
                                                    {
                                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].AddStirr_Old[p].X1 = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].AddStirr_Old[q].X1;
                                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].AddStirr_Old[p].Y1 = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].AddStirr_Old[q].Y1;
                                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].AddStirr_Old[p].X2 = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].AddStirr_Old[q].X2;
                                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[num].AddStirr_Old[p].Y2 = cSimProject_Rev.Floor_Rev[1].BeamSpan_Rev[m].AddStirr_Old[q].Y2;
                                                        // Stops the scan at the first source entry within
                                                        // 10, for source lists of up to 1001 entries.
                                                        q = 1000;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Pushing m past BeamSpanNum_Rev ends the source scan right
                                    // after the first IfTheSame match, so a target span never
                                    // takes values from two source spans.
                                    m = cSimProject_Rev.Floor_Rev[1].BeamSpanNum_Rev + 2;//结束循环
                                }
                            }
                        }
                    }
                    //提取支座筋的字符标注完整
                    for (int n = 1; n <= targetSourceProject_Rev.Floor_Rev[1].BeamCompNum; n++)
                    {
                        for (int s = 0; s < targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamSeatList.Count; s++)
                        {
                            int t1 = targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamSeatList[s].BeamNum_L;//左侧跨数
                            int t2 = targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamSeatList[s].BeamNum_R;//右侧跨数
                            // The seat has a span only on its right. That span's label for loc
                            // takes the staged position only if both its symbol and a staged strPt
                            // exist. Example: staged angle 45 and label angle 30 give a delta of
                            // 15, which the transaction applies. The label's ifPass follows the
                            // staged flag.
                            if (t1 == 0 && t2 > 0)
                            {
                                bool loc = targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamSeatList[s].LinkLoc_R;
                                if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc).AnSym != null &&
                                       targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc).strPt != null)
                                {
                                    targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc).strPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc).strPt;
                                    targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc).strAng
                                                                  = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc).strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc).strAng;
                                    targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc).ifPass = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc).ifPass;
                                }
                            }
                            else if (t1 > 0 && t2 == 0)
                            {
                                // Mirror case with a span only on the left, using LinkLoc_L. When
                                // both BeamNum values are 0, no branch runs and the seat is
                                // ignored.
                                bool loc = targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamSeatList[s].LinkLoc_L;
                                if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc).AnSym != null &&
                                      targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc).strPt != null)
                                {
                                    targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc).strPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc).strPt;
                                    targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc).strAng
                                                                  = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc).strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc).strAng;
                                    targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc).ifPass = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc).ifPass;
                                }
                            }
                            else if (t1 > 0 && t2 > 0)
                            {
                                bool loc1 = targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamSeatList[s].LinkLoc_L;
                                bool loc2 = targetSourceProject_Rev.Floor_Rev[1].BeamComp[n].BeamSeatList[s].LinkLoc_R;
                                if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).AnSym != null &&
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).AnSym == null)
                                {
                                    // Left label only, staged point only on the left: the left
                                    // label takes its own side's staged position and the angle
                                    // delta.
                                    if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt != null &&
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt == null)
                                    {
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strAng
                                                                      = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strAng;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).ifPass = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).ifPass;
                                    }
                                    else if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt == null &&
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt != null)
                                    {
                                        // Left label only, staged point only on the right: the
                                        // left label moves to the right span's staged point. Its
                                        // delta is the right staged angle minus its own angle, and
                                        // it takes the right side's ifPass.
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strAng
                                                                      = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strAng;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).ifPass = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).ifPass;
                                    }
                                    else if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt != null &&
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt != null)
                                    {
                                        // Left label only, staged points on both sides: the left
                                        // label's own side wins, and the right staged point is
                                        // left unused.
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strAng
                                                                      = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strAng;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).ifPass = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).ifPass;
                                    }
                                }
                                else if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).AnSym == null &&
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).AnSym != null)
                                {
                                    // Right label only, staged point only on the left: the right
                                    // label takes the left span's staged position, angle delta and
                                    // flag.
                                    if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt != null &&
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt == null)
                                    {
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strAng
                                                                       = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strAng;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).ifPass = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).ifPass;
                                    }
                                    else if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt == null &&
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt != null)
                                    {
                                        // Right label only, staged point only on the right: the
                                        // right label uses its own side.
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strAng
                                                                       = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strAng;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).ifPass = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).ifPass;
                                    }
                                    else if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt != null &&
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt != null)
                                    {
                                        // Right label only, staged points on both sides: the right
                                        // label's own side wins.
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strAng
                                                                       = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strAng;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).ifPass = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).ifPass;
                                    }
                                }
                                else if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).AnSym != null &&
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).AnSym != null)
                                {
                                    // Labels on both sides, staged point only on the left: only
                                    // the left label is filled, and the right label keeps its
                                    // current placement.
                                    if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt != null &&
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt == null)
                                    {
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strAng
                                                                      = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strAng;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).ifPass = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).ifPass;
                                    }
                                    else if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt == null &&
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt != null)
                                    {
                                        // Labels on both sides, staged point only on the right:
                                        // only the right label is filled.
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strAng
                                                                       = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strAng;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).ifPass = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).ifPass;
                                    }
                                    else if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt != null &&
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt != null)
                                    {
                                        // Labels and staged points on both sides: each label takes
                                        // its own side's values, so both are filled independently.
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strPt;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strAng
                                                                      = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).strAng;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetBeamText34(loc1).ifPass = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t1].GetMidText34(loc1).ifPass;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strPt;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strAng
                                                                       = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).strAng - targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).strAng;
                                        targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetBeamText34(loc2).ifPass = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[t2].GetMidText34(loc2).ifPass;
                                    }
                                }
                            }
                        }
                    }
                    //准备修改梁字符位置
                    using (Transaction trans = new Transaction(doc, "修改字符位置"))
                    {
                        trans.Start();
                        // Only components flagged ifPass are touched. Each symbol is moved to its
                        // new point, then rotated by the stored delta about a vertical axis
                        // through that point, so it turns in place without shifting.
                        for (int i = 1; i <= targetSourceProject_Rev.Floor_Rev[1].BeamCompNum; i++)//修改梁构件文字
                        {
                            if (targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.ifPass == true)
                            {
                                // strPt was built from millimetre values; ToXYZ produces the XYZ
                                // assigned to the symbol's location.
                                XYZ tarPt = targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.strPt.ToXYZ();
                                LocationPoint loca = (targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.AnSym as Element).Location as LocationPoint;
                                loca.Point = tarPt;
                                // The bound line runs one foot straight up from the new point,
                                // giving the vertical rotation axis through it.
                                Line axis = Line.CreateBound(tarPt, tarPt + new XYZ(0, 0, 1));
                                // Degrees are converted to radians. Example: a delta of 20 becomes
                                // π × 20 / 180 ≈ 0.349. A delta of 0 leaves the orientation
                                // unchanged.
                                loca.Rotate(axis, Math.PI * targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.strAng / 180);
                                // These are the same names read earlier, minus the text lines and
                                // 关联, so the target keeps its own text content. Lengths are
                                // divided by the read factor to return them to internal units.
                                foreach (Parameter parameter in targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.AnSym.Parameters)
                                {
                                    if (parameter.Definition.Name == "左右反向")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.bl1);
                                    }
                                    else if (parameter.Definition.Name == "上下反向")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.bl2);
                                    }
                                    else if (parameter.Definition.Name == "引线弯折")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.bl3);
                                    }
                                    else if (parameter.Definition.Name == "弯折反向")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.bl4);
                                    }
                                    else if (parameter.Definition.Name == "显示圆点")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.bl5);
                                    }
                                    else if (parameter.Definition.Name == "同向弯折")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.bl6);
                                    }
                                    else if (parameter.Definition.Name == "引线总长")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.dou1 / 30479.99995367);
                                    }
                                    else if (parameter.Definition.Name == "引线弯折平段长")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.dou2 / 30479.99995367);
                                    }
                                    else if (parameter.Definition.Name == "引线弯折下段长")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.dou3 / 30479.99995367);
                                    }
                                    else if (parameter.Definition.Name == "文字行数")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.int1);
                                    }
                                    else if (parameter.Definition.Name == "圆点直径")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamComp[i].BeamText.dou4 / 30479.99995367);
                                    }
                                }
                            }
                        }
                        // Span labels are written independently of each other. Each label whose
                        // ifPass is set is moved and rotated in the same way as the component
                        // labels.
                        for (int i = 1; i <= targetSourceProject_Rev.Floor_Rev[1].BeamSpanNum_Rev; i++)//梁跨文字位置修改
                        {
                            if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText1.ifPass == true)
                            {
                                XYZ tarPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText1.strPt.ToXYZ();
                                LocationPoint loca = (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText1.AnSym as Element).Location as LocationPoint;
                                loca.Point = tarPt;
                                Line axis = Line.CreateBound(tarPt, tarPt + new XYZ(0, 0, 1));
                                loca.Rotate(axis, Math.PI * targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText1.strAng / 180);
                                foreach (Parameter parameter in targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText1.AnSym.Parameters)
                                {
                                    // For beamText1, bl1 to bl3 feed the three alignment
                                    // parameters; they are the values copied from the source span
                                    // in the matching loop.
                                    if (parameter.Definition.Name == "文字中心对齐")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText1.bl1);
                                    }
                                    else if (parameter.Definition.Name == "文字左对齐")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText1.bl2);
                                    }
                                    else if (parameter.Definition.Name == "文字右对齐")
                                    {
                                        parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText1.bl3);
                                    }
                                }
                            }
                            // beamText2 is only moved and rotated; none of its parameters are
                            // written.
                            if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText2.ifPass == true)
                            {
                                XYZ tarPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText2.strPt.ToXYZ();
                                LocationPoint loca = (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText2.AnSym as Element).Location as LocationPoint;
                                loca.Point = tarPt;
                                Line axis = Line.CreateBound(tarPt, tarPt + new XYZ(0, 0, 1));
                                loca.Rotate(axis, Math.PI * targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText2.strAng / 180);
                            }
                            // In the matching loop, beamText3 values are staged in midText3 rather
                            // than set directly. The flag tested here is whatever the support
                            // pass, through GetBeamText34, or the earlier calls left on beamText3.
                            if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText3.ifPass == true)
                            {
                                XYZ tarPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText3.strPt.ToXYZ();
                                LocationPoint loca = (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText3.AnSym as Element).Location as LocationPoint;
                                loca.Point = tarPt;
                                Line axis = Line.CreateBound(tarPt, tarPt + new XYZ(0, 0, 1));
                                loca.Rotate(axis, Math.PI * targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText3.strAng / 180);
                            }
                            // Same as beamText3, with values that come through midText4 and the
                            // support pass.
                            if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText4.ifPass == true)
                            {
                                XYZ tarPt = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText4.strPt.ToXYZ();
                                LocationPoint loca = (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText4.AnSym as Element).Location as LocationPoint;
                                loca.Point = tarPt;
                                Line axis = Line.CreateBound(tarPt, tarPt + new XYZ(0, 0, 1));
                                loca.Rotate(axis, Math.PI * targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].beamText4.strAng / 180);
                            }
                            // Every entry is rewritten, whether or not it was matched. The
                            // location comes from thePt, then three parameters are set from longL,
                            // longR and subH. Unlike the component lengths, these values are
                            // written without dividing by a unit factor.
                            if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].SubStirr_Old != null)
                            {
                                for (int n = 0; n < targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].SubStirr_Old.Count; n++)
                                {
                                    LocationPoint loca = (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].SubStirr_Old[n].AnSym as Element).Location as LocationPoint;
                                    loca.Point = targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].SubStirr_Old[n].thePt.ToXYZ();

                                    foreach (Parameter parameter in targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].SubStirr_Old[n].AnSym.Parameters)
                                    {
                                        if (parameter.Definition.Name == "分段左侧长")
                                        {
                                            parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].SubStirr_Old[n].longL);
                                        }
                                        else if (parameter.Definition.Name == "分段右侧长")
                                        {
                                            parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].SubStirr_Old[n].longR);
                                        }
                                        else if (parameter.Definition.Name == "分段标注高")
                                        {
                                            parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].SubStirr_Old[n].subH);
                                        }
                                    }
                                }
                            }
                            // Only the four offset parameters are written, with no unit
                            // conversion, and the symbol's location is left unchanged.
                            if (targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].AddStirr_Old != null)
                            {
                                for (int n = 0; n < targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].AddStirr_Old.Count; n++)
                                {
                                    foreach (Parameter parameter in targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].AddStirr_Old[n].AnSym.Parameters)
                                    {
                                        if (parameter.Definition.Name == "箍筋文字偏移X")
                                        {
                                            parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].AddStirr_Old[n].X1);
                                        }
                                        else if (parameter.Definition.Name == "箍筋文字偏移Y")
                                        {
                                            parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].AddStirr_Old[n].Y1);
                                        }
                                        else if (parameter.Definition.Name == "吊筋文字偏移X")
                                        {
                                            parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].AddStirr_Old[n].X2);
                                        }
                                        else if (parameter.Definition.Name == "吊筋文字偏移Y")
                                        {
                                            parameter.Set(targetSourceProject_Rev.Floor_Rev[1].BeamSpan_Rev[i].AddStirr_Old[n].Y2);
                                        }
                                    }
                                }
                            }
                        }
                        // Committing here makes this target's moves and parameter changes
                        // permanent before the next target view is read.
                        trans.Commit();
                    }
                    // The window closes only after a successful commit; the loop then moves on to
                    // the next target.
                    targetSourceProject_Rev.MyWinPro.Close();//停止线程
                }
                catch
                {
                    //停止线程
                    targetSourceProject_Rev.MyWinPro.Close();
                    // A caught exception closes this target's window and returns from the method,
                    // so any remaining targets are skipped.
                    MessageBox.Show("字符位置传递时发生异常，程序已终止！");
                    return;
                }
            }
        }
    }
}
