/*
 * Drives beam focus highlighting, placement of beam calculation text and reinforcement scheme
 * files for the active Revit document. A focus string of the form x;y;uid;uid... is grown by
 * ChangefocusStr, which keeps its beam ids ordered along the chain of beam midpoints.
 * ChangeFocusReleColor then reads that string to recolour those beams and hands the earlier
 * overrides back through ref parameters. CalTextShow loads model and plot-floor data, merges beam
 * results across the floors mapped to the active view, and places one text family instance per
 * beam inside a transaction. SaveData and LoadData write and read a .beamset file as titled
 * sections in one fixed order, and ReadBeamSetData seeds, picks or loads the current scheme from a
 * BeamSet folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RevitAPI_Pub;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using MyClass;
using MyDataInterface;
using ProjectPub_EB;
using MyMath;
using MyFunction;
using GuiDB;
using EBCore;

namespace BeamDe_EB
{
    public static partial class BeamFunc
    {
        /// <summary>
        /// 修改构件选择模式下相关梁的颜色
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="focusEleId"></param>
        /// <param name="focusUniqueId"></param>
        /// <param name="focusReleIds"></param>
        public static void ChangeFocusReleColor(Document doc,ElementId focusEleId,string focusUniqueId,string focusReleIds, OverrideGraphicSettings ogs, OverrideGraphicSettings ogs_dif,
            ref List<ElementId> beamEleIds_old, ref ElementId focusId_old,ref OverrideGraphicSettings beamogs_old,ref OverrideGraphicSettings focusogs_old)
        {
            // Entries 0 and 1 are the two leading values of the focus string, so beam ids start at
            // index 2. With fewer than three entries, only the focus beam itself is coloured.
            string[] focusInfo = focusReleIds.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            //判断当前视图下是否已对焦点构件进行过逻辑覆盖，如果没有，则进行记录
            if (focusogs_old == null)
            {
                // The override is captured only while focusogs_old is still null, so repeated
                // calls keep the first state seen rather than the focus colour applied below.
                focusogs_old = doc.ActiveView.GetElementOverrides(focusEleId);
            }
            Element element = doc.GetElement(focusEleId);
            // When the focus id no longer resolves, nothing is coloured and both the focus id and
            // the id list are set to null, so a caller must handle a null list after this call.
            if (element != null)
            {
                //将焦点梁进行染色
                doc.ActiveView.SetElementOverrides(focusEleId, ogs);
                focusId_old = focusEleId;

                // Every resolved id is added to beamEleIds_old, including the focus beam if it
                // appears in the string. The list is appended to across calls, not reset.
                for (int i = 2; i < focusInfo.Length; i++)
                {
                    Element xx_ele = doc.GetElement(focusInfo[i]);
                    if (xx_ele != null)
                    {
                        // The parameter holds a comma-separated record, and field 4 decides the
                        // colour. For example, a record "a,b,c,d,U1" with focusUniqueId U1 gets
                        // ogs, and any other value gets ogs_dif. A record with fewer than five
                        // fields makes the index throw.
                        string beamRelaData = xx_ele.GetParameters("关联数据_BIMI").First().AsString();
                        string[] singleRelaInfo = beamRelaData.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        if (singleRelaInfo[4] == focusUniqueId)//和焦点梁同名的染相同的色
                        {
                            ElementId beamId = xx_ele.Id;
                            beamEleIds_old.Add(beamId);
                            //判断当前视图下是否已对焦点构件关联构件进行过逻辑覆盖，如果没有，则进行记录
                            if (beamogs_old == null)
                            {
                                // Only the first related beam's prior override is stored, because
                                // beamogs_old is filled once and then left alone; all recoloured
                                // beams share that one saved value.
                                beamogs_old = doc.ActiveView.GetElementOverrides(beamId);

                            }
                            doc.ActiveView.SetElementOverrides(beamId, ogs);
                        }
                        else
                        {
                            ElementId beamId = xx_ele.Id;
                            beamEleIds_old.Add(beamId);
                            //判断当前视图下是否已对焦点构件关联构件进行过逻辑覆盖，如果没有，则进行记录
                            if (beamogs_old == null)
                            {
                                beamogs_old = doc.ActiveView.GetElementOverrides(beamId);

                            }
                            doc.ActiveView.SetElementOverrides(beamId, ogs_dif);
                        }
                    }
                }
            }
            else
            {
                focusId_old = null;
                beamEleIds_old = null;
            }
        }

        /// <summary>
        /// 改变focus字符串
        /// </summary>
        /// <param name="focusStr"></param>
        /// <param name="beamUId"></param>
        public static void ChangefocusStr(Document doc, ref string focusStr, string beamUId)
        {
            // Entries 0 and 1 are kept verbatim as the prefix. Each branch below either rebuilds
            // the string from that prefix plus an ordered list of beam ids, or leaves it unchanged
            // when beamUId is already present.
            string[] focusInfo = focusStr.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            if (focusInfo.Length < 2)//这种情况暂时不存在，预防出现其他情况
            {
                // With fewer than two entries, the prefix is replaced by the fixed values shown
                // and the new beam becomes the only id.
                focusStr = "250;250;" + beamUId;
            }
            else if (focusInfo.Length == 2)//仅有屏幕坐标
            {
                focusStr = focusInfo[0] + ";" + focusInfo[1] + ";" + beamUId;
            }
            else if (focusInfo.Length == 3)//只有一根梁的情况
            {
                // A single existing id is kept first without checking that it still resolves, and
                // beamUId is appended after it unless the two match.
                if (focusInfo[2] != beamUId)
                {
                    focusStr = focusInfo[0] + ";" + focusInfo[1] + ";" + focusInfo[2] + ";" + beamUId;
                }
            }
            else//拥有两根及以上梁的情况
            {
                // Duplicates are checked against the ids from index 2 on; a match leaves focusStr
                // untouched.
                bool repeat = false;
                //检查是否有重复的梁元素
                for (int i = 2; i < focusInfo.Length; i++)
                {
                    if (focusInfo[i] == beamUId)//如果已存在，则不予理会
                    {
                        repeat = true;
                        // Setting i to a large value serves as the loop exit.
                        i = 1000;
                    }
                }
                if (!repeat)
                {
                    List<CMyPoint> points = new List<CMyPoint>();
                    List<string> eleUIds = new List<string>();
                    //若不重复，则生成点列信息

                    for (int i = 2; i < focusInfo.Length; i++)
                    {
                        // Ids that no longer resolve are dropped here, so they vanish from the
                        // rebuilt string. The remaining points keep their string order and form a
                        // polyline through the beam midpoints.
                        Element xx_ele = doc.GetElement(focusInfo[i]);
                        if (xx_ele != null)
                        {
                            LocationCurve locationCurve = xx_ele.Location as LocationCurve;

                            XYZ mid_pt = locationCurve.Curve.Evaluate(0.5, true);
                            // Evaluate with the normalized parameter 0.5 gives the curve midpoint.
                            // Revit's internal lengths are in feet, so multiplying by 304.8 gives
                            // millimetres, and Z is flattened to 0 so the ordering is planar.
                            points.Add(new CMyPoint(mid_pt.X * 304.8, mid_pt.Y * 304.8, 0));
                            eleUIds.Add(focusInfo[i]);
                        }
                    }

                    // If none of the old ids resolve, only the new beam remains after the prefix.
                    if (eleUIds.Count == 0)//没有可用的构件
                    {
                        focusStr = focusInfo[0] + ";" + focusInfo[1] + ";" + beamUId;
                    }
                    else if (eleUIds.Count == 1)
                    {
                        focusStr = focusInfo[0] + ";" + focusInfo[1] + ";" + eleUIds[0] + ";" + beamUId;
                    }
                    else
                    {
                        // The new beam is placed by projecting its midpoint onto each consecutive
                        // pair of existing midpoints; the first segment whose foot point IfOnLine
                        // accepts decides the slot.
                        Element element = doc.GetElement(beamUId);
                        LocationCurve locationCurve = element.Location as LocationCurve;

                        XYZ mid_pt = locationCurve.Curve.Evaluate(0.5, true);
                        CMyPoint modelPt = new CMyPoint(mid_pt.X * 304.8, mid_pt.Y * 304.8, 0);

                        int modelLine = -1;
                        // Take midpoints A(0,0) and B(1000,0) and a new midpoint at (500,0). If
                        // segment 0 accepts the foot, modelLine becomes 0 and the id is inserted
                        // at index 1, giving x;y;A;new;B.
                        for (int i = 0; i < points.Count - 1; i++)
                        {
                            CMyLine line = new CMyLine(points[i], points[i + 1]);
                            var footPt = MyMath.MathCal.Calfoot(line, modelPt, 0.001);
                            if (MyMath.MathCal.IfOnLine(line, footPt))
                            {
                                modelLine = i;
                                i = points.Count + 2;
                            }
                        }

                        if (modelLine != -1)
                        {
                            eleUIds.Insert(modelLine + 1, beamUId);
                        }
                        else
                        {
                            // When no segment accepts the foot, the id goes to the end nearer the
                            // new midpoint. With A(0,0), B(1000,0) and the new midpoint at
                            // (2000,0), the distance to A is 2000 and to B is 1000, so the id is
                            // appended; a tie inserts it at the front.
                            if (MyMath.MathCal.CalDist(modelPt, points.First()) > MyMath.MathCal.CalDist(modelPt, points.Last()))
                            {
                                eleUIds.Add(beamUId);
                            }
                            else
                            {
                                eleUIds.Insert(0, beamUId);
                            }
                        }

                        // The prefix is rebuilt and every kept id is joined to it with ';'.
                        focusStr = focusInfo[0] + ";" + focusInfo[1];

                        for (int i = 0; i < eleUIds.Count; i++)
                        {
                            focusStr += ";" + eleUIds[i];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新当前视图的计算书信息
        /// </summary>
        public static void CalTextShow(ExternalCommandData CommandData, Document Doc, EBDB EbDb)
        {
            // Model-related data and plot-floor settings are each loaded only when
            // GetRevitModelPath succeeds for the document; the code continues either way.
            PLANE001001 plane_001001 = new PLANE001001();
            if (plane_001001.GetRevitModelPath(Doc, CommandData))
            {
                plane_001001.LoadModelRelateData();
            }

            BEAM001002 multiViewSet = new BEAM001002();
            if (multiViewSet.GetRevitModelPath(Doc, CommandData))
            {
                multiViewSet.LoadData();
            }

            // The plot entry is matched by exact equality of its PlotName with the active view's
            // name. The first match wins, and 10000 only ends the loop.
            int index = -1;
            //获取视图实例
            for (int i = 0; i < multiViewSet.PlotFloorList.Count; i++)
            {
                if (multiViewSet.PlotFloorList[i].PlotName == Doc.ActiveView.Name)
                {
                    index = i;
                    i = 10000;
                }
            }
            if (index == -1)
            {
                MessageBox.Show("未在出图层列表中找到图纸名称与当前视图名称一致的项；\n" +
                    "视图可能未生成或者名称被人为修改；\n" +
                    "请确保指定梁图已生成且在出图层列表中设置的图纸名称与视图名称一致，\n" +
                    "否则BIMI将无法完成校核！");
                return;
            }

            Rectangle rectangle = MyFunction.Function.GetWindowRectangle(CommandData);

            CSimProject_Rev MyProject = new CSimProject_Rev(CommandData);

            MyProject.MyWinPro = new TheWindows(rectangle);
            // The progress window is owned by the current process's main window. Every exit path
            // after this closes it, including the catch block.
            IntPtr windowHandle = Process.GetCurrentProcess().MainWindowHandle;
            WindowWrapper windowWrapper = new WindowWrapper(windowHandle);
            MyProject.MyWinPro.Show(windowWrapper);

            try
            {
                // ModelId is stored as text in the plot entry and converted here; a non-numeric
                // value throws into the catch block below.
                int ModelId = System.Convert.ToInt32(multiViewSet.PlotFloorList[index].ModelId);

                CSimModelRelateInfo model = plane_001001.GetModelRelate(ModelId);

                if (model == null)
                {
                    MyProject.MyWinPro.Close();
                    return; 
                }

                MyProject.MyWinPro.ProSet(100, true, "正在整理计算配筋信息......");
                // DoEvents lets the progress window repaint before the long call that follows.
                Application.DoEvents();

                // GetBeamInfo is given the .beam file under the model folder's [ProData]
                // subfolder, named ID plus the model id. Its return is checked in order: zero or
                // below ends quietly, 404 shows the network message, above 10000 shows the licence
                // dialog, and any other positive value proceeds.
                int validation = DATAInterface.GetBeamInfo(model, plane_001001.RevitModelPath + "\\" + plane_001001.RevitProName + "[ProData]" + "\\" + "ID" + ModelId.ToString() + ".beam", MyProject.SoftPath, EbDb);
                
                if (validation <= 0)
                {
                    MyProject.MyWinPro.Close();
                    return;
                }
                else if(validation == 404)
                {
                    MyProject.MyWinPro.Close();
                    MessageBox.Show("网络连接异常，请检查网络连接后重试！");
                    return;
                }
                else if (validation > 10000)
                {
                    MyProject.MyWinPro.Close();
                    Info_Wpf window = new Info_Wpf("请申请新的授权！", "授权文件无效或已过期！");
                    window.ShowDialog();
                    return;
                }

                // These are the defaults used when GetCalTextData leaves the ref values unchanged.
                // The same three values go to LoadingBeamInfo_Rev and later to GetStr, so the
                // loaded results and the text use one setting.
                int StiPosition = 0;
                int StrenType = 1;
                int CalType = 1;

                MyFunction.Function.GetCalTextData(MyProject.SoftPath + @"\CaltextSet.dat", ref StiPosition, ref StrenType, ref CalType);
                // This call reads the same .beam file as GetBeamInfo and runs before
                // MyProject.Floor is read in the merge below.
                MyProject.LoadingBeamInfo_Rev(plane_001001.RevitModelPath + "\\" + plane_001001.RevitProName + "[ProData]" + "\\" + "ID" + ModelId.ToString() + ".beam", model, "", StiPosition, StrenType, CalType);


                MyProject.MyWinPro.ProSet(100, true, "正在整理计算书......");
                Application.DoEvents();

                // CalFloorList holds floor indices into MyProject.Floor. The first listed floor
                // seeds one entry per beam, and later floors either merge into a matching entry or
                // add a new one. Beam arrays are indexed from 1 to BeamNum.
                List<CMyBeamCalText> calTextList = new List<CMyBeamCalText>();
                for (int i0 = 0; i0 < multiViewSet.PlotFloorList[index].CalFloorList.Count; i0++)
                {
                    int i = multiViewSet.PlotFloorList[index].CalFloorList[i0];
                    if (i0 == 0)
                    {
                        for (int j = 1; j <= MyProject.Floor[i].BeamNum; j++)
                        {
                            calTextList.Add(new CMyBeamCalText(model, MyProject.Floor[i].Beam[j]));
                        }
                    }
                    else
                    {
                        for (int j = 1; j <= MyProject.Floor[i].BeamNum; j++)
                        {
                            bool IsBeamSame = false;
                            foreach (CMyBeamCalText beamText in calTextList)
                            {
                                // A beam matches an entry when its start lies within 10 of the
                                // entry's start and its end within 10 of the entry's end. The test
                                // is direction-sensitive, so the same beam stored reversed becomes
                                // a new entry, and only the first matching entry is merged.
                                if (MathCal.CalDist(beamText.stPt, MyProject.Floor[i].Beam[j].GetPt(true)) < 10 && MathCal.CalDist(beamText.endPt, MyProject.Floor[i].Beam[j].GetPt(false)) < 10)
                                {
                                    // Top steel keeps the larger of the entry value and the floor
                                    // value at TAst index 0 for the start, 4 for the middle and 8
                                    // for the end.
                                    beamText.topReinEnd = Math.Max(beamText.topReinEnd, MyProject.Floor[i].Beam[j].TAst[8]);
                                    beamText.topReinSt = Math.Max(beamText.topReinSt, MyProject.Floor[i].Beam[j].TAst[0]);
                                    beamText.topReinMid = Math.Max(beamText.topReinMid, MyProject.Floor[i].Beam[j].TAst[4]);
                                    beamText.topReinEnd = Math.Max(beamText.topReinEnd, MyProject.Floor[i].Beam[j].TAst[8]);

                                    // Bottom steel is worked out for this floor below, then kept
                                    // as the largest over the merged floors like top steel.
                                    double botReinSt = beamText.botReinSt, botReinMid = beamText.botReinMid, botReinEnd = beamText.botReinEnd;
                                    // For PKPM, the middle is the largest of BAst[2..6]. BAst[1]
                                    // joins the start when StSplice is 0 and the middle otherwise;
                                    // BAst[7] does the same at the end with EndSplice. Example:
                                    // BAst 5,7,3,4,6,2,1,8,9 with StSplice 0 and EndSplice 1 gives
                                    // start 7, middle max(6,8) = 8 and end 9.
                                    if (model.ModelType == "PKPM")
                                    {
                                        beamText.botReinMid = MyProject.Floor[i].Beam[j].BAst[2];
                                        for (int k = 3; k < 7; k++)
                                        {
                                            if (MyProject.Floor[i].Beam[j].BAst[k] > beamText.botReinMid)
                                            {
                                                beamText.botReinMid = MyProject.Floor[i].Beam[j].BAst[k];
                                            }
                                        }
                                        if (MyProject.Floor[i].Beam[j].StSplice == 0)
                                        {
                                            beamText.botReinSt = Math.Max(MyProject.Floor[i].Beam[j].BAst[0], MyProject.Floor[i].Beam[j].BAst[1]);
                                        }
                                        else
                                        {
                                            beamText.botReinSt = MyProject.Floor[i].Beam[j].BAst[0];
                                            beamText.botReinMid = Math.Max(beamText.botReinMid, MyProject.Floor[i].Beam[j].BAst[1]);
                                        }

                                        if (MyProject.Floor[i].Beam[j].EndSplice == 0)
                                        {
                                            beamText.botReinEnd = Math.Max(MyProject.Floor[i].Beam[j].BAst[7], MyProject.Floor[i].Beam[j].BAst[8]);
                                        }
                                        else
                                        {
                                            beamText.botReinEnd = MyProject.Floor[i].Beam[j].BAst[8];
                                            beamText.botReinMid = Math.Max(beamText.botReinMid, MyProject.Floor[i].Beam[j].BAst[7]);
                                        }
                                    }
                                    else if (model.ModelType == "YJK")
                                    {
                                        // For YJK, the middle is the largest of BAst[1..7], and
                                        // the start and end take BAst[0] and BAst[8] directly. For
                                        // any other ModelType, the bottom fields stay as saved
                                        // above.
                                        beamText.botReinMid = MyProject.Floor[i].Beam[j].BAst[1];
                                        for (int k = 2; k < 8; k++)
                                        {
                                            if (MyProject.Floor[i].Beam[j].BAst[k] > beamText.botReinMid)
                                            {
                                                beamText.botReinMid = MyProject.Floor[i].Beam[j].BAst[k];
                                            }
                                        }
                                        beamText.botReinSt = MyProject.Floor[i].Beam[j].BAst[0];
                                        beamText.botReinEnd = MyProject.Floor[i].Beam[j].BAst[8];
                                    }
                                    // Each bottom value becomes the larger of its value before
                                    // this floor and the value just computed.
                                    beamText.botReinSt = Math.Max(botReinSt, beamText.botReinSt);
                                    beamText.botReinMid = Math.Max(botReinMid, beamText.botReinMid);
                                    beamText.botReinEnd = Math.Max(botReinEnd, beamText.botReinEnd);

                                    beamText.Stirr = Math.Max(beamText.Stirr, MyProject.Floor[i].Beam[j].ToAsv / 100);
                                    beamText.Stirrm = Math.Max(beamText.Stirrm, MyProject.Floor[i].Beam[j].ToAsvm / 100);
                                    beamText.ReinN = Math.Max(beamText.ReinN, MyProject.Floor[i].Beam[j].ToAstt / 100);
                                    beamText.ReinG = Math.Max(beamText.ReinG, MyProject.Floor[i].Beam[j].ToAst1 / 100);

                                    IsBeamSame = true;
                                    break;
                                }
                            }
                            if (!IsBeamSame)
                            {
                                calTextList.Add(new CMyBeamCalText(model, MyProject.Floor[i].Beam[j]));
                            }
                        }
                    }
                }

                MyProject.MyWinPro.ProSet(100, true, "正在绘制计算书文字......");
                Application.DoEvents();

                // All text instances are created in one transaction; if anything throws before
                // Commit, control goes to the catch block without committing.
                using (Transaction trans = new Transaction(Doc, "绘制计算书"))
                {
                    trans.Start();

                    RevitAPI_Pub.FamilySymbol symbol = MyFunction.Function.LoadFamilySym(Doc, MyProject.SoftPath + @"\Familys_Rev\梁配筋模块", "梁计算书文字", "梁计算书文字");

                    for (int j = 0; j < calTextList.Count; j++)
                    {
                        // GetStr fills the four line strings and strAng from the settings read
                        // above, so it must run before the angle and strings are used.
                        calTextList[j].GetStr(StiPosition, StrenType,model.ModelType);

                        XYZ pt = calTextList[j].GetMidPt().ToXYZ();

                        FamilyInstance fi = Doc.Create.NewFamilyInstance(pt, symbol, Doc.ActiveView);

                        LocationPoint locationPoint = fi.Location as LocationPoint;

                        //创建Z轴线
                        Line ZLine = Line.CreateBound(pt, pt + (new XYZ(0, 0, 1)));

                        // strAng is in degrees and is converted to radians. The axis is a vertical
                        // line through the insertion point, so the text turns in plan about its
                        // own location.
                        locationPoint.Rotate(ZLine, Math.PI * calTextList[j].strAng / 180);

                        // Parameters are matched by definition name, so the family must expose
                        // these four names; any missing name is simply not set.
                        foreach (Parameter p in fi.Parameters)
                        {
                            if (p.Definition.Name == "第一行") p.Set(calTextList[j].StiStr);
                            else if (p.Definition.Name == "第二行") p.Set(calTextList[j].TopStr);
                            else if (p.Definition.Name == "第三行") p.Set(calTextList[j].BotStr);
                            else if (p.Definition.Name == "第四行") p.Set(calTextList[j].NStr);
                        }
                    }

                    trans.Commit();
                }

                MyProject.MyWinPro.Close();
            }
            catch
            {
                // Any exception in loading, merging or drawing ends here, with the progress window
                // closed and a generic message shown.
                MyProject.MyWinPro.Close();
                MessageBox.Show("显示计算书时发生异常，程序已终止！");
            }
        }

        /// <summary>
        /// 保存数据文件
        /// </summary>
        /// <param name="commandData"></param>
        /// <param name="path"></param>
        /// <param name="name"></param>
        public static void SaveData(ExternalCommandData commandData, string path, string name,
            BEAM001001 beam_001001, UserHabitTable userTable, UserHabitTable4 userTable4, 
            UserHabitTable3 userTable3, UserHabitTable2 userTable2,UserHabitTable5 userTable5, UserHabitTable6 userTable6,string savePath = null)
        {
            FileStream fs = null;
            // When savePath is given it is used as is, and path and name are ignored.
            if (savePath == null)
            {
                savePath = path + "\\" + name + ".beamset";
            }

            // File.Create truncates an existing file of the same name.
            fs = File.Create(savePath);
            // Encoding.Default is the system ANSI code page. LoadData reads with the same
            // encoding, so both sides must agree.
            StreamWriter sw = new StreamWriter(fs, Encoding.Default);

            // Each section is a title line followed by that table's own data. LoadData skips the
            // title lines by position, so the order and count of sections must stay identical in
            // both methods.
            sw.Write("抗震梁纵筋配筋倾向表" + "\r\n");
            userTable.SaveData(commandData, savePath, sw);

            sw.Write("非抗震梁纵筋配筋倾向表" + "\r\n");
            userTable.SecSaveData(commandData, savePath, sw);

            sw.Write("抗震梁定通长筋时纵筋倾向表" + "\r\n");
            userTable.ThirSaveData(commandData, savePath, sw);

            sw.Write("通长筋选用倾向表倾向表" + "\r\n");
            userTable.TopSaveData(commandData, savePath, sw);

            sw.Write("梁箍筋配筋倾向表" + "\r\n");
            userTable3.SaveData(commandData, savePath, sw);

            sw.Write("梁腰筋配筋倾向表" + "\r\n");
            userTable2.SaveData(commandData, savePath, sw);

            sw.Write("纵筋优选直径表" + "\r\n");
            userTable4.SaveData(sw);

            sw.Write("梁纵筋最小根数表" + "\r\n");
            userTable5.SaveData(sw);

            sw.Write("梁纵筋最小直锚长度表" + "\r\n");
            userTable6.SaveData(sw);

            sw.Write("梁配筋综合参数" + "\r\n");
            beam_001001.SaveData(savePath, sw);

            // Closing the writer flushes its buffered text before the stream is closed.
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// 读取数据文件
        /// </summary>
        /// <param name="commandData"></param>
        /// <param name="path"></param>
        /// <param name="name"></param>
        ///
        public static void LoadData(ExternalCommandData commandData, string path, string name,
            ref BEAM001001 beam_001001, ref UserHabitTable userTable, ref UserHabitTable4 userTable4, ref UserHabitTable3 userTable3, ref UserHabitTable2 userTable2,
            ref UserHabitTable5 userTable5, ref UserHabitTable6 userTable6)
        {
            // Reads the file that SaveData writes as path\name.beamset.
            string path11 = path + "\\" + name + ".beamset";

            StreamReader sr = new StreamReader(path11, Encoding.Default);

            // Each ReadLine into tempStr only discards a section title. The value is never
            // checked, so sections are matched purely by order.
            string tempStr = sr.ReadLine();
            // Every table is replaced by a new instance before loading, so the objects the caller
            // held are no longer the ones behind the ref arguments.
            userTable = new UserHabitTable("_");
            userTable.LoadData(commandData, path11, sr);

            //非抗震梁
            tempStr = sr.ReadLine();
            userTable.SecLoadData(commandData, path11, sr);

            //抗震梁定通长筋
            tempStr = sr.ReadLine();
            userTable.ThirLoadData(commandData, path11, sr);

            //通长筋表
            tempStr = sr.ReadLine();
            userTable.TopLoadData(commandData, path11, sr);

            //箍筋
            tempStr = sr.ReadLine();
            userTable3 = new UserHabitTable3();
            userTable3.LoadData(commandData, path11, sr);

            //腰筋
            tempStr = sr.ReadLine();
            userTable2 = new UserHabitTable2("_");
            userTable2.LoadData(commandData, path11, sr);

            //优选直径表
            tempStr = sr.ReadLine();
            userTable4 = new UserHabitTable4();
            userTable4.LoadData(sr);

            //纵筋最小根数表
            tempStr = sr.ReadLine();
            userTable5 = new UserHabitTable5();
            userTable5.LoadData(sr);

            //直角最小锚长表
            tempStr = sr.ReadLine();
            userTable6 = new UserHabitTable6();
            userTable6.LoadData(sr);

            //梁配筋综合参数
            tempStr = sr.ReadLine();
            beam_001001 = new BEAM001001();
            beam_001001.LoadData(path11, sr);
            sr.Close();
        }
   

        /// <summary>
        /// Fills the given instances with initial data by passing a null path and reader to the
        /// table loaders. Unlike the file overload, it creates no new objects, does not call
        /// TopLoadData and leaves userTable5 and userTable6 untouched.
        /// </summary>
        public static void LoadData(Document doc,ExternalCommandData commandData,
             ref BEAM001001 beam_001001, ref UserHabitTable userTable, ref UserHabitTable4 userTable4,
             ref UserHabitTable3 userTable3, ref UserHabitTable2 userTable2)
        {
            userTable.LoadData(commandData, null, null);
            //非抗震梁
            userTable.SecLoadData(commandData, null, null);
            //抗震梁定通长筋
            userTable.ThirLoadData(commandData, null, null);

            userTable4.LoadData(commandData);


            userTable3.LoadData(commandData, null, null);

            userTable2.LoadData(commandData, null, null);

            // BEAM001001 needs its model path resolved before its parameterless LoadData runs.
            beam_001001.GetRevitModelPath(doc, commandData);
            beam_001001.LoadData();
        }

        /// <summary>
        /// 读取配筋方案数据文件
        /// </summary>
        public static List<string> ReadBeamSetData(Document doc, ExternalCommandData commandData, string bimiPath,
            ref BEAM001001 beam_001001, ref UserHabitTable userTable, ref UserHabitTable4 userTable4, ref UserHabitTable3 userTable3, ref UserHabitTable2 userTable2,
            ref UserHabitTable5 userTable5, ref UserHabitTable6 userTable6, ref int index)
        {
            // Returns the scheme names found and sets index to the position of the loaded scheme
            // in that list.
            List<string> beamSetNamesRt = new List<string>();
            string beamSetPath = bimiPath + @"\BeamSet";//BeamSet文件夹路径
            // On the first run the folder is created and 配筋方案1 is built from initial data and
            // saved. userTable5 and userTable6 are saved as the caller passed them, because that
            // LoadData overload does not fill them.
            if (!Directory.Exists(beamSetPath))//如果文件夹不存在，则新建并写入默认数据
            {
                Directory.CreateDirectory(beamSetPath);
                LoadData(doc, commandData, ref beam_001001, ref userTable, ref userTable4, ref userTable3, ref userTable2);
                SaveData(commandData, beamSetPath, "配筋方案1",
                    beam_001001, userTable, userTable4, userTable3, userTable2, userTable5, userTable6);
                beamSetNamesRt.Add("配筋方案1");
                index = 0;
                //尝试获取支持方案数据文件
                try
                {
                    // Files with the .beamset extension directly in Support are copied in without
                    // overwrite. Any failure, such as a name already present, ends the copying
                    // silently, and names added before it stay in the list.
                    if (Directory.Exists(bimiPath + @"\Support"))
                    {
                        DirectoryInfo theFolder = new DirectoryInfo(bimiPath + @"\Support");
                        FileSystemInfo[] thefileInfo = theFolder.GetFileSystemInfos();
                        foreach (FileSystemInfo nextFolder in thefileInfo)
                        {
                            if (!(nextFolder is DirectoryInfo))
                            {
                                if (nextFolder.Extension == ".beamset")
                                {
                                    File.Copy(bimiPath + @"\Support\" + nextFolder.Name, bimiPath + @"\BeamSet\" + nextFolder.Name, false);
                                    beamSetNamesRt.Add(Path.GetFileNameWithoutExtension(nextFolder.Name));
                                }
                            }
                        }
                    }
                }
                catch
                {

                }

                // The current-scheme file is written only here; later runs read it but do not
                // rewrite it.
                FileStream fs = File.Create(bimiPath + @"\当前使用的配筋方案.dat");
                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                sw.Write("配筋方案1");
                sw.Close();
                fs.Close();

            }
            else
            {
                // Only files directly in BeamSet count; subfolders are skipped.
                DirectoryInfo theFolder = new DirectoryInfo(beamSetPath);
                FileSystemInfo[] thefileInfo = theFolder.GetFileSystemInfos();
                foreach (FileSystemInfo nextFolder in thefileInfo)
                {
                    if (!(nextFolder is DirectoryInfo))
                    {
                        if (nextFolder.Extension == ".beamset")
                        {
                            // Any file with the .beamset extension is listed, under its name
                            // without the extension.
                            beamSetNamesRt.Add(Path.GetFileNameWithoutExtension(nextFolder.Name));
                        }
                    }
                }

                if (beamSetNamesRt.Count > 0)
                {
                    // The stored name is the file's first line and must equal a listed name
                    // exactly. When the file is missing or its name is unmatched, the first listed
                    // scheme is loaded and index becomes 0.
                    if (File.Exists(bimiPath + @"\当前使用的配筋方案.dat"))
                    {
                        StreamReader sr = new StreamReader(bimiPath + @"\当前使用的配筋方案.dat", Encoding.Default);
                        string str = sr.ReadLine();
                        sr.Close();
                        index = -1;
                        for (int i = 0; i < beamSetNamesRt.Count; i++)
                        {
                            if (beamSetNamesRt[i] == str)
                            {
                                index = i;
                                i = beamSetNamesRt.Count + 2;
                            }
                        }
                        if (index != -1)
                        {
                            LoadData(commandData, beamSetPath, str,
                                ref beam_001001, ref userTable, ref userTable4, ref userTable3, ref userTable2, ref userTable5, ref userTable6);
                        }
                        else
                        {
                            LoadData(commandData, beamSetPath, beamSetNamesRt[0],
                                ref beam_001001, ref userTable, ref userTable4, ref userTable3, ref userTable2, ref userTable5, ref userTable6);
                            index = 0;
                        }
                    }
                    else
                    {
                        LoadData(commandData, beamSetPath, beamSetNamesRt[0],
                                ref beam_001001, ref userTable, ref userTable4, ref userTable3, ref userTable2, ref userTable5, ref userTable6);
                        index = 0;
                    }

                }
                else
                {
                    // An existing but empty folder is reseeded with 配筋方案1 like the first run, but
                    // without copying from Support or writing the current-scheme file.
                    LoadData(doc, commandData, ref beam_001001, ref userTable, ref userTable4, ref userTable3, ref userTable2);
                    SaveData(commandData, beamSetPath, "配筋方案1",
                        beam_001001, userTable, userTable4, userTable3, userTable2, userTable5, userTable6);
                    beamSetNamesRt.Add("配筋方案1");
                    index = 0;
                }
            }
            return beamSetNamesRt;
        }
    }
}
