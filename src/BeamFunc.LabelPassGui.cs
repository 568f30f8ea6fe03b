/*
 * Transfers the placement of beam reinforcement labels from one named plan view to other named
 * views of the same project. The source view and each target view are loaded into their own
 * CSimProject_Rev, which builds floor data, beam spans and beam components, resets each span's
 * CutLine to the span's own end points and then reads back the drawn label elements. Target spans
 * are paired with source spans through MathCal.IfTheSame. The source's label position, angle and
 * flag values are then staged on the target span or component, with a text-width check for top and
 * support labels. A seat pass settles which adjacent span receives each staged support label, and
 * a final pass writes the staged values into the target GUI elements and calls Activate on each
 * one changed.
 */
using System;
using System.Collections.Generic;
using MyMath;
using GuiDB;

using MyClass;
using ProjectPub_EB;

namespace BeamDe_EB
{
    /// <summary>
    /// 绘制传递平法梁图
    /// </summary>
    public static partial class BeamFunc
    {
        /// <summary>
        /// 创建传递平法梁图
        /// </summary>
        public static void BeamSpanPlacePass_Gui(GuiProject GPro, string sourceName, List<string> targetNames, double StanAng)
        {
            // Ends up holding the last view in GPro.GViews whose name equals sourceName. If no
            // view has that name it stays null, and the first read of theSourceView.ViewScale
            // below throws a NullReferenceException. StanAng is used only when lead points are
            // recomputed in the write-back pass.
            GuiView theSourceView = null;
            // Targets are collected in GPro.GViews order, not in targetNames order. A view named
            // sourceName is never added, even if targetNames also lists it, because the name test
            // against targetNames sits in the else branch.
            List<GuiView> theTargetViews = new List<GuiView>();
            //获取源视图
            for (int i = 0; i < GPro.GViews.Count; i++)
            {
                // Every view is tested against the source name first, so the same loop fills both
                // the source and the target selection in one pass.
                if (GPro.GViews[i].ViewName == sourceName)
                {
                    theSourceView = GPro.GViews[i];
                }
                else
                {
                    // Linear scan of targetNames for the current view's name; an empty targetNames
                    // list gives no targets, and the method then only loads the source.
                    for (int j = 0; j < targetNames.Count; j++)
                    {
                        if (GPro.GViews[i].ViewName == targetNames[j])
                        {
                            theTargetViews.Add(GPro.GViews[i]);
                            // Jumping j to the end stops the scan after the first hit, so a name
                            // repeated in targetNames still adds each view only once.
                            j = targetNames.Count;
                        }
                    }
                }
            }

            // One document is shared by the source pass and every target pass. Its active view
            // takes the source view's scale and is never changed, so every call below that
            // receives document or document.ActiveView sees the source scale, even when a target
            // view's own scale differs.
            RevitAPI_Pub.Document document = new RevitAPI_Pub.Document();
            document.ActiveView = new RevitAPI_Pub.View();
            // ViewScale is truncated to int here and everywhere else this method reads a view
            // scale.
            document.ActiveView.Scale = (int)theSourceView.ViewScale;

            // The source project is built once and then only read by the target passes, except for
            // the theStr entries that the width checks rewrite.
            CSimProject_Rev theSourcePro = new CSimProject_Rev();
            // A fresh TheWindows is assigned before any loading call; each target project gets its
            // own in the same way.
            theSourcePro.MyWinPro = new MyClass.TheWindows();

            // Falls back to floor 0 when no floor's UniqueId matches the view's floor, so a view
            // tied to an unlisted floor is processed as the first floor.
            int sourceFloorIndex = 0;
            for (int i = 0; i < GPro.GFloors.Count; i++)
            {
                // Floors are matched by UniqueId rather than by position, and the break keeps the
                // first match.
                if (theSourceView.GFloor.UniqueId == GPro.GFloors[i].UniqueId)
                {
                    sourceFloorIndex = i;
                    break;
                }
            }
            // The loading calls run in a fixed order: floor info at the view's scale, beam spans
            // from the chosen floor's GBeams, then focus relations and beam components for the
            // view. All later steps read Floor_Rev[1], whatever sourceFloorIndex was.
            theSourcePro.GetTheFloorInfo_Gui(GPro, sourceFloorIndex, (int)theSourceView.ViewScale);
            // Spans come from the GFloors entry picked above, so with the fallback index 0 they
            // are taken from the first floor. The same two zero arguments are passed for every
            // target.
            theSourcePro.GetBeamSpanInfo_Gui(GPro.GFloors[sourceFloorIndex].GBeams, 0, 0);

            //form each beam component
            theSourcePro.GetFocusRela_Gui(theSourceView);
            // FormBeamComp_Gui runs after GetFocusRela_Gui on the same view, here and for every
            // target, and is always passed true.
            theSourcePro.FormBeamComp_Gui(theSourceView, true);

            //重塑梁平法标注坐标信息
            for (int i = 1; i <= theSourcePro.Floor_Rev[1].BeamSpanNum_Rev; i++)
            {
                // Span arrays are 1-based: the loop runs from 1 through BeamSpanNum_Rev inclusive.
                // Each span's CutLine is overwritten with the span's own start and end coordinates
                // before CalBeamReinTextLine runs, so whatever CutLine held before is replaced by
                // the span's full extent.
                theSourcePro.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Stx =
                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[i].Stx;
                theSourcePro.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Sty =
                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[i].Sty;
                theSourcePro.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Endx =
                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[i].Endx;
                theSourcePro.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Endy =
                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[i].Endy;
            }
            // Runs with the shared source-scale active view and an empty string, after the CutLine
            // reset and before the drawn label data are retrieved with ReleDataRetrieve_Gui.
            theSourcePro.CalBeamReinTextLine(document.ActiveView, "");

            //retrieve information of each beam component
            theSourcePro.ReleDataRetrieve_Gui(document, theSourceView);

            // Each target view repeats the source's load sequence in its own CSimProject_Rev and
            // is then matched against the finished source data. The target project is discarded
            // after its elements are written back, so nothing carries from one target to the next.
            for (int indj = 0; indj < theTargetViews.Count; indj++)
            {
                //form each beam component of each target floor
                CSimProject_Rev theTargetPro = new CSimProject_Rev();
                // A new TheWindows per target keeps the window state of one target project apart
                // from the others.
                theTargetPro.MyWinPro = new MyClass.TheWindows();

                // Same floor lookup as for the source, with the same fallback to index 0.
                int targetFloorIndex = 0;
                for (int i = 0; i < GPro.GFloors.Count; i++)
                {
                    if (theTargetViews[indj].GFloor.UniqueId == GPro.GFloors[i].UniqueId)
                    {
                        targetFloorIndex = i;
                        break;
                    }
                }
                // Floor info is loaded at the target view's own scale, while CalBeamReinTextLine
                // below still receives the shared document's source-scale active view.
                theTargetPro.GetTheFloorInfo_Gui(GPro, targetFloorIndex, (int)theTargetViews[indj].ViewScale);
                theTargetPro.GetBeamSpanInfo_Gui(GPro.GFloors[targetFloorIndex].GBeams, 0, 0);

                // Focus relations and components are built for this target view, so BeamComp and
                // BeamSeatList used below describe the target floor only.
                theTargetPro.GetFocusRela_Gui(theTargetViews[indj]);
                theTargetPro.FormBeamComp_Gui(theTargetViews[indj], true);

                //重塑梁平法标注坐标信息
                for (int i = 1; i <= theTargetPro.Floor_Rev[1].BeamSpanNum_Rev; i++)
                {
                    // Same CutLine reset as for the source, so source and target spans carry
                    // CutLine values built by the same rule before they are compared.
                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Stx =
                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[i].Stx;
                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Sty =
                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[i].Sty;
                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Endx =
                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[i].Endx;
                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[i].CutLine.Endy =
                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[i].Endy;
                }
                // Target label data must be retrieved before matching, because the gEle, strPt and
                // flag fields compared and overwritten below come from this step.
                theTargetPro.CalBeamReinTextLine(document.ActiveView, "");

                //retrieve information of each beam component
                theTargetPro.ReleDataRetrieve_Gui(document, theTargetViews[indj]);

                //match beam spans which have the textStr and modify the textStr
                for (int indb1 = 1; indb1 <= theTargetPro.Floor_Rev[1].BeamCompNum; indb1++)
                {
                    // Makes the component-level label (BeamText) be considered at most once per
                    // target component. The flag is set by the first of the component's spans
                    // whose matched source span has FocusIndex above -1. It is set even when the
                    // int1 values then differ and nothing is copied, so later spans of the same
                    // component never retry.
                    bool ifProcessed = false;

                    //search each beam component of the target view
                    for (int indb2 = 0; indb2 < theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamSpanIndexList.Count;
                        indb2++)
                    {
                        // Values of BeamSpanIndexList index BeamSpan_Rev of the target floor
                        // directly.
                        int spanInd = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamSpanIndexList[indb2];

                        // Linear search over all source spans for the first one MathCal.IfTheSame
                        // accepts. Every transfer below happens only inside that match, and the
                        // search is ended right after it, so a target span with no equal source
                        // span keeps all its own values.
                        for (int indbb = 1; indbb <= theSourcePro.Floor_Rev[1].BeamSpanNum_Rev; indbb++)
                        {
                            //match the same beam span
                            if (MathCal.IfTheSame(theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd],
                                theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb]))
                            {
                                //match beam component textStr
                                if (!ifProcessed && theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].FocusIndex > -1)
                                {
                                    ifProcessed = true;

                                    // The source span's BeamCompNum is used as the index of its
                                    // component in the source BeamComp array, whose BeamText is
                                    // the label taken over.
                                    int compInd = theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].BeamCompNum;

                                    //if 编号 is the same, directly modify the location 
                                    if (theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.int1 ==
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.int1)
                                    {
                                        // Copying happens only when int1 of both component labels
                                        // is equal. The point is rebuilt as a new CMyPoint with z
                                        // forced to 0; the angle, flags bl1 to bl6 and values dou1
                                        // to dou4 are taken as they are.
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.strPt =
                                            new CMyPoint(theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.strPt.x,
                                            theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.strPt.y, 0);
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.strAng =
                                            theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.strAng;
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.bl1 =
                                            theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.bl1;
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.bl2 =
                                            theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.bl2;
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.bl3 =
                                            theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.bl3;
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.bl4 =
                                            theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.bl4;
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.bl5 =
                                            theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.bl5;
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.bl6 =
                                            theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.bl6;
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.dou1 =
                                            theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.dou1;
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.dou2 =
                                            theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.dou2;
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.dou3 =
                                            theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.dou3;
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.dou4 =
                                            theSourcePro.Floor_Rev[1].BeamComp[compInd].BeamText.dou4;

                                        // Without ifPass the write-back pass leaves this
                                        // component's element untouched.
                                        theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.ifPass = true;
                                    }
                                }

                                //match 下部筋
                                if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].B ==
                                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].B)
                                {
                                    // Bottom label: the B values of the two spans must be equal,
                                    // and both spans must have a drawn element (gEle). Position,
                                    // angle, the alignment flags bl1 to bl3 and the lead flag bl7
                                    // are then taken from the source without any width check.
                                    if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText1.gEle != null &&
                                        theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText1.gEle != null)
                                    {
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText1.strPt =
                                            theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText1.strPt;
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText1.strAng =
                                            theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText1.strAng;
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText1.bl1 =
                                            theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText1.bl1;
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText1.bl2 =
                                            theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText1.bl2;
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText1.bl3 =
                                            theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText1.bl3;
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText1.bl7 =
                                            theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText1.bl7;

                                        // Marks the bottom label for the write-back pass, where
                                        // bl1 to bl3 pick the alignment and bl7 the lead line.
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText1.ifPass = true;
                                    }
                                }

                                //match 跨中上部筋
                                if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].B ==
                                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].B)
                                {
                                    // Top mid-span label: the same B and gEle gates as the bottom
                                    // label, plus a text-width check, so a target whose text
                                    // differs in width from the source keeps its own place.
                                    if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText2.gEle != null &&
                                        theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText2.gEle != null)
                                    {
                                        // theStr[0] is refreshed from the first text of each drawn
                                        // element before the widths are measured; this writes into
                                        // the source project as well as the target.
                                        theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText2.theStr[0] =
                                            theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText2.gEle.Texts[0].TextStr;
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText2.theStr[0] =
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText2.gEle.Texts[0].TextStr;
                                        // l1 is measured at the source view's scale and l2 at the
                                        // target view's scale; the other arguments are the same
                                        // constants for every label kind checked this way.
                                        double l1 = theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText2.
                                            CalTextWidth2(1, (int)theSourceView.ViewScale, 121, 192, 80);
                                        double l2 = theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText2.
                                            CalTextWidth2(1, (int)theTargetViews[indj].ViewScale, 121, 192, 80);

                                        // The tolerance grows with the target scale and uses
                                        // integer arithmetic: a scale of 100 gives 200*100/100 =
                                        // 200, 50 gives 100, and 33 gives 6600/100 = 66 after
                                        // truncation. Positions are copied only when the widths
                                        // differ by less than that; otherwise the target label
                                        // keeps its place.
                                        if (Math.Abs(l1 - l2) < 200 * (int)theTargetViews[indj].ViewScale / 100)
                                        {
                                            // Only position, angle and the lead flag bl7 are taken
                                            // over for top labels; no alignment flags are copied.
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText2.strPt =
                                                theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText2.strPt;
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText2.strAng =
                                                theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText2.strAng;
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText2.bl7 =
                                                theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText2.bl7;
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText2.ifPass = true;
                                        }
                                    }
                                }

                                //match 支座间筋1
                                if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].B ==
                                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].B)
                                {
                                    // Support labels are staged on midText3 and midText4, not on
                                    // beamText3 and beamText4, so that the seat pass below can
                                    // decide which adjacent span's drawn label receives them. A
                                    // source label with no drawn element stages nothing.
                                    if (theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText3.gEle != null)
                                    {
                                        // When the target span has its own element, the same width
                                        // check as for the top label decides whether the source
                                        // position is staged.
                                        if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText3.gEle != null)
                                        {
                                            theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText3.theStr[0] =
                                                theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText3.gEle.Texts[0].TextStr;
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText3.theStr[0] =
                                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText3.gEle.Texts[0].TextStr;
                                            // Same scales and constants as the top-label
                                            // measurement, so the tolerance below means the same
                                            // for both label kinds.
                                            double l1 = theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText3.
                                                CalTextWidth2(1, (int)theSourceView.ViewScale, 121, 192, 80);
                                            double l2 = theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText3.
                                                CalTextWidth2(1, (int)theTargetViews[indj].ViewScale, 121, 192, 80);

                                            if (Math.Abs(l1 - l2) < 200 * (int)theTargetViews[indj].ViewScale / 100)
                                            {
                                                // Results go into midText3; beamText3 itself is left
                                                // for the seat pass.
                                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText3.strPt =
                                                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText3.strPt;
                                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText3.strAng =
                                                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText3.strAng;
                                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText3.bl7 =
                                                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText3.bl7;
                                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText3.ifPass = true;
                                            }
                                        }
                                        else
                                        {
                                            // The target span has no element of its own, so the
                                            // source position is staged without a width check. The
                                            // seat pass can then hand it to the neighbouring
                                            // span's element at the same seat.
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText3.strPt =
                                                theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText3.strPt;
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText3.strAng =
                                                theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText3.strAng;
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText3.bl7 =
                                                theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText3.bl7;
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText3.ifPass = true;
                                        }
                                    }

                                    // Same staging for the second support label, writing midText4
                                    // under the same rules.
                                    if (theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText4.gEle != null)
                                    {
                                        if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText4.gEle != null)
                                        {
                                            // As above, theStr[0] of both source and target is
                                            // rewritten from the element's first text before
                                            // measuring.
                                            theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText4.theStr[0] =
                                                theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText4.gEle.Texts[0].TextStr;
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText4.theStr[0] =
                                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText4.gEle.Texts[0].TextStr;
                                            double l1 = theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText4.
                                                CalTextWidth2(1, (int)theSourceView.ViewScale, 121, 192, 80);
                                            double l2 = theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].beamText4.
                                                CalTextWidth2(1, (int)theTargetViews[indj].ViewScale, 121, 192, 80);

                                            if (Math.Abs(l1 - l2) < 200 * (int)theTargetViews[indj].ViewScale / 100)
                                            {
                                                // Staged into midText4 only when the widths agree
                                                // within the scale-based tolerance.
                                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText4.strPt =
                                                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText4.strPt;
                                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText4.strAng =
                                                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText4.strAng;
                                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText4.bl7 =
                                                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText4.bl7;
                                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText4.ifPass = true;
                                            }
                                        }
                                        else
                                        {
                                            // No target element: the source position for the
                                            // second support label is staged without a width
                                            // check.
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText4.strPt =
                                                theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText4.strPt;
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText4.strAng =
                                                theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText4.strAng;
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText4.bl7 =
                                                theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].beamText4.bl7;
                                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].midText4.ifPass = true;
                                        }
                                    }
                                }

                                //match 腰筋锚长
                                if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].B ==
                                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].B)
                                {
                                    // Side-bar anchor entries (SubStirr_Old) are paired by
                                    // geometry rather than by index. Both lists must exist, and
                                    // each target entry takes the first source entry whose line
                                    // length MathCal.IsNumAlmostEqual accepts with 10 and whose
                                    // midpoint lies closer than 10.
                                    if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].SubStirr_Old != null &&
                                        theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].SubStirr_Old != null)
                                    {
                                        for (int indm = 0; indm < theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].SubStirr_Old.Count; indm++)
                                        {
                                            for (int indmm = 0; indmm < theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].SubStirr_Old.Count; indmm++)
                                            {
                                                // Both lengths are recomputed for every pair, so the
                                                // work grows with the product of the two list sizes.
                                                double lent = theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].SubStirr_Old[indm].GetLine().GetLineLong();
                                                double lens = theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].SubStirr_Old[indmm].GetLine().GetLineLong();
                                                if (MathCal.IsNumAlmostEqual(lent, lens, 10))
                                                {
                                                    // The midpoint test separates entries of equal
                                                    // length at different places along the span.
                                                    if (MathCal.CalDist(
                                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].SubStirr_Old[indm].GetMidPt(),
                                                        theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].SubStirr_Old[indmm].GetMidPt()) < 10)
                                                    {
                                                        // Point, left and right lengths and subH are copied.
                                                        // The entry's element is written back later whether
                                                        // or not a match was found here.
                                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].SubStirr_Old[indm].
                                                            thePt = theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].
                                                            SubStirr_Old[indmm].thePt;
                                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].SubStirr_Old[indm].
                                                            longL = theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].
                                                            SubStirr_Old[indmm].longL;
                                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].SubStirr_Old[indm].
                                                            longR = theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].
                                                            SubStirr_Old[indmm].longR;
                                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].SubStirr_Old[indm].
                                                            subH = theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].
                                                            SubStirr_Old[indmm].subH;
                                                        // Setting indmm to 1000 ends the inner search after
                                                        // the first match, provided the source list has no
                                                        // more than 1001 entries.
                                                        indmm = 1000;

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                //match 附加箍筋
                                if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].B ==
                                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].B)
                                {
                                    // Added-stirrup entries pair when the target Pt lies closer
                                    // than 10 to a source entry's Pt, with no length test, and
                                    // then take the source's X1, Y1, X2 and Y2.
                                    if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].AddStirr_Old != null &&
                                        theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].AddStirr_Old != null)
                                    {
                                        for (int indm = 0; indm < theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].AddStirr_Old.Count; indm++)
                                        {
                                            for (int indmm = 0; indmm < theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].AddStirr_Old.Count; indmm++)
                                            {
                                                if (MathCal.CalDist(
                                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].AddStirr_Old[indm].Pt,
                                                    theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].AddStirr_Old[indmm].Pt) < 10)
                                                {
                                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].AddStirr_Old[indm].
                                                        X1 = theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].AddStirr_Old[indmm].X1;
                                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].AddStirr_Old[indm].
                                                        Y1 = theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].AddStirr_Old[indmm].Y1;
                                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].AddStirr_Old[indm].
                                                        X2 = theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].AddStirr_Old[indmm].X2;
                                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[spanInd].AddStirr_Old[indm].
                                                        Y2 = theSourcePro.Floor_Rev[1].BeamSpan_Rev[indbb].AddStirr_Old[indmm].Y2;
                                                    // Ends the inner search at the first source entry
                                                    // close enough, under the same list-size condition
                                                    // as for the side-bar entries.
                                                    indmm = 1000;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Pushing indbb past BeamSpanNum_Rev ends the source search, so
                                // each target span takes data from at most one source span: the
                                // first one IfTheSame accepts.
                                indbb = theSourcePro.Floor_Rev[1].BeamSpanNum_Rev + 2;
                            }
                        }
                    }
                }

                //match the support web reinforcement
                for (int indb1 = 1; indb1 <= theTargetPro.Floor_Rev[1].BeamCompNum; indb1++)
                {
                    // Seat pass: each seat of a target component names the span on its left
                    // (BeamNum_L) and on its right (BeamNum_R), with 0 meaning no span on that
                    // side. The seat's LinkLoc flag for each side is passed to GetBeamText34 and
                    // GetMidText34 to select the label pair used at this seat. The staged mid
                    // label is then moved into a drawn label there.
                    for (int indb2 = 0; indb2 < theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamSeatList.Count; indb2++)
                    {
                        int bInd1 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamSeatList[indb2].BeamNum_L;
                        int bInd2 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamSeatList[indb2].BeamNum_R;

                        // Seat with a span only on the right. The flag comes from LinkLoc_R, the
                        // side where the span is.
                        if (bInd1 == 0 && bInd2 > 0)
                        {
                            bool ifLinkL = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamSeatList[indb2].LinkLoc_R;
                            // The staged value is moved only when the drawn label has an element
                            // and a staged position exists; a null strPt on a mid label means
                            // nothing was staged for it.
                            if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL).gEle != null &&
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL).strPt != null)
                            {
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL).strPt =
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL).strPt;
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL).strAng =
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL).strAng;
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL).bl7 =
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL).bl7;
                                // ifPass is copied rather than set, so the write-back pass acts on
                                // this label only if staging had set ifPass on the mid label.
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL).ifPass =
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL).ifPass;
                            }
                        }
                        else if (bInd2 == 0 && bInd1 > 0)
                        {
                            // Seat with a span only on the left, handled the same way using
                            // LinkLoc_L.
                            bool ifLinkL = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamSeatList[indb2].LinkLoc_L;
                            if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL).gEle != null &&
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL).strPt != null)
                            {
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL).strPt =
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL).strPt;
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL).strAng =
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL).strAng;
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL).bl7 =
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL).bl7;
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL).ifPass =
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL).ifPass;
                            }
                        }
                        else if (bInd1 > 0 && bInd2 > 0)
                        {
                            // Seat between two spans. A staged value is routed to whichever span
                            // has a drawn element. A seat where neither span has an element, or
                            // neither mid label has a staged position, is left unchanged.
                            bool ifLinkL1 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamSeatList[indb2].LinkLoc_L;
                            bool ifLinkL2 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamSeatList[indb2].LinkLoc_R;

                            // Only the left span has a drawn label. It takes the left staged value
                            // if present, else the right one. Example: left element present, left
                            // strPt null, right strPt set, so the left drawn label gets the right
                            // span's staged position, angle, bl7 and ifPass.
                            if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).gEle != null &&
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).gEle == null)
                            {
                                if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt
                                    != null
                                && theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt
                                == null)
                                {
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).strPt =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).strAng =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strAng;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).bl7 =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).bl7;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).ifPass =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).ifPass;
                                }
                                else if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt
                               == null
                           && theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt
                               != null)
                                {
                                    // Cross-seat move: the right span's staged value lands on the
                                    // left span's drawn label, because the right span has no
                                    // element to hold it.
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).strPt =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).strAng =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strAng;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).bl7 =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).bl7;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).ifPass =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).ifPass;
                                }
                                else if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt
                      != null
                  && theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt
                      != null)
                                {
                                    // With both sides staged, the left span keeps its own staged
                                    // value and the right one is dropped, since the right span has
                                    // no drawn element.
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).strPt =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).strAng =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strAng;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).bl7 =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).bl7;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).ifPass =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).ifPass;
                                }
                            }
                            else if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).gEle == null &&
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).gEle != null)
                            {
                                // Only the right span has a drawn label: the mirror of the case
                                // above, taking the left staged value only when the right span has
                                // none.
                                if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt
                                 != null
                             && theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt
                             == null)
                                {
                                    // Cross-seat move from the left span's staged value into the
                                    // right span's drawn label.
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).strPt =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).strAng =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strAng;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).bl7 =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).bl7;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).ifPass =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).ifPass;
                                }
                                else if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt
                              == null
                          && theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt
                              != null)
                                {
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).strPt =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).strAng =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strAng;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).bl7 =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).bl7;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).ifPass =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).ifPass;
                                }
                                else if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt
                      != null
                  && theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt
                      != null)
                                {
                                    // Both staged: the right span takes its own value and the left
                                    // one is dropped.
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).strPt =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).strAng =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strAng;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).bl7 =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).bl7;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).ifPass =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).ifPass;
                                }
                            }
                            else if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).gEle != null
                         && theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).gEle != null)
                            {
                                // Both spans have drawn labels. Each takes its own staged value
                                // when it has one, and no value is moved across the seat in this
                                // case.
                                if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt
                                != null
                            && theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt
                            == null)
                                {
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).strPt =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).strAng =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strAng;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).bl7 =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).bl7;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).ifPass =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).ifPass;
                                }
                                else if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt
                               == null
                           && theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt
                               != null)
                                {
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).strPt =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).strAng =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strAng;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).bl7 =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).bl7;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).ifPass =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).ifPass;
                                }
                                else if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt
                      != null
                  && theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt
                      != null)
                                {
                                    // Both staged and both drawn: each span's label is filled from
                                    // its own staged value.
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).strPt =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strPt;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).strAng =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).strAng;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).bl7 =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).bl7;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetBeamText34(ifLinkL1).ifPass =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd1].GetMidText34(ifLinkL1).ifPass;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).strPt =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strPt;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).strAng =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).strAng;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).bl7 =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).bl7;
                                    theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetBeamText34(ifLinkL2).ifPass =
                                        theTargetPro.Floor_Rev[1].BeamSpan_Rev[bInd2].GetMidText34(ifLinkL2).ifPass;
                                }
                            }
                        }
                    }
                }

                //set the modified CSimProject_Rev class into GuiProject class
                for (int indb1 = 1; indb1 <= theTargetPro.Floor_Rev[1].BeamCompNum; indb1++)
                {
                    // Write-back: only components whose BeamText.ifPass was set during matching
                    // are touched.
                    if (theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.ifPass)
                    {
                        // The component label element is treated as FocusReinStr_B, and its first
                        // control point, angle and flags are overwritten from the staged label.
                        FocusReinStr_B gid = (theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.gEle as
                                    FocusReinStr_B);

                        // Only x and y go into the DbPt; the z set during matching is not used.
                        gid.ConPts[0] = new DbPt(theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.strPt.x,
                            theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.strPt.y);
                        gid.Ang = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.strAng;

                        // The staged flags are numbers stored here as booleans, with any nonzero
                        // value true. The numbering shifts by one: bl1 goes to Bl0 and bl6 to Bl5.
                        gid.Bl0 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.bl1 == 0 ? false : true;
                        gid.Bl1 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.bl2 == 0 ? false : true;
                        gid.Bl2 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.bl3 == 0 ? false : true;
                        gid.Bl3 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.bl4 == 0 ? false : true;
                        gid.Bl4 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.bl5 == 0 ? false : true;
                        gid.Bl5 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.bl6 == 0 ? false : true;

                        // The same shift applies to the values: dou1 goes to Dou0 and dou4 to
                        // Dou3.
                        gid.Dou0 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.dou1;
                        gid.Dou1 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.dou2;
                        gid.Dou2 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.dou3;
                        gid.Dou3 = theTargetPro.Floor_Rev[1].BeamComp[indb1].BeamText.dou4;

                        // Activate is called after all fields are set, once per changed element.
                        gid.Activate();
                    }
                }

                // Span labels are written back for each span index from 1 to BeamSpanNum_Rev.
                // beamText3 and beamText4 reach this point with ifPass only through the seat pass,
                // since matching stages support labels on midText3 and midText4.
                for (int indj3 = 1; indj3 <= theTargetPro.Floor_Rev[1].BeamSpanNum_Rev; indj3++)
                {
                    if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText1.ifPass)
                    {
                        // The bottom label element is treated as BotReinStr_B.
                        BotReinStr_B gid = (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText1.gEle as
                                    BotReinStr_B);

                        gid.ConPts[0] = new DbPt(theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText1.strPt.x,
                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText1.strPt.y);
                        gid.Ang = theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText1.strAng;
                        // Alignment follows the first of bl1, bl2 and bl3 equal to 1, in that
                        // order: centre, left, right. If none is 1, TextAlign keeps its current
                        // value.
                        if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText1.bl1 == 1)
                        {
                            gid.TextAlign = HorAlignType.horCent;
                        }
                        else if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText1.bl2 == 1)
                        {
                            gid.TextAlign = HorAlignType.horLeft;
                        }
                        else if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText1.bl3 == 1)
                        {
                            gid.TextAlign = HorAlignType.horRight;
                        }

                        // bl7 equal to 1 turns the lead line on. The lead point is then recomputed
                        // from the related beam with StanAng and false, not copied from the
                        // source.
                        gid.ShowLead = theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText1.bl7 == 1 ? true : false;
                        if (gid.ShowLead)
                        {
                            gid.LeadPt = gid.ReleBeam.GetBeamMid(StanAng, false);
                        }

                        gid.Activate();
                    }

                    if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText2.ifPass)
                    {
                        // The top mid-span label element is treated as TopReinStr_B; it takes
                        // position, angle and lead flag, with no alignment.
                        TopReinStr_B gid = (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText2.gEle as
                                    TopReinStr_B);

                        gid.ConPts[0] = new DbPt(theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText2.strPt.x,
                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText2.strPt.y);
                        gid.Ang = theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText2.strAng;

                        gid.ShowLead = theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText2.bl7 == 1 ? true : false;
                        if (gid.ShowLead)
                        {
                            // Top mid-span labels take the lead point from the first related beam,
                            // with true as the second argument.
                            gid.LeadPt = gid.ReleBeams[0].GetBeamMid(StanAng, true);
                        }

                        gid.Activate();
                    }

                    // Support labels use the same element type as the top label and are written
                    // only if the seat pass passed ifPass on to them.
                    if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText3.ifPass)
                    {
                        TopReinStr_B gid = (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText3.gEle as
                                    TopReinStr_B);

                        gid.ConPts[0] = new DbPt(theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText3.strPt.x,
                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText3.strPt.y);
                        gid.Ang = theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText3.strAng;

                        gid.ShowLead = theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText3.bl7 == 1 ? true : false;
                        if (gid.ShowLead)
                        {
                            // Support labels get their lead end from GuiFunction.GFunc.GetBeamEnd
                            // instead of a beam midpoint.
                            GuiFunction.GFunc.GetBeamEnd(gid, StanAng);
                        }

                        gid.Activate();
                    }

                    // Second support label, written the same way as the first.
                    if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText4.ifPass)
                    {
                        TopReinStr_B gid = (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText4.gEle as
                                    TopReinStr_B);

                        gid.ConPts[0] = new DbPt(theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText4.strPt.x,
                            theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText4.strPt.y);
                        gid.Ang = theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText4.strAng;

                        gid.ShowLead = theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].beamText4.bl7 == 1 ? true : false;
                        if (gid.ShowLead)
                        {
                            GuiFunction.GFunc.GetBeamEnd(gid, StanAng);
                        }

                        gid.Activate();
                    }

                    // Every SubStirr_Old entry is written back, matched or not, so unmatched
                    // entries receive whatever values the target project holds for them.
                    if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].SubStirr_Old != null)
                    {
                        for (int indj4 = 0; indj4 < theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].SubStirr_Old.Count; indj4++)
                        {
                            SubReinStr_B gid = (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].SubStirr_Old[indj4].gEle as
                                        SubReinStr_B);

                            // The anchor point goes into the first control point, with only x and
                            // y used.
                            gid.ConPts[0] = new DbPt(theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].SubStirr_Old[indj4].thePt.x,
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].SubStirr_Old[indj4].thePt.y);

                            // longL and longR are multiplied by 30480 before being stored, while
                            // subH below is stored unscaled.
                            gid.DoubleParams[0].Value =
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].SubStirr_Old[indj4].longL * 30480;
                            gid.DoubleParams[1].Value =
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].SubStirr_Old[indj4].longR * 30480;
                            gid.DoubleParams[2].Value =
                                theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].SubStirr_Old[indj4].subH;
                            gid.Activate();
                        }
                    }

                    // Every AddStirr_Old entry is written back, matched or not; X1, Y1, X2 and Y2
                    // go to Dou2 through Dou5 in that order.
                    if (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].AddStirr_Old != null)
                    {
                        for (int indj4 = 0; indj4 < theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].AddStirr_Old.Count; indj4++)
                        {
                            AddReinStr_B gid = (theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].AddStirr_Old[indj4].gEle as
                                        AddReinStr_B);

                            gid.Dou2 = theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].AddStirr_Old[indj4].X1;
                            gid.Dou3 = theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].AddStirr_Old[indj4].Y1;
                            gid.Dou4 = theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].AddStirr_Old[indj4].X2;
                            gid.Dou5 = theTargetPro.Floor_Rev[1].BeamSpan_Rev[indj3].AddStirr_Old[indj4].Y2;
                            // Each added-stirrup element is activated separately after its four
                            // values are set.
                            gid.Activate();
                        }
                    }
                }
            }
        }
    }
}
