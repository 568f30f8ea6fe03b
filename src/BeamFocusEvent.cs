/*
 * Links concentrated beam labels ("集中标注") to beam segments. Execute looks at OperaType and runs
 * one of five actions: show the selected item, link by picking, unlink by picking, pick a label to
 * review, or restore colours. The UI fills focusErr (and for the add action appends an entry to
 * FocusErrs), sets OperaType and raises the event; each branch puts OperaType back to none when it
 * finishes or is cancelled. Each link is stored on both elements: in a label's "关联" parameter, a
 * semicolon list whose entries from index 2 on are beam unique ids, and in a beam's "关联数据_BIMI"
 * parameter, a comma list whose field 4 holds its label's unique id. Colour overrides set in the
 * active view are remembered in focusId_old, beamEleIds_old and their saved settings, so the next
 * action can restore them before painting anew.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

// 软件类型别名
using REX = RevitAPI_Pub.XYZ;

// 软件
namespace BeamDe_EB
{
    /// <summary>
    /// 梁图纸与配筋调整的测试程序--60
    /// 集中标注调整：集中标注关联调整
    /// </summary>
    public class BeamFocusEvent : RevitAPI_Pub.IExternalEventHandler
    {
        public RevitAPI_Pub.ExternalCommandData commandData = null;
        public RevitAPI_Pub.Document doc;
        public string Name { get; private set; }
        RevitAPI_Pub.Rectangle rec;
        /// <summary>
        /// Stores the command context and builds the two override settings used by every branch:
        /// ogs in magenta marks the label and its linked beams, and ogs_dif in the darker violet
        /// marks a beam that is not in its label's list.
        /// </summary>
        public BeamFocusEvent(string name, RevitAPI_Pub.ExternalCommandData CommandData, RevitAPI_Pub.Document Doc, RevitAPI_Pub.Rectangle Rec)
        {
            Name = name;
            // 变量赋初值
            commandData = CommandData;
            doc = Doc;
            rec = Rec;
            color = new RevitAPI_Pub.Color(255, 0, 255);
            color_dif = new RevitAPI_Pub.Color(76, 0, 153);
            // Both line colour and cut fill are set, so the element is recoloured whether it is
            // shown in projection or in section.
            ogs.SetProjectionLineColor(color);
            PubConflict.PubMathMethod2.SetCutFillColor(color, ref ogs);
            // 点击【关联(-)】时，梁段选择设为颜色【青紫色】
            ogs_dif.SetProjectionLineColor(color_dif);
            PubConflict.PubMathMethod2.SetCutFillColor(color_dif, ref ogs_dif);
            // 起始文字信息
            textBlockStr.Str1 = "............";
            textBlockStr.Str2 = "请选中任意一项进行查看或拾取一个集中标注进行调整......";
        }

        // 关联关系集合
        public ObservableCollection<BeamFocusErrInfo> FocusErrs = new ObservableCollection<BeamFocusErrInfo>();//关联关系集合
        // 文字框信息
        public MyClass.RemindStr textBlockStr = new MyClass.RemindStr();// 文字框信息---界面关联

        // 记录上一次的梁段信息与集中标注信息
        List<RevitAPI_Pub.ElementId> beamEleIds_old = null;// 梁段编号
        /// <summary>
        /// One saved override serves every beam in beamEleIds_old. It is captured only while null,
        /// so the first beam's original settings are the ones written back to all of them.
        /// </summary>
        RevitAPI_Pub.OverrideGraphicSettings beamogs_old = null;
        RevitAPI_Pub.ElementId focusId_old = null;// 集中标注编号
        RevitAPI_Pub.OverrideGraphicSettings focusogs_old = null;

        // 变色
        RevitAPI_Pub.OverrideGraphicSettings ogs = new RevitAPI_Pub.OverrideGraphicSettings();// 选中标注的颜色为【洋红色】
        /// <summary>
        /// Applied only when a beam's own data names a label whose "关联" list does not contain that
        /// beam.
        /// </summary>
        RevitAPI_Pub.OverrideGraphicSettings ogs_dif = new RevitAPI_Pub.OverrideGraphicSettings();// 选中梁段设为颜色【青紫色】
        RevitAPI_Pub.Color color;
        RevitAPI_Pub.Color color_dif;

        /// <summary>
        /// 0=无操作 1=修改显示信息 2=增加调整 3=删除调整 4=集中标注与梁段视图选择 5=避免操作无响应
        /// </summary>
        public int OperaType = 0;


        // 拾取有问题的集中标注
        public BeamFocusErrInfo focusErr = new BeamFocusErrInfo();
        public string GetName()
        {
            return Name;
        }
        /// <summary>
        /// Runs inside the host's external event. Every model or view change below is wrapped in
        /// its own Transaction, because the document can only be changed while a transaction is
        /// open.
        /// </summary>
        public void Execute(RevitAPI_Pub.UIApplication app)
        {            

            // Display: restores the previous highlight, highlights the item in focusErr and its
            // links, then zooms the active view to it.
            if (OperaType == OperaTypeEnum.COperaType_display)
            {
                // 修改颜色和视图显示
                RevitAPI_Pub.Transaction trans = new RevitAPI_Pub.Transaction(doc);
                trans.Start("修改颜色");

                // 修改文字信息
                textBlockStr.Str1 = focusErr.Name + "：" + focusErr.ErrInfo;

                // 恢复颜色，让前面的集中标注与梁段恢复成原始颜色
                if (focusId_old != null)
                {
                    // Old overrides are written back before any new ones, so only the current
                    // selection stays coloured.
                    doc.ActiveView.SetElementOverrides(focusId_old, focusogs_old);
                }
                if (beamEleIds_old != null)
                {
                    for (int i = 0; i < beamEleIds_old.Count; i++)
                    {
                        doc.ActiveView.SetElementOverrides(beamEleIds_old[i], beamogs_old);
                    }
                }

                // 集中标注与梁段
                // 从集中标注数据集合集中找到不正确的集中标注
                string focusid_uniq = null;// 记录集中标注ElementId唯一标识
                string theglrele = null;// 记录集中标注关联梁段
                RevitAPI_Pub.ElementId focus_id = null;// 集中标注的ElementId编号
                MyClass.CMyPoint theptpos = null;// 记录梁段或集中标注位置
               
                // Type 1 is a beam segment. This branch treats any other value as a label, while
                // the pick branches below test for Type 0 instead.
                if (focusErr.Type == 1)
                {
                    // 选中的是梁段
                    textBlockStr.Str2 = "点击【关联(+)】将指定的集中标注与该梁段进行关联";
                    RevitAPI_Pub.Element ele = doc.GetElement(focusErr.EleId);
                    if (ele != null)
                    {
                        // The beam's comma list uses field 4 for the linked label's unique id,
                        // which is why index 4 is read below.
                        string str = ele.GetParameters("关联数据_BIMI").First().AsString();// 梁配筋信息
                        if (str != null)
                        {
                            string[] theglstr = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            RevitAPI_Pub.Element focusele = doc.GetElement(theglstr[4]);
                            if (focusele != null)
                            {
                                focusid_uniq = focusele.UniqueId;
                                focus_id = focusele.Id;
                                theglrele = focusele.GetParameters("关联").First().AsString();
                                // 改变颜色
                                bool flg1 = false;
                                string[] relestrs = theglrele.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                // Entries 0 and 1 of the label's list are not beam ids, so the
                                // scan starts at index 2.
                                for (int m = 2; m < relestrs.Length; m++)
                                {
                                    if (relestrs[m] == ele.UniqueId)
                                    {
                                        flg1 = true;
                                        // Setting m past any real length stops the scan once a
                                        // match is found.
                                        m = 1000;
                                    }
                                }
                                // The beam names this label but the label does not list the beam,
                                // a one-sided link, so only this beam is shown in the violet
                                // ogs_dif colour.
                                if (flg1 == false)
                                {
                                    beamEleIds_old = new List<RevitAPI_Pub.ElementId>();
                                    beamEleIds_old.Add(focusErr.EleId);
                                    if (beamogs_old == null)
                                    {
                                        beamogs_old = doc.ActiveView.GetElementOverrides(focusErr.EleId);
                                    }
                                    doc.ActiveView.SetElementOverrides(focusErr.EleId, ogs_dif);
                                }
                            }
                        }

                        // No label was found from the beam's data, so the beam alone is marked in
                        // magenta.
                        if (focus_id == null)
                        {
                            // 计算关联梁段中心线中点位置，视图中心定位过去
                            beamEleIds_old = new List<RevitAPI_Pub.ElementId>();
                            beamEleIds_old.Add(focusErr.EleId);
                            if (beamogs_old == null)
                            {
                                beamogs_old = doc.ActiveView.GetElementOverrides(focusErr.EleId);
                            }
                            doc.ActiveView.SetElementOverrides(focusErr.EleId, ogs);
                        }

                        RevitAPI_Pub.LocationCurve lc = ele.Location as RevitAPI_Pub.LocationCurve;
                        // Normalized parameter 0.5 is the middle of the beam's curve. Multiplying
                        // by 304.8 converts the API's feet to millimetres: X = 10 ft gives 3048
                        // mm.
                        REX ptpos = lc.Curve.Evaluate(0.5, true);
                        theptpos = new MyClass.CMyPoint(ptpos.X * 304.8, ptpos.Y * 304.8);
                    }
                    else
                    {
                        textBlockStr.Str2 = "选定的梁段已被删除";
                    }
                }
                else
                {
                    // 选中的是集中标注
                    textBlockStr.Str2 = "点击【关联(+)】或【关联(-)】对该集中标注关联的梁段进行增减";
                    RevitAPI_Pub.Element ele = doc.GetElement(focusErr.EleId);
                    if (ele != null)
                    {
                        beamEleIds_old = new List<RevitAPI_Pub.ElementId>();
                        focus_id = focusErr.EleId;
                        focusid_uniq = ele.UniqueId;
                        theglrele = ele.GetParameters("关联").First().AsString();

                        RevitAPI_Pub.LocationPoint pos = ele.Location as RevitAPI_Pub.LocationPoint;
                        // A label is point-placed, so its insertion point, in millimetres, becomes
                        // the zoom centre.
                        theptpos = new MyClass.CMyPoint(pos.Point.X * 304.8, pos.Point.Y * 304.8);
                    }
                    else
                    {
                        textBlockStr.Str2 = "选定的集中标注已被删除";
                    }
                }

                if (focus_id != null)
                {
                    // Reached for a label, or for a beam whose label exists. The ref arguments let
                    // the helper update the saved ids and overrides that the next action restores.
                    BeamFunc.ChangeFocusReleColor(doc, focus_id, focusid_uniq, theglrele, ogs, ogs_dif, ref beamEleIds_old, ref focusId_old, ref beamogs_old, ref focusogs_old);
                }
                
                trans.Commit();

                // 视图范围下突出显示结果
                if (theptpos != null)
                {
                    RevitAPI_Pub.UIDocument uidoc = app.ActiveUIDocument;
                    // Zooming works on a UIView rather than a View, so the open UI view matching
                    // the active view's id is looked up.
                    IList<RevitAPI_Pub.UIView> openedViews = uidoc.GetOpenUIViews();
                    RevitAPI_Pub.UIView ui_view = null;
                    // 接着去寻找包含当前活动视图的那个UIView，因为它才是需要缩放which we were looking for：
                    foreach (var uiview in openedViews)
                    {
                        if (uiview.ViewId == doc.ActiveView.Id)
                        {
                            ui_view = uiview;
                            break;
                        }
                    }

                    // Builds a 11600 × 7200 mm window around the point, shifted left: for a point
                    // at (10000, 5000) mm it spans x 2850–14450 and y 1400–8600, then divides by
                    // 304.8 to get feet.
                    REX min = new REX((theptpos.x - 7150) / 304.8, (theptpos.y - 3600) / 304.8, 0);
                    REX max = new REX((theptpos.x + 4450) / 304.8, (theptpos.y + 3600) / 304.8, 0);
                    ui_view.ZoomAndCenterRectangle(min, max);
                    // 调用两次变换到合适的位置
                    ui_view.ZoomAndCenterRectangle(min, max);
                }
                // Reset so the same display work is not repeated by a later raise of the event.
                OperaType = OperaTypeEnum.COperaType_none;
            }
            else if (OperaType == OperaTypeEnum.COperaType_select)
            {
                RevitAPI_Pub.UIDocument uidoc = app.ActiveUIDocument;
                // Link (+). For a label, beams are picked repeatedly and each is attached to it.
                // For a beam, one label is picked and the beam is attached to that label.
                if (focusErr.Type == 0)
                {
                    // 选中的是集中标注
                    RevitAPI_Pub.Element theglele = null;
                    theglele = doc.GetElement(focusErr.EleId);

                    if (theglele != null)
                    {
                        bool flg = true;
                        // Picking repeats until PickObject throws. Pressing Esc in the pick ends
                        // it this way, and so does any other error in the loop body.
                        while (flg)
                        {
                            try
                            {
                                // 在当前视图中选择一个梁段
                                textBlockStr.Str2 = "点选需要增加的梁段[Esc退出]";
                                // MyBeamSelectionFilter is passed so the pick is limited to the
                                // elements that filter accepts.
                                RevitAPI_Pub.Reference reference = uidoc.Selection.PickObject(RevitAPI_Pub.ObjectType.Element, new MyClass.MyBeamSelectionFilter(doc), "请点选需要与梁串匹配梁段[Esc退出]：");

                                // 1、选中的梁段关联集中标注修改为当前集中标注；
                                RevitAPI_Pub.Element beamele = doc.GetElement(reference.ElementId);
                                RevitAPI_Pub.Transaction trans = new RevitAPI_Pub.Transaction(doc);
                                trans.Start("修改关联数据");
                                string theglinfo = beamele.GetParameters("关联数据_BIMI").First().AsString();

                                if (theglinfo != null)
                                {
                                    // 修改原来的
                                    string[] arr = theglinfo.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                    // The beam may already belong to another label. Its id is
                                    // taken out of that label's list first, so a beam stays in
                                    // only one label's list.
                                    RevitAPI_Pub.Element oldfocusele = doc.GetElement(arr[4]);
                                    if (oldfocusele != null)
                                    {
                                        string oldfocus = oldfocusele.GetParameters("关联").First().AsString();
                                        // Removing ";"+id deletes the separator together with the
                                        // id: "p0;p1;B1;B2" minus B1 becomes "p0;p1;B2".
                                        oldfocus = oldfocus.Replace(";" + beamele.UniqueId, "");
                                        oldfocusele.GetParameters("关联").First().Set(oldfocus);
                                    }

                                    // Field 4 is pointed at the current label and the fields are
                                    // joined again with commas.
                                    arr[4] = theglele.UniqueId;
                                    theglinfo = arr[0];
                                    for (int aa = 1; aa < arr.Length; aa++)
                                    {
                                        theglinfo += "," + arr[aa];
                                    }
                                }
                                else
                                {
                                    // A beam with no data gets a default seven-field string with
                                    // the label's unique id in field 4.
                                    theglinfo = "0,0,0,0," + theglele.UniqueId + ",[0],[0]";
                                }
                                beamele.GetParameters("关联数据_BIMI").First().Set(theglinfo);
                                // Records the active view's unique id on the beam alongside the
                                // new link.
                                beamele.GetParameters("配筋视图_BIMI").First().Set(doc.ActiveView.UniqueId);

                                // Newly linked beams are added to the highlighted list, so the
                                // next restore also clears their colour.
                                if (beamEleIds_old == null)
                                {
                                    beamEleIds_old = new List<RevitAPI_Pub.ElementId>();
                                    beamEleIds_old.Add(beamele.Id);
                                }
                                else
                                {
                                    beamEleIds_old.Add(beamele.Id);
                                }
                                if (beamogs_old == null)
                                {
                                    beamogs_old = doc.ActiveView.GetElementOverrides(beamele.Id);
                                }
                                doc.ActiveView.SetElementOverrides(beamele.Id, ogs);

                                // 2、集中标注追加新的编号
                                string focusstr = theglele.GetParameters("关联").First().AsString();
                                // The label's list is read again after the removal above. If the
                                // beam's old label is this same label, that removal is already in
                                // the string that ChangefocusStr receives.
                                BeamFunc.ChangefocusStr(doc, ref focusstr, beamele.UniqueId);
                                theglele.GetParameters("关联").First().Set(focusstr);

                                trans.Commit();
                            }
                            catch
                            {
                                // The catch ends the loop, so a failure also ends the whole link
                                // session and restores the panel prompt.
                                flg = false;
                                OperaType = OperaTypeEnum.COperaType_none;
                                textBlockStr.Str2 = "点击【关联(+)】或【关联(-)】对该集中标注关联的梁段进行增减";
                            }
                        }
                        
                    }
                    else
                    {
                        OperaType = OperaTypeEnum.COperaType_none;
                        textBlockStr.Str2 = "选中的集中标注已被删除";
                    }
                }
                else
                {
                    // 选中的是梁段
                    RevitAPI_Pub.Element beamele = doc.GetElement(focusErr.EleId);

                    // Beam side: focusErr holds a beam, so one label is picked for it.
                    if (beamele != null)
                    {
                        // 增加梁编号，前面已经判断消除是否多次选中
                        textBlockStr.Str2 = "点选需要关联的集中标注[Esc退出]";
                        // A single pick with no loop; Esc ends the operation and resets the prompt.
                        RevitAPI_Pub.Reference reference = null;
                        try
                        {
                            // Here the pick uses MyBeamFocusSelectionFilter, the filter used
                            // everywhere a label is to be picked.
                            reference = uidoc.Selection.PickObject(RevitAPI_Pub.ObjectType.Element, new MyClass.MyBeamFocusSelectionFilter(doc), "请点选需要关联的集中标注[Esc退出]：");
                        }
                        catch
                        {
                            OperaType = OperaTypeEnum.COperaType_none;
                            textBlockStr.Str2 = "点击【关联(+)】将指定的集中标注与该梁段进行关联";
                            return;
                        }

                        // 1、选中的集中标注添加当前梁段的Unique，将梁段添加到集中标注关联梁的集合里面
                        RevitAPI_Pub.Element focusele = doc.GetElement(reference.ElementId);
                        RevitAPI_Pub.Transaction trans = new RevitAPI_Pub.Transaction(doc);
                        trans.Start("修改关联数据");
                        // 修改谢点后面的关联数据
                        string focusstr = focusele.GetParameters("关联").First().AsString();
                        // Same helper as the label-side branch, adding this beam's unique id to
                        // the picked label's list.
                        BeamFunc.ChangefocusStr(doc, ref focusstr, beamele.UniqueId);
                        focusele.GetParameters("关联").First().Set(focusstr);

                        // 2、梁段添加关联集中标注信息
                        string theglinfo = beamele.GetParameters("关联数据_BIMI").First().AsString();
                        if (theglinfo != null)
                        {
                            string[] theglstr = theglinfo.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            // The label the beam was linked to before drops it, as on the label
                            // side, so a beam is listed by one label at a time.
                            RevitAPI_Pub.Element oldfocusele = doc.GetElement(theglstr[4]);
                            // The old label is left alone when it is the label just picked.
                            // Otherwise the beam id that ChangefocusStr just added would be
                            // removed again.
                            if (oldfocusele != null && theglstr[4] != focusele.UniqueId)
                            {
                                string oldfocus = oldfocusele.GetParameters("关联").First().AsString();
                                oldfocusele.GetParameters("关联").First().Set(oldfocus.Replace(";" + beamele.UniqueId, ""));
                            }
                            theglstr[4] = focusele.UniqueId;
                            theglinfo = theglstr[0];
                            for (int m = 1; m < theglstr.Length; m++)
                            {
                                theglinfo += "," + theglstr[m];
                            }
                        }
                        else
                        {
                            // A beam with no data receives the default seven-field string pointing
                            // at the picked label.
                            theglinfo = "0,0,0,0," + focusele.UniqueId + ",[0],[0]";
                        }
                        beamele.GetParameters("关联数据_BIMI").First().Set(theglinfo);
                        beamele.GetParameters("配筋视图_BIMI").First().Set(doc.ActiveView.UniqueId);

                        // 梁段颜色处理
                        if (focusId_old != null)
                        {
                            // Old highlights are cleared before the picked label and its beams are
                            // painted by ChangeFocusReleColor.
                            doc.ActiveView.SetElementOverrides(focusId_old, focusogs_old);
                        }
                        if (beamEleIds_old != null)
                        {
                            for (int m = 0; m < beamEleIds_old.Count; m++)
                            {
                                doc.ActiveView.SetElementOverrides(beamEleIds_old[m], beamogs_old);
                            }
                        }
                        // A fresh list is passed, so the helper fills it with just the beams it
                        // colours for the new label.
                        beamEleIds_old = new List<RevitAPI_Pub.ElementId>();
                        BeamFunc.ChangeFocusReleColor(doc, focusele.Id, focusele.UniqueId, focusstr, ogs, ogs_dif, ref beamEleIds_old, ref focusId_old, ref beamogs_old, ref focusogs_old);
                        trans.Commit();

                        OperaType = OperaTypeEnum.COperaType_none;// 防止性操作
                        textBlockStr.Str2 = "点击【关联(+)】将指定的集中标注与该梁段进行关联";


                    }
                    else
                    {
                        OperaType = OperaTypeEnum.COperaType_none;
                        textBlockStr.Str2 = "选中的梁段已被删除";
                    }
                }
            }
            else if (OperaType == OperaTypeEnum.COperaType_confirm)
            {
                RevitAPI_Pub.UIDocument uidoc = app.ActiveUIDocument;
                // Unlink (−) works only when focusErr holds a label (Type 0). For a beam the else
                // branch explains this in a message box.
                if (focusErr.Type == 0)
                {
                    textBlockStr.Str2 = "点选需要取消关联的梁段[Esc退出]";
                    // 选中的是集中标注
                    bool flg = true;
                    // Beams are picked one after another until Esc or an error, as in the link
                    // loop.
                    while (flg)
                    {
                        try
                        {
                            RevitAPI_Pub.Reference reference = uidoc.Selection.PickObject(RevitAPI_Pub.ObjectType.Element, new MyClass.MyBeamSelectionFilter(doc), "请点选需要从梁串中剔除的梁段[Esc退出]：");
                            // 1、选中的梁段关联信息取消关联数据；
                            RevitAPI_Pub.Element beamele = doc.GetElement(reference.ElementId);
                            RevitAPI_Pub.Element theglele = null;

                            theglele = doc.GetElement(focusErr.EleId);
                            if (theglele != null)
                            {
                                // 扫描关联集中标注关联情况，存在该梁段，则修改，否则报警
                                // 关联关系仅对集中标注有效，可以修改集中标注的标签关联集中，也可以修改对应梁段的关联集中标注字符
                                bool flg1 = false;
                                string focusstr = theglele.GetParameters("关联").First().AsString();
                                // Split on ';' with empty entries dropped. Beam ids start at index
                                // 2, as in the display branch.
                                string[] theglstrs = focusstr.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                for (int k = 2; k < theglstrs.Length; k++)
                                {
                                    if (theglstrs[k] == beamele.UniqueId)
                                    {
                                        RevitAPI_Pub.Transaction trans = new RevitAPI_Pub.Transaction(doc);
                                        trans.Start("修改关联数据");
                                        // Only the first match is removed: "p0;p1;B1;B2" loses B1
                                        // and becomes "p0;p1;B2".
                                        focusstr = focusstr.Replace(";" + theglstrs[k], "");
                                        theglele.GetParameters("关联").First().Set(focusstr);
                                        // Length is counted before removal, so 3 means "p0;p1;B1"
                                        // had a single beam, and the label is now left with none.
                                        if (theglstrs.Length == 3)//关联梁段数为0
                                        {
                                            focusErr.ErrInfo = "未关联任何梁段";
                                        }

                                        // 修改梁段关联信息
                                        string theglinfo = beamele.GetParameters("关联数据_BIMI").First().AsString();
                                        if (theglinfo != null)
                                        {
                                            string[] theglstr = theglinfo.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                            // The beam's own field 4 is cleared only when it still
                                            // names this label, so a link the beam holds to
                                            // another label is kept.
                                            if (theglstr[4] == theglele.UniqueId)
                                            {
                                                // Replace swaps the label's unique id for "0" in the
                                                // comma string, leaving the other fields as they
                                                // are.
                                                theglinfo = theglinfo.Replace(theglele.UniqueId, "0");
                                            }
                                        }
                                        else
                                        {
                                            // A beam without data is given the all-zero default,
                                            // so the parameter is never left empty after an
                                            // unlink.
                                            theglinfo = "0,0,0,0,0,[0],[0]";                                            
                                        }
                                        beamele.GetParameters("关联数据_BIMI").First().Set(theglinfo);

                                        // 要判断该梁段是否已经显示
                                        if (beamEleIds_old != null)
                                        {
                                            // The beam is returned to the shared saved override
                                            // once it is no longer linked, but only when a
                                            // highlight has been recorded.
                                            doc.ActiveView.SetElementOverrides(reference.ElementId, beamogs_old);
                                        }

                                        trans.Commit();
                                        flg1 = true;
                                        // Moves k past the end so the scan stops after the first
                                        // match has been handled.
                                        k = theglstrs.Length + 2;
                                    }
                                }

                                // The picked beam is not in this label's list, so nothing is
                                // changed and the user is asked to pick again. The loop keeps
                                // going.
                                if (flg1 == false)
                                {
                                    System.Windows.Forms.MessageBox.Show("只能减少集中标注关联的梁段，请重新选择！");
                                }

                                
                            }
                            else
                            {
                                textBlockStr.Str2 = "对应的集中标注已被删除";
                                flg = false;
                                OperaType = OperaTypeEnum.COperaType_none;
                            }
                        }
                        catch
                        {
                            flg = false;
                            OperaType = OperaTypeEnum.COperaType_none;
                            textBlockStr.Str2 = "点击【关联(+)】或【关联(-)】对该集中标注关联的梁段进行增减";
                        }                       
                    }
                }
                else
                {                  
                    // Any non-label focusErr ends here without touching the model.
                    OperaType = OperaTypeEnum.COperaType_none;
                    textBlockStr.Str2 = "点击【关联(+)】将指定的集中标注与该梁段进行关联";
                    System.Windows.Forms.MessageBox.Show("取消关联的操作仅对集中标注有效!");
                }
            }
            else if (OperaType == OperaTypeEnum.COperaType_add)
            {
                RevitAPI_Pub.UIDocument uidoc = app.ActiveUIDocument;
                // The panel text is saved so it can be put back after the pick, whether it
                // succeeds or is cancelled.
                string theold_textstr1 = textBlockStr.Str1;
                string theold_textstr2 = textBlockStr.Str2;
                textBlockStr.Str1 = "............";

                textBlockStr.Str2 = "点选需要调整的集中标注[Esc退出]";
                try
                {
                    RevitAPI_Pub.Reference reference = uidoc.Selection.PickObject(RevitAPI_Pub.ObjectType.Element, new MyClass.MyBeamFocusSelectionFilter(doc), "请点选需要调整的集中标注[Esc退出]：");

                    // 1、获取点击的集中标注的显示类型
                    RevitAPI_Pub.Element ele = doc.GetElement(reference.ElementId);
                    // The label's list is kept as read and handed to ChangeFocusReleColor below to
                    // colour its beams.
                    string theglinfo = ele.GetParameters("关联").First().AsString();
                    MyClass.CMyBeamText1 beamstr = new MyClass.CMyBeamText1();
                    // The first text line of the label is loaded into the text object, and
                    // FocusNum from that object is used as the entry's name.
                    beamstr.theStr[0] = ele.GetParameters("第一行").First().AsString();

                    // Fills the entry the caller appended before raising the event. FocusErrs must
                    // not be empty here, or Last() throws and the catch removes an entry.
                    FocusErrs.Last().Type = 0;// 集中标注
                    FocusErrs.Last().Name = beamstr.FocusNum;
                    FocusErrs.Last().ErrInfo = "用户调整";
                    FocusErrs.Last().EleId = ele.Id;

                    // 集中标注与梁段
                    RevitAPI_Pub.Transaction trans = new RevitAPI_Pub.Transaction(doc);
                    trans.Start("改变颜色");
                    if (focusId_old != null)
                    {
                        doc.ActiveView.SetElementOverrides(focusId_old, focusogs_old);
                    }
                    if (beamEleIds_old != null)
                    {
                        for (int m = 0; m < beamEleIds_old.Count; m++)
                        {
                            doc.ActiveView.SetElementOverrides(beamEleIds_old[m], beamogs_old);
                        }
                    }
                    // As in the link branch, old colours are restored and a new list is started
                    // before the picked label and its beams are highlighted.
                    beamEleIds_old = new List<RevitAPI_Pub.ElementId>();
                    BeamFunc.ChangeFocusReleColor(doc, ele.Id, ele.UniqueId, theglinfo, ogs, ogs_dif, ref beamEleIds_old, ref focusId_old, ref beamogs_old, ref focusogs_old);
                    trans.Commit();

                    OperaType = OperaTypeEnum.COperaType_none;// 防止性操作
                    textBlockStr.Str1 = theold_textstr1;
                    textBlockStr.Str2 = theold_textstr2;
                }
                catch
                {
                    OperaType = OperaTypeEnum.COperaType_none;// 防止性操作
                    textBlockStr.Str1 = theold_textstr1;
                    textBlockStr.Str2 = theold_textstr2;
                    // On cancel or failure the placeholder entry appended by the caller is
                    // removed, so the list keeps only completed entries.
                    FocusErrs.RemoveAt(FocusErrs.Count - 1);
                }
            }
            else if(OperaType == OperaTypeEnum.COpenType_quit)
            {
                // 无操作：避免集中标注或梁段未选中操作时，会有上一次操作时修改颜信息
                // 操作恢复原始显示状态，包括打开视图
                RevitAPI_Pub.Transaction trans = new RevitAPI_Pub.Transaction(doc);
                // Restores the colours of the last highlighted label and beams in the active view.
                // The saved ids are kept and not cleared.
                trans.Start("修改颜色");
                // 恢复颜色，让前面的集中标注与梁段恢复成原始颜色
                if (focusId_old != null)
                {
                    doc.ActiveView.SetElementOverrides(focusId_old, focusogs_old);
                }
                if (beamEleIds_old != null)
                {
                    for (int i = 0; i < beamEleIds_old.Count; i++)
                    {
                        doc.ActiveView.SetElementOverrides(beamEleIds_old[i], beamogs_old);
                    }
                }
                trans.Commit();
                // Ends the quit action, so later raises do nothing until the UI sets a new
                // OperaType.
                OperaType = OperaTypeEnum.COperaType_none;
            }
        }
    }
}
