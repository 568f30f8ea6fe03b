/*
 * Checks a floor's concentrated beam labels in two separate functions. CheckFocusText groups
 * numbered labels that share a number, reports labels with no number and flags opposite-side
 * in-place labels; it also deletes duplicate entries from the caller's list as it goes.
 * CheckFocusRela links each label to beam spans of the floor at index 1 of Project.Floor_Rev in
 * two ways: the span its leader points at, and the spans named in its ReleId string. It compares
 * the two to report missing, conflicting and duplicated links, and also lists spans that no label
 * covers. Each check returns true when nothing is wrong; otherwise it opens a modeless error list
 * owned by the host's main window and returns false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using MyClass;
using ProjectPub_EB;
using RevitAPI_Pub;
using Rectangle = RevitAPI_Pub.Rectangle;
using System.Collections.ObjectModel;
using System.Windows;

namespace BeamDe_EB
{
    public static partial class BeamFunc
    {
        /// <summary>
        /// 检查所有集中标注 是否有问题
        /// </summary>
        /// <param name="CommandData">传递数据</param>
        /// <param name="Doc">传递数据</param>
        /// <param name="beam_001001">传递数据</param>
        /// <param name="Rec">传递数据</param>
        /// <param name="FocusTexts">集中标注列表</param>
        /// <returns>true 通过 false 集中标注重复或无编号</returns>
        public static bool CheckFocusText(ExternalCommandData CommandData, Document Doc, BEAM001001 beam_001001, Rectangle Rec, List<CMyBeamText1> FocusTexts)
        {
            // 检测错误信息
            List<BeamCompNumReleInfo> errorInfo = new List<BeamCompNumReleInfo>();
           
            // Each earlier group has already removed its own matches, so every match found for i
            // lies after i and removing it never shifts i; Count shrinks as duplicates go.
            for (int i = 0; i < FocusTexts.Count; i++)
            {
                if (FocusTexts[i].IfSimp == 1)
                {                                       
                    // IfSimp 1 marks a numbered concentrated label; its FocusNum is compared with
                    // every other numbered label.
                    string tempStr = FocusTexts[i].FocusNum;
                    BeamCompNumReleInfo errorItem = new BeamCompNumReleInfo();
                   // 开始比较
                    for (int j = 0; j < FocusTexts.Count; j++)
                    {
                        if (j != i)
                        {
                            if (FocusTexts[j].IfSimp == 1)
                            {
                                if (tempStr == FocusTexts[j].FocusNum)
                                {
                                    errorItem.BeamCompIndex = FocusTexts[j].FocusNum;
                                    errorItem.BeamCompNum++;
                                    errorItem.BeamCompIds.Add(FocusTexts[j].eleId);
                                    errorItem.thePts.Add(FocusTexts[j].strPt.ToXYZ());
                                    // The list object is shared with the caller, so it sees this
                                    // removal too; removing the match stops the same group being
                                    // reported again, and j-- re-reads the element that slides
                                    // into slot j.
                                    FocusTexts.RemoveAt(j);
                                    j--;                                   
                                }
                            }
                        }
                    }

                    // The counter moves only if a match was found, and label i is then added as
                    // one more member. Example: KL1, KL1, KL2 at i=0 give one match, which is
                    // removed, plus one for i, so the group holds two ids and two points and the
                    // list becomes KL1, KL2.
                    if (errorItem.BeamCompNum > 0)
                    {
                        errorItem.BeamCompNum++;
                        errorItem.BeamCompIndex = FocusTexts[i].FocusNum;
                        errorItem.BeamCompIds.Add(FocusTexts[i].eleId);
                        errorItem.thePts.Add(FocusTexts[i].strPt.ToXYZ());
                        errorInfo.Add(errorItem);
                    }
                }
                else if (FocusTexts[i].IfSimp == 0)
                {
                    // 原位标注 
                    if (FocusTexts[i].theStr[0].Contains(beam_001001.str_Num12))
                    {
                        // 异向原位标注
                        FocusTexts[i].IfOpposite = true;
                    }                      
                }
                else if (FocusTexts[i].IfSimp == 2)
                {
                    // 没标注 
                    BeamCompNumReleInfo errorItem = new BeamCompNumReleInfo();
                    // IfSimp 2 marks a label with no number; each such label becomes its own
                    // one-member error group under the placeholder index 无编号.
                    errorItem.BeamCompIndex = "无编号";
                    errorItem.BeamCompNum++;
                    errorItem.BeamCompIds.Add(FocusTexts[i].eleId);
                    errorItem.thePts.Add(FocusTexts[i].strPt.ToXYZ());
                    errorInfo.Add(errorItem);
                }
            }

            // Opposite-side marking never adds an error. Only duplicate or unnumbered group labels
            // make the check fail, and their groups are listed in a window of their own.
            if (errorInfo.Count > 0)
            {
                ShowFocusTextErrors(CommandData, Doc, Rec, errorInfo);
                return false;            
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 检查当前集中标注是否有未关联的，关联不合理的，没有梁段指向的
        /// </summary>
        /// <param name="CommandData">传递数据</param>
        /// <param name="Doc">传递数据</param>
        /// <param name="Project">传递数据</param>
        /// <param name="Rec">传递数据</param>
        /// <param name="FocusTexts">集中标注列表</param>
        /// <param name="Sc">比例</param>
        /// <returns></returns>
        public static bool CheckFocusRela(ExternalCommandData CommandData, Document Doc, CSimProject_Rev Project, Rectangle Rec, ref List<CMyBeamText1> FocusTexts, int Sc)
        {
            // 错误信息
            ObservableCollection<BeamFocusErrInfo> errorInfo = new ObservableCollection<BeamFocusErrInfo>();
            
            // 集中标注指向
            for (int i = 0; i < FocusTexts.Count; i++)
            {
                // The point the label's leader aims at, derived using the drawing scale Sc; it is
                // tested against each eligible span.
                CMyPoint staPt = FocusTexts[i].GetFocusPt(Sc);
                bool ifPtIn = false;
                for (int j = 1; j <= Project.Floor_Rev[1].BeamSpanNum_Rev; j++)
                {
                    // Only spans with IfCorPj set and IfPj equal to 0 take part, here and in both
                    // later passes; other spans are never pointed at, linked or reported.
                    if (Project.Floor_Rev[1].BeamSpan_Rev[j].IfCorPj == true && Project.Floor_Rev[1].BeamSpan_Rev[j].IfPj == 0)
                    {
                        if (Project.Floor_Rev[1].BeamSpan_Rev[j].IfPtIn(staPt, FocusTexts[i].lineAng))
                        {
                            // The span that contains the point records the label's index in
                            // FocusIndex, and the association pass reads it back. A FocusIndex of
                            // -1 is read there as no label pointing at the span.
                            Project.Floor_Rev[1].BeamSpan_Rev[j].FocusIndex = i;                        
                            ifPtIn = true;
                            // Pushing j past BeamSpanNum_Rev ends the search at the first hit, so
                            // a label points at no more than one span.
                            j = Project.Floor_Rev[1].BeamSpanNum_Rev + 2;
                        }
                    }
                }

                // A label that points at no span is reported here but still goes through the
                // association check, so one label can produce two rows.
                if (ifPtIn == false)
                {
                    errorInfo.Add(new BeamFocusErrInfo(FocusTexts[i].FocusNum, "未指向任何梁段", FocusTexts[i].eleId));                  
                }

            }
           
            // 关联检测
            var datC = new CDataContainer(1, Project.Floor_Rev[1].BeamSpanNum_Rev);
            for (int i = 0; i < FocusTexts.Count; i++)
            {
                int M1 = 0;
                int M2 = 0;
                List<int> M3 = new List<int>();
                // Rebuilt on every call; it holds the 1-based indexes of the spans this label is
                // linked to.
                FocusTexts[i].BeamSpanIndexs = new List<int>();
                // ReleId is split on ';' with empty parts dropped, and parts from the third on are
                // UniqueIds of linked elements. For example 'p;q;u1;u2' gives four parts, and u1
                // and u2 are looked up. Fewer than three parts means nothing is linked.
                string[] ss = FocusTexts[i].ReleId.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (ss.Length > 2)
                {                                   
                    for (int k = 2; k < ss.Length; k++)
                    {
                        for (int j = 1; j <= Project.Floor_Rev[1].BeamSpanNum_Rev; j++)
                        {
                            if (Project.Floor_Rev[1].BeamSpan_Rev[j].IfCorPj == true && Project.Floor_Rev[1].BeamSpan_Rev[j].IfPj == 0)
                            {
                                if (Project.Floor_Rev[1].BeamSpan_Rev[j].ifMultSec == false)
                                {
                                    // A single-section span matches when its own element's
                                    // UniqueId equals the entry.
                                    if (Project.Floor_Rev[1].BeamSpan_Rev[j].BeamSpanElement.UniqueId == ss[k])
                                    {
                                        FocusTexts[i].BeamSpanIndexs.Add(j);
                                        // Marks span j as covered in datC; spans never passed here
                                        // are what datC later lists as having no label.
                                        datC.DataDecrease(j);
                                        M1++;
                                        // M1 counts the spans this label links to. M2 counts the
                                        // linked spans whose stored label UniqueId names this
                                        // label back. M3 gathers the FocusIndex of the labels that
                                        // point at those spans.
                                        if (Project.Floor_Rev[1].BeamSpan_Rev[j].FocusUniqueId == FocusTexts[i].UniqueId)
                                        {
                                            M2++;
                                        }

                                        if (Project.Floor_Rev[1].BeamSpan_Rev[j].FocusIndex != -1)
                                        {
                                            M3.Add(Project.Floor_Rev[1].BeamSpan_Rev[j].FocusIndex);
                                        }
                                                                           
                                        // Stops the span scan once this UniqueId has been matched.
                                        j = Project.Floor_Rev[1].BeamSpanNum_Rev + 2;
                                    }
                                }
                                else
                                {
                                    bool breakTag = false;
                                    // A multi-section span matches through any of its
                                    // sub-elements. A span already in BeamSpanIndexs is skipped,
                                    // and the scan then moves on to later spans.
                                    for (int m = 0; m < Project.Floor_Rev[1].BeamSpan_Rev[j].beamEles.Count; m++)
                                    {
                                        if (Project.Floor_Rev[1].BeamSpan_Rev[j].beamEles[m].BeamEleElement.UniqueId == ss[k])
                                        {
                                            if (!FocusTexts[i].BeamSpanIndexs.Contains(j))
                                            {
                                                FocusTexts[i].BeamSpanIndexs.Add(j);
                                                breakTag = true;
                                                datC.DataDecrease(j);
                                                M1++;
                                                // For a sub-element the back-link is read from
                                                // UniqueId5 rather than FocusUniqueId.
                                                if (Project.Floor_Rev[1].BeamSpan_Rev[j].beamEles[m].UniqueId5 == FocusTexts[i].UniqueId)
                                                {
                                                    M2++;
                                                }

                                                if (Project.Floor_Rev[1].BeamSpan_Rev[j].FocusIndex != -1)
                                                {
                                                    // In this branch each pointing label enters M3 only
                                                    // once.
                                                    if (!M3.Contains(Project.Floor_Rev[1].BeamSpan_Rev[j].FocusIndex))
                                                    {
                                                        M3.Add(Project.Floor_Rev[1].BeamSpan_Rev[j].FocusIndex);
                                                    }
                                                }

                                                // Setting m to 1000 leaves the sub-element loop
                                                // after the first match; breakTag then ends the span
                                                // loop.
                                                m = 1000;
                                            }
                                        }
                                    }

                                    if (breakTag)
                                    {
                                        j = Project.Floor_Rev[1].BeamSpanNum_Rev + 2;
                                    }
                                }
                            }                          
                        }
                    }

                    // The links must agree both ways: if any linked span does not name this label
                    // back, the row 关联异常 is added.
                    if (M1 == M2)
                    {
                        // When the links agree, one pointing label is accepted only if its
                        // UniqueId is this label's, and several pointing labels mean a duplicate.
                        // Example: spans 3 and 5 both name this label back, so M1=M2=2; if only
                        // span 3 has a pointer, from this label at index 0, then M3=[0] and no row
                        // is added.
                        if (M3.Count == 1)
                        {
                            if (FocusTexts[M3[0]].UniqueId != FocusTexts[i].UniqueId)
                            {
                                errorInfo.Add(new BeamFocusErrInfo(FocusTexts[i].FocusNum, "集中标注关联异常", FocusTexts[i].eleId));
                            }
                        }
                        else if (M3.Count > 1)
                        {
                            errorInfo.Add(new BeamFocusErrInfo(FocusTexts[i].FocusNum, "集中标注重复", FocusTexts[i].eleId));
                        }
                    }
                    else
                    {
                        errorInfo.Add(new BeamFocusErrInfo(FocusTexts[i].FocusNum, "集中标注关联异常", FocusTexts[i].eleId));
                    }
                }
                else
                {
                    // Fewer than three ReleId parts: the label is linked to no span at all.
                    errorInfo.Add(new BeamFocusErrInfo(FocusTexts[i].FocusNum, "未与任何梁段关联", FocusTexts[i].eleId));
                }               
            }
            // 未关联集中标注的梁段 
            if (datC.Content > 0)
            {
                // Each entry of datC.Data up to Content is a span index, and only eligible spans
                // are reported, as type 1 rows.
                for (int i = 0; i < datC.Content; i++)
                {
                    int j = datC.Data[i];
                    if (Project.Floor_Rev[1].BeamSpan_Rev[j].IfCorPj == true && Project.Floor_Rev[1].BeamSpan_Rev[j].IfPj == 0)
                    {
                        BeamFocusErrInfo beamErrInfo = new BeamFocusErrInfo();
                        beamErrInfo.Type = 1;
                        // The name numbers the span by its position among the leftovers (i+1), not
                        // by its span index j.
                        beamErrInfo.Name = "梁段" + (i+1);
                        beamErrInfo.ErrInfo = "未关联任何集中标注";
                        // Span rows carry the span element's Id, whereas label rows carry the
                        // label's eleId.
                        beamErrInfo.EleId = Project.Floor_Rev[1].BeamSpan_Rev[j].BeamSpanElement.Id;                   
                        errorInfo.Add(beamErrInfo);
                    }
                }
            }
           
            // 检查 处理错误
            if (errorInfo.Count > 0)
            {
                // The project window MyWinPro is closed only on failure, just before the error
                // list opens; on success it is left open.
                Project.MyWinPro.Close();
                BEAM004001_Wpf w = new BEAM004001_Wpf(Doc, CommandData, Rec,errorInfo);
                // The host process's main window becomes the owner of the modeless list, so the
                // list stays above that window.
                IntPtr intPtr = Process.GetCurrentProcess().MainWindowHandle;
                System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(w);
                helper.Owner = intPtr;
                w.Show();
                // Show does not block, so this returns false while the list is still open.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 列出编号重复或无编号的集中标注（非模态），点选一行即突出显示该组
        /// </summary>
        static void ShowFocusTextErrors(ExternalCommandData CommandData, Document Doc, Rectangle Rec, List<BeamCompNumReleInfo> errorInfo)
        {
            // Doc, CommandData and Rec go to the window with the groups built by CheckFocusText,
            // each group holding its element ids and text points.
            BEAM004002_Wpf w = new BEAM004002_Wpf(Doc, CommandData, Rec, errorInfo);
            // As with BEAM004001_Wpf, the host process main window owns the modeless list.
            IntPtr intPtr = Process.GetCurrentProcess().MainWindowHandle;
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(w);
            helper.Owner = intPtr;
            // Show returns at once, so CheckFocusText returns false while this list is still open.
            w.Show();
        }
     
    }
}
