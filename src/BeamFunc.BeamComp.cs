/*
 * Builds beam components on floor 1 of the project from grouped beam texts: each text becomes a
 * new CSimBeamComp_Rev appended to Floor_Rev[1].BeamComp and tied to the spans the text lists.
 * When ifAnaly is set, the first five text lines are cut into tokens, and each token is filed by
 * the characters it contains into NumStr, StrrStr, LumVerStr, SecStr, TopVerStr, BotVerStr or
 * LevStr, together with its source line. The method then builds a seat list with one seat before
 * the first span, one between each adjacent pair of spans and one after the last. For each joint
 * it decides which end of each span faces its neighbour, takes the component's start and end
 * points from the free outer ends, and classifies each seat from the Zu, wall and beam numbers
 * stored on the span ends. Finally each member span records the new component's number.
 */
using MyClass;
using MyFunction;
using MyMath;
using ProjectPub_EB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeamDe_EB
{
    public static partial class BeamFunc
    {
        /// <summary>
        /// Appends one component per entry of FocusTexts to Project.Floor_Rev[1] and never removes
        /// or replaces one, so calling it twice with the same texts adds a second set of
        /// components. Only floor index 1 is read or written. Each text needs a non-empty
        /// BeamSpanIndexs list of valid indices into BeamSpan_Rev. When ifAnaly is true, its theStr
        /// must also have at least five entries.
        /// </summary>
        public static void FormBeamComp(List<MyClass.CMyBeamText1> FocusTexts, ref ProjectPub_EB.CSimProject_Rev Project, bool ifAnaly = false)
        {
            // Each iteration works only on the component it has just created at the end of
            // BeamComp; earlier components are not revisited.
            for (int f = 0; f < FocusTexts.Count; f++)
            {
                // BeamComp is 1-based: the count is raised first and the array is resized to count
                // + 1, so slot 0 stays unused and the new component sits at the new count.
                // Example: with BeamCompNum 3, the count becomes 4, the array length 5, and the
                // component goes to BeamComp[4]. Every later reference in this iteration uses that
                // index.
                Project.Floor_Rev[1].BeamCompNum++;
                Array.Resize(ref Project.Floor_Rev[1].BeamComp, Project.Floor_Rev[1].BeamCompNum + 1);
                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum] = new ProjectPub_EB.CSimBeamComp_Rev();
                // The list is assigned, not copied, so the component and the text share one List
                // object and see each other's changes to it.
                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSpanIndexList = FocusTexts[f].BeamSpanIndexs;

                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamText = FocusTexts[f];

                // IfDraw is set for every component built here, whether or not its text is
                // analysed.
                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].IfDraw = true;

                // Text analysis is optional. Without it the component keeps only its text, its
                // spans, and the points and seats computed below.
                if (ifAnaly)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        // Individual entries may be null, but theStr itself must reach index 4.
                        string str = FocusTexts[f].theStr[i];

                        // Null lines, empty lines and lines equal to "!!!!!" are skipped and
                        // change no field.
                        if (str != null && str != "" && str != "!!!!!")
                        {
                            // A line counts as a single token only when it holds neither a space
                            // nor a semicolon, since the Max of the two IndexOf results is -1 only
                            // if both are -1. Example: "A B" gives 1, and a line whose only
                            // separator is a semicolon also gives a non-negative index.
                            int index = str.IndexOf(" ");
                            index = Math.Max(index, str.IndexOf(";"));

                            // A single-token line is classified whole, using the same order of
                            // tests that the split pieces go through below.
                            if (index < 0)
                            {
                                if (i == 0)
                                {
                                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].NumStr.theText = str;
                                }
                                else
                                {
                                    // The tests run in a fixed priority and the first match wins.
                                    // "@" is checked before the letter tests, so a token holding
                                    // both "@" and "N" ends up in StrrStr. A field matched again
                                    // by a later line is overwritten, so the last matching line
                                    // wins.
                                    if (str.Contains("@"))
                                    {
                                        Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].StrrStr.theText = str;
                                        Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].StrrStr.strLines = i;
                                    }
                                    else
                                    {
                                        // The N/G test comes before the x/X test, so a token
                                        // containing both kinds of letter goes to LumVerStr rather
                                        // than SecStr. N and G are matched case-sensitively.
                                        if (str.Contains("N") || str.Contains("G"))
                                        {
                                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].LumVerStr.theText = str;
                                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].LumVerStr.strLines = i;
                                        }
                                        else
                                        {
                                            // Either case of x sends the token to SecStr.
                                            if (str.Contains("x") || str.Contains("X"))
                                            {
                                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].SecStr.theText = str;
                                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].SecStr.strLines = i;
                                            }
                                            else
                                            {
                                                // A token with a complete bracket pair, either both
                                                // ASCII or both full-width, has its bracketed text
                                                // inspected. One ASCII bracket paired with one
                                                // full-width bracket does not pass this test.
                                                if ((str.Contains("(") && str.Contains(")")) || (str.Contains("（") && str.Contains("）")))
                                                {
                                                    // Max of the ASCII and full-width positions picks
                                                    // whichever kind is present, because the absent one
                                                    // yields -1. If both kinds occur, the later position
                                                    // is used.
                                                    int index1 = str.IndexOf("(");
                                                    index1 = Math.Max(index1, str.IndexOf("（"));

                                                    int index2 = str.IndexOf(")");
                                                    index2 = Math.Max(index2, str.IndexOf("）"));

                                                    // Takes the text strictly between the brackets.
                                                    // Example: "2(3)" gives index1 1 and index2 3, so
                                                    // Substring(2, 1) returns "3".
                                                    string nstr = str.Substring(index1 + 1, index2 - index1 - 1);

                                                    // -1 marks a failed parse. Convert.ToInt32 throws
                                                    // FormatException for non-numeric or empty text, and
                                                    // the empty catch leaves aa at -1. A bracket holding
                                                    // "-1" parses to -1 and is therefore handled like
                                                    // non-numeric text.
                                                    int aa = -1;

                                                    try
                                                    {
                                                        aa = Convert.ToInt32(nstr);
                                                    }
                                                    catch
                                                    {

                                                    }

                                                    // Non-numeric bracket text fills TopVerStr while it
                                                    // is still empty and LevStr after that. Numeric
                                                    // bracket text always goes to BotVerStr. Continuing
                                                    // the example, "2(3)" parses to 3 and lands in
                                                    // BotVerStr.
                                                    if (aa == -1)
                                                    {
                                                        if (Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].TopVerStr.theText == null)
                                                        {
                                                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].TopVerStr.theText = str;
                                                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].TopVerStr.strLines = i;
                                                        }
                                                        else
                                                        {
                                                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].LevStr.theText = str;
                                                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].LevStr.strLines = i;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BotVerStr.theText = str;
                                                        Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BotVerStr.strLines = i;
                                                    }
                                                }
                                                else
                                                {
                                                    // Tokens that match none of the tests fill TopVerStr
                                                    // first and BotVerStr after that. With three such
                                                    // tokens, the third overwrites the second in
                                                    // BotVerStr.
                                                    if (Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].TopVerStr.theText == null)
                                                    {
                                                        Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].TopVerStr.theText = str;
                                                        Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].TopVerStr.strLines = i;
                                                    }
                                                    else
                                                    {
                                                        Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BotVerStr.theText = str;
                                                        Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BotVerStr.strLines = i;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A line with a space or semicolon is split by StringSplit. Each
                                // returned piece is classified on its own, with the line index i
                                // as its strLines.
                                List<string> strs = MyFunction.Function.StringSplit(str);

                                for (int j = 0; j < strs.Count; j++)
                                {
                                    if (i == 0 && j == 0)
                                    {
                                        Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].NumStr.theText = strs[j];
                                        Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].NumStr.strLines = i;
                                    }
                                    else
                                    {
                                        // From here the chain matches the single-token branch:
                                        // "@", then N or G, then x or X, then brackets, then the
                                        // TopVerStr/BotVerStr fallback.
                                        if (strs[j].Contains("@"))
                                        {
                                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].StrrStr.theText = strs[j];
                                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].StrrStr.strLines = i;
                                        }
                                        else
                                        {
                                            if (strs[j].Contains("N") || strs[j].Contains("G"))
                                            {
                                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].LumVerStr.theText = strs[j];
                                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].LumVerStr.strLines = i;
                                            }
                                            else
                                            {
                                                if (strs[j].Contains("x") || strs[j].Contains("X"))
                                                {
                                                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].SecStr.theText = strs[j];
                                                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].SecStr.strLines = i;
                                                }
                                                else
                                                {
                                                    // Bracket pieces are handled exactly as bracket
                                                    // lines are above, with the piece in place of the
                                                    // whole line.
                                                    if ((strs[j].Contains("(") && strs[j].Contains(")")) || (strs[j].Contains("（") && strs[j].Contains("）")))
                                                    {
                                                        int index1 = strs[j].IndexOf("(");
                                                        index1 = Math.Max(index1, strs[j].IndexOf("（"));

                                                        int index2 = strs[j].IndexOf(")");
                                                        index2 = Math.Max(index2, strs[j].IndexOf("）"));

                                                        string nstr = strs[j].Substring(index1 + 1, index2 - index1 - 1);

                                                        int aa = -1;

                                                        try
                                                        {
                                                            aa = Convert.ToInt32(nstr);
                                                        }
                                                        catch
                                                        {

                                                        }

                                                        // An integer inside the brackets selects BotVerStr.
                                                        // Otherwise TopVerStr or LevStr is used, depending
                                                        // on whether TopVerStr already has text.
                                                        if (aa == -1)
                                                        {
                                                            if (Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].TopVerStr.theText == null)
                                                            {
                                                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].TopVerStr.theText = strs[j];
                                                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].TopVerStr.strLines = i;
                                                            }
                                                            else
                                                            {
                                                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].LevStr.theText = strs[j];
                                                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].LevStr.strLines = i;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BotVerStr.theText = strs[j];
                                                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BotVerStr.strLines = i;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (strs[j] != null)
                                                        {
                                                            if (Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].TopVerStr.theText == null)
                                                            {
                                                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].TopVerStr.theText = strs[j];
                                                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].TopVerStr.strLines = i;
                                                            }
                                                            else
                                                            {
                                                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BotVerStr.theText = strs[j];
                                                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BotVerStr.strLines = i;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Two end seats frame the interior ones, giving one seat more than there are
                // spans; three spans produce seats 0 to 3. The seats are appended, so the list
                // must start empty for these positions to hold.
                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.Add(new CSimBeamSeat_Rev());

                // Makes one interior seat per adjacent pair of spans, in list order. With a single
                // span the bound is 0 and no interior seat is made.
                for (int j = 0; j < Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSpanIndexList.Count - 1; j++)
                {
                    ProjectPub_EB.CSimBeamSeat_Rev aa = new ProjectPub_EB.CSimBeamSeat_Rev();

                    // index1 is the span on the left of this joint and index2 the span on the
                    // right; both index BeamSpan_Rev.
                    int index1 = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSpanIndexList[j];
                    int index2 = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSpanIndexList[j + 1];

                    aa.BeamNum_L = index1;
                    aa.BeamNum_R = index2;

                    // The reference line joins the midpoints of the two neighbouring spans, so it
                    // passes between them across their shared joint.
                    MyClass.CMyLine myLine = new CMyLine(Project.Floor_Rev[1].BeamSpan_Rev[index1].GetMidPt(), Project.Floor_Rev[1].BeamSpan_Rev[index2].GetMidPt());

                    // Drops a foot from the left span's GetPt(true) point onto the reference line.
                    // LinkLoc_L is true when IfOnLine, with tolerance 1, accepts that foot, and
                    // false otherwise.
                    CMyPoint p1 = MathCal.Calfoot(myLine, Project.Floor_Rev[1].BeamSpan_Rev[index1].GetPt(true), 0.001);

                    if (MyMath.MathCal.IfOnLine(myLine, p1, 1))
                    {
                        aa.LinkLoc_L = true;
                    }
                    else
                    {
                        aa.LinkLoc_L = false;
                    }

                    // The same test on the right span's GetPt(true) point sets LinkLoc_R.
                    CMyPoint p2 = MathCal.Calfoot(myLine, Project.Floor_Rev[1].BeamSpan_Rev[index2].GetPt(true), 0.001);

                    if (MyMath.MathCal.IfOnLine(myLine, p2, 1))
                    {
                        aa.LinkLoc_R = true;
                    }
                    else
                    {
                        aa.LinkLoc_R = false;
                    }

                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.Add(aa);
                }

                // Each end seat gets a span on one side only. The leading seat's right side is the
                // first span, and the trailing seat's left side is the last span. Their other side
                // keeps its constructed value, and the classification loop below recognises an end
                // seat by that side being 0.
                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.Add(new CSimBeamSeat_Rev());

                // With an empty span list, First() here throws InvalidOperationException.
                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.First().BeamNum_R = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSpanIndexList.First();

                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.Last().BeamNum_L = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSpanIndexList.Last();

                // With one span there is no joint to compare against, so the start point uses
                // GetPt(true) and the end point GetPt(false).
                if (Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSpanIndexList.Count == 1)
                {
                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.First().LinkLoc_R = true;
                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.Last().LinkLoc_L = false;
                }
                else
                {
                    // With several spans, the leading seat takes the negation of seat 1's
                    // LinkLoc_L, so it selects the first span's other end from the one tested at
                    // the first joint. Example: if seat 1 has LinkLoc_L true, the component starts
                    // at the first span's GetPt(false) point.
                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.First().LinkLoc_R = !Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[1].LinkLoc_L;

                    // The trailing seat likewise takes the negation of the last interior seat's
                    // LinkLoc_R. With N spans the list has N + 1 seats, so Count - 2 is the joint
                    // between the last two spans.
                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.Last().LinkLoc_L = !Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.Count - 2].LinkLoc_R;
                }

                // StPt comes from the first span, using the flag just set on the leading seat.
                // That flag must be final before this point.
                int spanIndex = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.First().BeamNum_R;

                bool iii = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.First().LinkLoc_R;

                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].StPt = Project.Floor_Rev[1].BeamSpan_Rev[spanIndex].GetPt(iii);

                // EndPt is taken the same way, from the last span and the trailing seat's
                // LinkLoc_L.
                spanIndex = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.Last().BeamNum_L;

                bool jjj = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.Last().LinkLoc_L;

                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].EndPt = Project.Floor_Rev[1].BeamSpan_Rev[spanIndex].GetPt(jjj);

                // Every seat is classified from the support numbers on the span ends it touches. A
                // true LinkLoc reads the St fields and a false one reads the End fields; the same
                // flag chooses GetPt's argument above.
                for (int j = 0; j < Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList.Count; j++)
                {
                    int indexL = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].BeamNum_L;
                    int indexR = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].BeamNum_R;

                    // Leading seat: only the right side holds a span, so its type comes from the
                    // first span at the end chosen by LinkLoc_R.
                    if (indexL == 0 && indexR > 0)
                    {
                        bool aa = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].LinkLoc_R;

                        if (aa)
                        {
                            // The first positive number decides, in this order: Zu gives SeatType
                            // 1; wall gives 2 when its link flag is set and 3 otherwise; beam
                            // gives 4. SeatIndex copies the deciding number. When all three are 0
                            // or less, SeatType and SeatIndex keep their constructed values.
                            if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].StZuNum > 0)
                            {
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 1;
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = Project.Floor_Rev[1].BeamSpan_Rev[indexR].StZuNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].StWallNum > 0)
                            {
                                // The wall end's link flag chooses between type 2 and type 3;
                                // SeatIndex is the wall number either way.
                                if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].StWallLink)
                                {
                                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 2;
                                }
                                else
                                {
                                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 3;
                                }

                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = Project.Floor_Rev[1].BeamSpan_Rev[indexR].StWallNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].StBeamNum > 0)
                            {
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 4;
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = Project.Floor_Rev[1].BeamSpan_Rev[indexR].StBeamNum;
                            }
                        }
                        else
                        {
                            // With LinkLoc_R false, the End fields apply, in the same Zu, wall,
                            // beam priority.
                            if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndZuNum > 0)
                            {
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 1;
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndZuNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndWallNum > 0)
                            {
                                if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndWallLink)
                                {
                                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 2;
                                }
                                else
                                {
                                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 3;
                                }

                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndWallNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndBeamNum > 0)
                            {
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 4;
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndBeamNum;
                            }
                        }
                    }
                    else if (indexL > 0 && indexR > 0)
                    {
                        // Interior seat: both neighbouring spans are looked up at the ends chosen
                        // by this joint's LinkLoc_L and LinkLoc_R.
                        bool a = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].LinkLoc_L;
                        bool b = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].LinkLoc_R;

                        // ii and jj take the type codes 1 to 4 used above, and indexLL and indexRR
                        // take the matching numbers. All four stay 0 when a span end has no
                        // positive Zu, wall or beam number.
                        int ii = 0;
                        int jj = 0;

                        int indexLL = 0;
                        int indexRR = 0;

                        #region 循环确定左右柱类型和位置
                        // Left span: LinkLoc_L true reads its St fields, and false reads its End
                        // fields.
                        if (a)
                        {
                            if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].StZuNum > 0)
                            {
                                ii = 1;
                                indexLL = Project.Floor_Rev[1].BeamSpan_Rev[indexL].StZuNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].StWallNum > 0)
                            {
                                if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].StWallLink)
                                {
                                    ii = 2;
                                }
                                else
                                {
                                    ii = 3;
                                }

                                indexLL = Project.Floor_Rev[1].BeamSpan_Rev[indexL].StWallNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].StBeamNum > 0)
                            {
                                ii = 4;
                                indexLL = Project.Floor_Rev[1].BeamSpan_Rev[indexL].StBeamNum;
                            }
                        }
                        else
                        {
                            if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndZuNum > 0)
                            {
                                ii = 1;
                                indexLL = Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndZuNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndWallNum > 0)
                            {
                                if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndWallLink)
                                {
                                    ii = 2;
                                }
                                else
                                {
                                    ii = 3;
                                }

                                indexLL = Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndWallNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndBeamNum > 0)
                            {
                                ii = 4;
                                indexLL = Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndBeamNum;
                            }
                        }

                        // Right span: chosen the same way by LinkLoc_R.
                        if (b)
                        {
                            if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].StZuNum > 0)
                            {
                                jj = 1;
                                indexRR = Project.Floor_Rev[1].BeamSpan_Rev[indexR].StZuNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].StWallNum > 0)
                            {
                                if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].StWallLink)
                                {
                                    jj = 2;
                                }
                                else
                                {
                                    jj = 3;
                                }

                                indexRR = Project.Floor_Rev[1].BeamSpan_Rev[indexR].StWallNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].StBeamNum > 0)
                            {
                                jj = 4;
                                indexRR = Project.Floor_Rev[1].BeamSpan_Rev[indexR].StBeamNum;
                            }
                        }
                        else
                        {
                            if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndZuNum > 0)
                            {
                                jj = 1;
                                indexRR = Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndZuNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndWallNum > 0)
                            {
                                if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndWallLink)
                                {
                                    jj = 2;
                                }
                                else
                                {
                                    jj = 3;
                                }
                                indexRR = Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndWallNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndBeamNum > 0)
                            {
                                jj = 4;
                                indexRR = Project.Floor_Rev[1].BeamSpan_Rev[indexR].EndBeamNum;
                            }
                        }
                        #endregion

                        // Equal types on both sides give a single SeatType with the left number
                        // indexLL. A Zu on one side with a linked wall (type 2) on the other is
                        // marked ifComplex. Any other pairing, such as 1 with 3 or a side left at
                        // 0, sets nothing on the seat.
                        if (ii == 1 && jj == 1)
                        {
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 1;
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = indexLL;
                        }
                        else if (ii == 1 && jj == 2)
                        {
                            // In the mixed case the result goes into SeatType_L/SeatIndex_L and
                            // SeatType_R/SeatIndex_R; SeatType and SeatIndex are not set.
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].ifComplex = true;

                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType_L = 1;
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex_L = indexLL;
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType_R = 2;
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex_R = indexRR;
                        }
                        else if (ii == 2 && jj == 1)
                        {
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].ifComplex = true;

                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType_L = 2;
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex_L = indexLL;
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType_R = 1;
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex_R = indexRR;
                        }
                        else if (ii == 2 && jj == 2)
                        {
                            // With equal types only the left side's number is kept, even when
                            // indexRR differs.
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 2;
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = indexLL;
                        }
                        else if (ii == 3 && jj == 3)
                        {
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 3;
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = indexLL;
                        }
                        else if (ii == 4 && jj == 4)
                        {
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 4;
                            Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = indexLL;
                        }
                    }
                    else if (indexL > 0 && indexR == 0)
                    {
                        // Trailing seat: only the left side holds a span, so its type comes from
                        // the last span at the end chosen by LinkLoc_L, in the same Zu, wall, beam
                        // priority.
                        bool aa = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].LinkLoc_L;

                        if (aa)
                        {
                            if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].StZuNum > 0)
                            {
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 1;
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = Project.Floor_Rev[1].BeamSpan_Rev[indexL].StZuNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].StWallNum > 0)
                            {
                                if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].StWallLink)
                                {
                                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 2;
                                }
                                else
                                {
                                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 3;
                                }

                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = Project.Floor_Rev[1].BeamSpan_Rev[indexL].StWallNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].StBeamNum > 0)
                            {
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 4;
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = Project.Floor_Rev[1].BeamSpan_Rev[indexL].StBeamNum;
                            }
                        }
                        else
                        {
                            if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndZuNum > 0)
                            {
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 1;
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndZuNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndWallNum > 0)
                            {
                                if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndWallLink)
                                {
                                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 2;
                                }
                                else
                                {
                                    Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 3;
                                }

                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndWallNum;
                            }
                            else if (Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndBeamNum > 0)
                            {
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatType = 4;
                                Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSeatList[j].SeatIndex = Project.Floor_Rev[1].BeamSpan_Rev[indexL].EndBeamNum;
                            }
                        }
                    }
                }

                // Each member span records the number of the component just built. A span listed
                // in several texts ends up pointing at the last of them.
                for (int j = 0; j < Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSpanIndexList.Count; j++)
                {
                    int index2 = Project.Floor_Rev[1].BeamComp[Project.Floor_Rev[1].BeamCompNum].BeamSpanIndexList[j];

                    // This is the same 1-based BeamComp index that the component was stored under
                    // above.
                    Project.Floor_Rev[1].BeamSpan_Rev[index2].BeamCompNum = Project.Floor_Rev[1].BeamCompNum;
                }
            }
        }
    }
}
