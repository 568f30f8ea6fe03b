/*
 * Runs beam-span editing commands inside a Revit external event. Execute reads OperaType and then
 * does one of two things: it performs a single view or display action and returns, or it enters an
 * interactive loop that repeats picks until the user presses Esc. A span is an element whose "标记"
 * parameter lists its member beams' element ids in end-to-end order, and whose type-comments
 * parameter lists the ids of its annotation elements. Merge, break and elevation edits change the
 * members, delete the old span with its annotations, and draw a new span. Type and rebar-display
 * edits swap the span's family type but keep its parameter values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RevitAPI_Pub;
using ProjectPub_EB;
using MyClass;
using MyFunction;
using MyMath;

namespace BeamDe_EB
{
    /// <summary>
    /// Carries the inputs Execute needs when the event fires. OperaType selects the action, and
    /// SelectedIndex, IfShow, LevelOff and PartLevelOff are read only by the branches that use
    /// them, so they have to be set before the event is raised. The two elevation-tag symbols are
    /// loaded once in the constructor and passed to every redraw. textBlockStr holds the two lines
    /// of prompt text that each interactive mode updates as it goes.
    /// </summary>
    public class BeamSeatCheckEvent : RevitAPI_Pub.IExternalEventHandler
    {
        /// <summary>
        /// Passed to GetBIMIPath in the constructor and to ShowBeamSpan; Execute gets its
        /// UIDocument from the UIApplication argument instead.
        /// </summary>
        public ExternalCommandData commandData;
        /// <summary>
        /// Every branch edits this captured document, but picks come from app.ActiveUIDocument.
        /// Their ElementIds are resolved with doc.GetElement, so the active document has to be this
        /// same document for the picks to resolve.
        /// </summary>
        public Document doc;
        public string Name { get; private set; }

        /// <summary>
        /// Replaced by the constructor argument; passed with SelectedIndex to ChangeView and
        /// ShowBeamSpan.
        /// </summary>
        public BEAM001002 beam_001002=new BEAM001002();
        /// <summary>
        /// Root folder returned by GetBIMIPath; every family load appends "\\Familys_Rev\\梁配筋模块" to
        /// it, so the families must exist under that subfolder.
        /// </summary>
        public string softPath = null;
        /// <summary>
        /// Both elevation-tag symbols are loaded in the constructor and handed unchanged to
        /// ShowBeamSpan and to every DrawBeamSpan call in Execute.
        /// </summary>
        public FamilySymbol familySym_lev1 = null;                                                      //标高
        public FamilySymbol familySym_lev2 = null;                                                      //标高
        /// <summary>
        /// Str1 names the active mode and Str2 tells the user what to pick next. When any
        /// interactive mode ends, both are reset to the idle message and an empty string.
        /// </summary>
        public RemindStr textBlockStr = new RemindStr();


        /// <summary>
        /// Starts at -1 and is passed as is to ChangeView and ShowBeamSpan; Execute does no range
        /// check on it.
        /// </summary>
        public int SelectedIndex = -1;
        /// <summary>
        /// Stores the arguments and then loads the two elevation-tag families in a transaction.
        /// Because it opens a transaction, the constructor has to run where the document can be
        /// modified, which is the usual API context of a command.
        /// </summary>
        public BeamSeatCheckEvent(string name,ExternalCommandData CommandData,Document Doc, BEAM001002 BEAM_001002)
        {
            this.Name = name;
            this.beam_001002 = BEAM_001002;
            this.commandData = CommandData;
            this.doc = Doc;

            // The folder path is resolved once here; the LoadFamilySym calls in Execute reuse it.
            softPath = Function.GetBIMIPath(CommandData);
            using (Transaction transWindow = new Transaction(doc, "载入族"))
            {
                // The first symbol is the "(整体)" elevation tag, the one allLevelOff also loads;
                // the second is the "(局部)" tag that levelOff loads.
                transWindow.Start();
                familySym_lev1 = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_标高(整体)", "简洁显示_标高(整体)");
                familySym_lev2 = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_标高(局部)", "简洁显示_标高(局部)");
                transWindow.Commit();
            }
        }

        /// <summary>
        /// Millimetres: allLevelOff writes LevelOff/304.8 feet into each member's offset, so 300
        /// becomes about 0.984 ft. The value replaces the member's offset rather than adding to it.
        /// </summary>
        public double LevelOff = 0;                                                                    //高差
        /// <summary>
        /// Also in millimetres. levelOff applies it only to the members under the picked point; for
        /// example, -150 is written as about -0.492 ft.
        /// </summary>
        public double PartLevelOff = 0;                                                                //指定梁段高差

        /// <summary>
        /// Compared with BeamSeatCheckOperaType constants. In the type-change range it also indexes
        /// a 20-slot array, so those constants must stay below 20.
        /// </summary>
        public int OperaType = 0;
        /// <summary>
        /// Eight display flags passed straight to ShowBeamSpan; Execute itself reads none of them.
        /// </summary>
        public bool[] IfShow = new bool[8];                                                               //显示项目列表
        /// <summary>
        /// Returns the name set in the constructor, which IExternalEventHandler requires the
        /// handler to report.
        /// </summary>
        public string GetName()
        {
            return this.Name;
        }
        /// <summary>
        /// Dispatches on OperaType. The first three actions run once and return. Each later mode
        /// loops, with one edit per pass, until an exception ends the loop. Pressing Esc during a
        /// pick raises the cancellation exception, and that is the normal way out. The catch then
        /// resets OperaType to none and restores the idle prompt. That reset is what the following
        /// OperaType tests see, so only one mode runs per call.
        /// </summary>
        public void Execute(UIApplication app)
        {
            UIDocument uIDoc = app.ActiveUIDocument;

            // One-shot view change. This branch has no try block, so an exception from ChangeView
            // leaves Execute before OperaType is reset.
            if (OperaType == BeamSeatCheckOperaType.check) {
                BeamFunc.ChangeView(doc, uIDoc, beam_001002, SelectedIndex);
                OperaType = BeamSeatCheckOperaType.none;
                return;
            }

            // Any exception from ShowBeamSpan is swallowed here, but OperaType is still reset. A
            // failed display therefore does not leave this action set for the next time the event
            // is raised.
            if (OperaType == BeamSeatCheckOperaType.showSeats)
            {
                try
                {
                    BeamFunc.ShowBeamSpan(commandData, doc, beam_001002, SelectedIndex, familySym_lev1, familySym_lev2, IfShow);
                    OperaType = BeamSeatCheckOperaType.none;
                    return;
                }
                catch
                {
                    OperaType = BeamSeatCheckOperaType.none;
                    return;
                }
            }

            // Same pattern as showSeats: the reset to none happens whether or not
            // ClearBeamSpanSeat throws.
            if (OperaType == BeamSeatCheckOperaType.clearSeats)
            {
                try
                {
                    BeamFunc.ClearBeamSpanSeat(doc,null);
                    OperaType = BeamSeatCheckOperaType.none;
                    return;
                }
                catch
                {
                    OperaType = BeamSeatCheckOperaType.none;
                    return;
                }
            }


            //梁段合并
            if (OperaType == BeamSeatCheckOperaType.mergeSpans)      
            {
                textBlockStr.Str1 = "当前操作:【梁段合并】Esc退出";
                // Each pass merges one pair of spans. The loop exits only through the catch below,
                // so a failure anywhere in a pass ends the whole mode, not just that pass.
                bool breaker = true;
                while (breaker)
                {
                    try
                    {
                        // Both picks go through MyBeamSpanFilter, so ele and ele2 are span
                        // elements; their member beams are reached through the ids in "标记".
                        textBlockStr.Str2 = "请点选需要合并的梁段,第一根";
                        //选取第一段梁段
                        Reference selRef = uIDoc.Selection.PickObject(ObjectType.Element
                    , new MyBeamSpanFilter(doc), "请选择需要合并的梁段,第一根[Esc退出]：");

                        textBlockStr.Str2 = "请点选需要合并的梁段,第二根";
                        //选取第二段梁段
                        Reference selRef2 = uIDoc.Selection.PickObject(ObjectType.Element
                            , new MyBeamSpanFilter(doc), "请选择需要合并的梁段,第二根[Esc退出]：");

                        // The span elements themselves; only their parameters and the first span's
                        // symbol are used, and both are deleted once the merged span is drawn.
                        Element ele = doc.GetElement(selRef.ElementId);
                        FamilyInstance famInstance = ele as FamilyInstance;

                        Element ele2 = doc.GetElement(selRef2.ElementId);
                        FamilyInstance famInstance2 = ele2 as FamilyInstance;

                        //第一段梁段的梁段几何数据，N+2行
                        string mark = ele.GetParameters("标记").First().AsString();
                        // Member ids in end-to-end order. RemoveEmptyEntries drops empty tokens,
                        // so "11,12," yields two ids. A non-numeric token makes Convert.ToInt32
                        // throw below, and that ends the mode.
                        string[] idArr = mark.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);


                        //第一段梁段的梁段类型集合，N+2行
                        string typeMark = ele.get_Parameter(BuiltInParameter.RBS_BEAM_TYPE_COMMENTS).AsString();
                        // Ids of the annotation elements drawn for this span. The literal token
                        // "null" marks an empty slot and is skipped when these are deleted.
                        string[] idArr_1 = typeMark.Split(new char[] { ',' },StringSplitOptions.RemoveEmptyEntries);


                        //第二段梁段的梁段几何数据，N+2行
                        string mark2 = ele2.GetParameters("标记").First().AsString();
                        string[] idArr2 = mark2.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);


                        //第二段梁段的梁段类型集合，N+2行
                        string typeMark2 = ele2.get_Parameter(BuiltInParameter.RBS_BEAM_TYPE_COMMENTS).AsString();
                        string[] idArr2_1 = typeMark2.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);



                        // Receives both member chains in one continuous order: from the free end
                        // of the first span, through the shared joint, to the free end of the
                        // second.
                        List<ElementId> ids = new List<ElementId>();

                        // One plan line per member, from the curve's two end points converted from
                        // feet to millimetres with Z set to 0. Only end points are used, so an arc
                        // member becomes its chord here.
                        List<CMyLine> line1 = new List<CMyLine>();
                        for (int j = 0; j < idArr.Length; j++)          
                        {
                            ElementId ele_id = new ElementId(Convert.ToInt32(idArr[j]));
                            FamilyInstance fam = doc.GetElement(ele_id) as FamilyInstance;
                            LocationCurve loc= fam.Location as LocationCurve;
                            bool ifCyclic= loc.Curve.IsCyclic;

                            
                            CMyLine line = new CMyLine(new CMyPoint(loc.Curve.GetEndPoint(0).X*304.8,
                                loc.Curve.GetEndPoint(0).Y * 304.8, 0),
                                new CMyPoint(loc.Curve.GetEndPoint(1).X * 304.8,
                                loc.Curve.GetEndPoint(1).Y * 304.8, 0));
                                line1.Add(line);

                            
                        }


                        // The same plan lines for the second span's members, also in millimetres.
                        List<CMyLine> line2 = new List<CMyLine>();
                        for (int j = 0; j < idArr2.Length; j++)          //剩余梁段
                        {
                            ElementId ele_id = new ElementId(Convert.ToInt32(idArr2[j]));
                            FamilyInstance fam = doc.GetElement(ele_id) as FamilyInstance;
                            LocationCurve loc = fam.Location as LocationCurve;

                            bool ifCyclic=loc.Curve.IsCyclic;

                            
                            CMyLine line = new CMyLine(new CMyPoint(loc.Curve.GetEndPoint(0).X * 304.8,
                                loc.Curve.GetEndPoint(0).Y * 304.8, 0),
                                new CMyPoint(loc.Curve.GetEndPoint(1).X * 304.8,
                                loc.Curve.GetEndPoint(1).Y * 304.8, 0));
                                line2.Add(line);

                            
                        }


                        // IfEndPtCoincide sets the two flags by reference, and they later pick
                        // which connection parameter each joined member gets. ele_1 and ele_2
                        // become the two members that meet at the joint.
                        bool ifConnect1 = false;
                        bool ifConnect2 = false;
                        ElementId ele_1 = null;
                        ElementId ele_2 = null;

                        // The four end pairings are tried in order and the first match wins.
                        // Because the lines are in millimetres, the 100 passed here is in those
                        // units. This case joins the last member of span 1 to the first of span 2,
                        // so both chains keep their order: [A,B] with [C,D] gives A,B,C,D.
                        if (MyMath.MathCal.IfEndPtCoincide(line1.Last(), line2.First(), 100, ref ifConnect1, ref ifConnect2))
                        {
                            //合并到梁段集合1,把梁段2合并到1上面来
                            for (int j = 0; j < idArr.Length; j++)          //剩余梁段
                            {
                                ids.Add(new ElementId(Convert.ToInt32(idArr[j])));
                            }
                            for (int j = 0; j < idArr2.Length; j++)          //剩余梁段
                            {
                                ids.Add(new ElementId(Convert.ToInt32(idArr2[j])));
                            }


                            //按照首尾连接顺序进行排列的时候，梁集合1的尾部和梁集合2首部相连
                            ele_1 = new ElementId(Convert.ToInt32(idArr.Last()));
                            ele_2 = new ElementId(Convert.ToInt32(idArr2.First()));
                        }
                        else if (MyMath.MathCal.IfEndPtCoincide(line1.Last(), line2.Last(), 100, ref ifConnect1, ref ifConnect2))
                        {
                            //合并到梁段集合1,把梁段2合并到1上面来
                            for (int j = 0; j < idArr.Length; j++)          //剩余梁段1
                            {
                                ids.Add(new ElementId(Convert.ToInt32(idArr[j])));
                            }
                            for (int j = idArr2.Length - 1; j >= 0; j--)          //剩余梁段2
                            {
                                ids.Add(new ElementId(Convert.ToInt32(idArr2[j])));
                            }

                            
                            //按照首尾连接顺序进行排列的时候，梁集合1的尾部和梁集合2尾部相连
                            ele_1 = new ElementId(Convert.ToInt32(idArr.Last()));
                            ele_2 = new ElementId(Convert.ToInt32(idArr2.Last()));
                        }
                        else if (MyMath.MathCal.IfEndPtCoincide(line1.First(), line2.First(), 100, ref ifConnect1, ref ifConnect2))
                        {
                            //合并到梁段集合1,把梁段2合并到1上面来
                            for (int j = idArr.Length - 1; j >= 0; j--)          //剩余梁段
                            {
                                ids.Add(new ElementId(Convert.ToInt32(idArr[j])));
                            }
                            for (int j = 0; j < idArr2.Length; j++)          //剩余梁段
                            {
                                ids.Add(new ElementId(Convert.ToInt32(idArr2[j])));
                            }
                            
                            ele_1 = new ElementId(Convert.ToInt32(idArr.First()));
                            ele_2 = new ElementId(Convert.ToInt32(idArr2.First()));
                        }
                        else if (MyMath.MathCal.IfEndPtCoincide(line1.First(), line2.Last(), 100, ref ifConnect1, ref ifConnect2))
                        {
                            //合并到梁段集合1,把梁段2合并到1上面来
                            for (int j = idArr.Length - 1; j >= 0; j--)          //剩余梁段
                            {
                                ids.Add(new ElementId(Convert.ToInt32(idArr[j])));
                            }

                            //反向插入
                            for (int j = idArr2.Length - 1; j >= 0; j--)          //剩余梁段
                            {
                                ids.Add(new ElementId(Convert.ToInt32(idArr2[j])));
                            }

                            ele_1 = new ElementId(Convert.ToInt32(idArr.First()));
                            ele_2 = new ElementId(Convert.ToInt32(idArr2.Last()));
                        }

                        // ids is either empty (no shared end) or holds both chains. Because both
                        // marks are non-empty at this point, any match gives more than one id.
                        // A span picked twice is not merged with itself.
                        if (ids.Count > 1 && selRef.ElementId != selRef2.ElementId)                         //连续梁段
                        {
                            //更改原始梁段与现梁段之间的梁端连接关系
                            using (Transaction transWindow = new Transaction(doc, "绘制梁段简图"))
                            {
                                transWindow.Start();
                                FamilyInstance instance1 = doc.GetElement(ele_1) as FamilyInstance;
                                FamilyInstance instance2 = doc.GetElement(ele_2) as FamilyInstance;

                                // Each joined member stores the other's UniqueId in either its
                                // start or its end connection parameter, as the flag for that side
                                // says. Writing both directions lets either member find its
                                // neighbour. This transaction commits before the span is rebuilt,
                                // so the links are in the document when the members are read
                                // below.
                                if (ifConnect1)
                                {
                                    instance1.GetParameters("起点连接_BIMI").First().Set(instance2.UniqueId);
                                }
                                else
                                {
                                    instance1.GetParameters("终点连接_BIMI").First().Set(instance2.UniqueId);
                                }

                                if (ifConnect2)
                                {
                                    instance2.GetParameters("起点连接_BIMI").First().Set(instance1.UniqueId);
                                }
                                else
                                {
                                    instance2.GetParameters("终点连接_BIMI").First().Set(instance1.UniqueId);
                                }

                                transWindow.Commit();
                            }

                            //收集梁选择的梁段
                            FamilyInstance fam = ele as FamilyInstance;
                            FamilySymbol type = fam.Symbol;

                            CSimBeamSpan_Rev beamSpan = new CSimBeamSpan_Rev();
                            // Members are read in the merged order built above. An id that no
                            // longer resolves to an element is skipped, and the span is built from
                            // the members that remain.
                            for (int j = 0; j < ids.Count; j++)
                            {
                                Element ele_ = doc.GetElement(ids[j]);
                                if (ele_ == null)
                                {
                                    continue;
                                }
                                else
                                {
                                    beamSpan.beamEles.Add(MyFunction.Function.GetBeamEle(ele_, 0));
                                }
                            }
                            // Must run before IsCyclic, ifBend and GetLine are read below, since
                            // those are used to decide how the new span's ends are placed.
                            beamSpan.GetSecBeamSpanInfo();

                            using (Transaction transWindow = new Transaction(doc, "绘制梁段简图"))
                            {
                                // Failures raised while this transaction commits are handed to
                                // MyFailuresPreProcessor. SetClearAfterRollback(true) discards
                                // them if the transaction rolls back.
                                FailureHandlingOptions failOpt = transWindow.GetFailureHandlingOptions();
                                MyFailuresPreProcessor failPreproccessor = new MyFailuresPreProcessor();
                                failOpt.SetFailuresPreprocessor(failPreproccessor);
                                failOpt.SetClearAfterRollback(true);
                                transWindow.SetFailureHandlingOptions(failOpt);
                                transWindow.Start();

                                try
                                {
                                    // Both old span elements are deleted. Each delete has its own
                                    // try, so an element that is already gone does not stop the
                                    // other deletions or the redraw.
                                    doc.Delete(selRef.ElementId);
                                }
                                catch
                                {

                                }
                                try
                                {
                                    doc.Delete(selRef2.ElementId);
                                }
                                catch
                                {

                                }
                                
                                // Annotations of both old spans are removed one by one. "null"
                                // tokens are skipped, and a failing delete is ignored so the rest
                                // still run.
                                for (int j = 0; j < idArr_1.Length; j++)
                                {
                                    try
                                    {
                                        if (idArr_1[j] != "null")
                                        {
                                            doc.Delete(new ElementId(Convert.ToInt32(idArr_1[j])));
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                for (int j = 0; j < idArr2_1.Length; j++)
                                {
                                    try
                                    {
                                        if (idArr2_1[j] != "null")
                                        {
                                            doc.Delete(new ElementId(Convert.ToInt32(idArr2_1[j])));
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }

                                //修改梁段端点到轴线外部
                                if (!beamSpan.IsCyclic && beamSpan.ifBend == 0)
                                {
                                    // For a straight, unbent span, the drawn start and end are
                                    // replaced by the points GetPointOnLine gives for the start
                                    // (true) and the end (false) with 100. Arcs and bent spans
                                    // keep the ends computed by GetSecBeamSpanInfo.
                                    CMyLine line = beamSpan.GetLine();
                                    CMyPoint pt1 = MyMath.MathCal.GetPointOnLine(line, true, 100);
                                    CMyPoint pt2 = MyMath.MathCal.GetPointOnLine(line, false, 100);
                                    beamSpan.Stx = pt1.x;
                                    beamSpan.Sty = pt1.y;
                                    beamSpan.Endx = pt2.x;
                                    beamSpan.Endy = pt2.y;
                                }

                                // Drawing happens in the same transaction as the deletions, so the
                                // old span's removal and the new span's creation commit together
                                // or roll back together.
                                beamSpan.DrawBeamSpan(doc, type, familySym_lev1, familySym_lev2);
                                transWindow.Commit();
                            }

                        }
                    }
                    catch
                    {
                        // Reached on Esc or on any exception in the pass. A transaction left
                        // uncommitted inside a using block is rolled back when it is disposed, and
                        // then the mode ends.
                        OperaType = BeamSeatCheckOperaType.none;
                        breaker = false;
                        textBlockStr.Str1 = "等待用户选择需要进行的操作......";
                    textBlockStr.Str2 = "";
                    }
                }
            }

            if (OperaType == BeamSeatCheckOperaType.breakSpan)     //梁段断开
            {
                textBlockStr.Str1 = "当前操作:【梁段断开】Esc退出";
                // Each pass splits one span at one picked point; as in the merge loop, only an
                // exception ends it.
                bool breaker = true;
                while (breaker)
                {
                    try
                    {
                        textBlockStr.Str2 = "请点选需要断开的梁段......";
                        //选取第一段梁段
                        Reference selRef = uIDoc.Selection.PickObject(ObjectType.Element
                    , new MyBeamSpanFilter(doc), "请选择需要断开的梁段[Esc退出]：");

                        textBlockStr.Str2 = "请拾取断开点位置......";

                        //选取梁段轴线上的一点
                        XYZ pt = uIDoc.Selection.PickPoint("请拾取断开点[Esc退出]：") ;

                        Element ele = doc.GetElement(selRef.ElementId);
                        FamilyInstance famInstance = ele as FamilyInstance;

                        string mark = ele.GetParameters("标记").First().AsString();
                        // Members in end-to-end order; the split below relies on this order to
                        // decide which side each member falls on.
                        string[] idArr = mark.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);


                        string typeMark = ele.get_Parameter(BuiltInParameter.RBS_BEAM_TYPE_COMMENTS).AsString();
                        string[] typeArr = typeMark.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);


                        // Stays null when the pick lands on a joint. It is set only when the point
                        // lies inside one member, and then that member has to be cut in two.
                        ElementId attachId = null;

                        //construct the Id of the segment to be break off
                        List<ElementId> ids = new List<ElementId>();
                        //construct the Id of the remaining part
                        List<ElementId> ids2 = new List<ElementId>();

                        // These hold the end points and arc midpoint of the member being examined.
                        // An interior hit stops the loop right after setting them, so afterwards
                        // they describe the member that is cut, and the side assignment further
                        // down relies on that.
                        XYZ pta = null;
                        XYZ ptb = null;
                        XYZ center=null;
                        for (int i = 0; i < idArr.Length; i++)
                        {
                            ElementId ele_id = new ElementId(Convert.ToInt32(idArr[i]));
                            FamilyInstance fam = doc.GetElement(ele_id) as FamilyInstance;
                            LocationCurve loc= fam.Location as LocationCurve;
                            bool ifCyclic = loc.Curve.IsCyclic;
                            pta = loc.Curve.GetEndPoint(0);
                            ptb = loc.Curve.GetEndPoint(1);

                            // Arcs only: Evaluate(0.5, true) gives the point at the arc's
                            // normalized midpoint, which IfOnArc uses together with the two end
                            // points.
                            center = null;
                            if (ifCyclic)
                            {
                                center = loc.Curve.Evaluate(0.5, true);
                            }

                            //意图将某个点打断开来
                            if (MyMath.MathCal.CalDist(pta, pt) <= 0.3 || MyMath.MathCal.CalDist(ptb, pt) <= 0.3)
                            {
                                // First joint match: members 0..i go to the first span. For
                                // [A,B,C] picked at the B/C joint, B matches at its end, so ids =
                                // A,B.
                                if (ids.Count == 0)
                                {
                                    for (int j = 0; j <= i; j++)
                                    {
                                        ids.Add(new ElementId(Convert.ToInt32(idArr[j])));
                                    }
                                }
                                else
                                {
                                    // Second joint match: member i and every later member go to
                                    // the second span. In the same example C matches at its start,
                                    // so ids2 = C.
                                    for (int j = i; j < idArr.Length; j++)
                                    {
                                        ids2.Add(new ElementId(Convert.ToInt32(idArr[j])));
                                    }
                                }

                                // The connection parameter on the matched end is cleared in its
                                // own committed transaction. At an inner joint, the end of one
                                // member and the start of the next are both cleared over two
                                // passes of the loop.
                                if (MyMath.MathCal.CalDist(pta, pt) <= 0.3)
                                {
                                    using (Transaction transWindow = new Transaction(doc, "梁段断开"))
                                    {
                                        transWindow.Start();
                                        fam.GetParameters("起点连接_BIMI").First().Set("");
                                        transWindow.Commit();
                                    }
                                }

                                if (MyMath.MathCal.CalDist(ptb, pt) <= 0.3)
                                {
                                    using (Transaction transWindow = new Transaction(doc, "梁段断开"))
                                    {
                                        transWindow.Start();
                                        fam.GetParameters("终点连接_BIMI").First().Set("");
                                        transWindow.Commit();
                                    }
                                }
                            }
                            else
                            {
                                //如果是直线梁段，则计算将该点投影到梁段几何上之后看是否在梁段之上
                                if (!ifCyclic)  //直线梁/折线梁
                                {
                                    CMyLine line = new CMyLine(new CMyPoint(pta.X, pta.Y, 0), new CMyPoint(ptb.X, ptb.Y, 0));
                                    CMyPoint pnt = new CMyPoint(pt.X, pt.Y, 0);
                                    pnt = MyMath.MathCal.Calfoot(line, pnt);
                                    
                                    //在直线段之上，直线梁段和折线梁段
                                    // The pick itself must lie within 1 ft of the member, not only
                                    // project onto it.
                                    if (MyMath.MathCal.IfOnLine(line, pnt) && MyMath.MathCal.CalDist(pnt, new CMyPoint(pt.X, pt.Y, 0)) <= 1)
                                    {
                                        //选中要断开的梁段
                                        attachId = new ElementId(Convert.ToInt32(idArr[i]));
                                        // The members before the cut one form the first side and
                                        // the members after it form the second; the cut member
                                        // itself is added back later as its two pieces.
                                        for (int j = 0; j < i; j++)             //g归属于梁段1
                                        {
                                            ids.Add(new ElementId(Convert.ToInt32(idArr[j])));
                                        }
                                        for (int j = i + 1; j < idArr.Length; j++)          //剩余梁段
                                        {
                                            ids2.Add(new ElementId(Convert.ToInt32(idArr[j])));
                                        }
                                        // Setting i past the end stops the loop, so only the first
                                        // member that contains the point is cut.
                                        i = idArr.Length + 2;
                                    }
                                }
                                else
                                {
                                    //计算三点确定的圆弧是否包含该点，是的话则断开
                                    if (MyMath.MathCal.IfOnArc(pta, ptb, center, pt))
                                    {
                                        //选中要断开的梁段
                                        attachId = new ElementId(Convert.ToInt32(idArr[i]));
                                        for (int j = 0; j < i; j++)             //g归属于梁段1
                                        {
                                            ids.Add(new ElementId(Convert.ToInt32(idArr[j])));
                                        }
                                        for (int j = i + 1; j < idArr.Length; j++)          //剩余梁段
                                        {
                                            ids2.Add(new ElementId(Convert.ToInt32(idArr[j])));
                                        }
                                        i = idArr.Length + 2;
                                    }
                                }
                            }
                        }

                        // A pick on an outer end of the span, or off it, cuts nothing off: the span
                        // is drawn again whole.
                        if (attachId == null && ids2.Count == 0)
                        {
                            ids = idArr.Select(id => new ElementId(Convert.ToInt32(id))).ToList();
                        }

                        //满足断开条件
                        if (attachId != null)
                        {
                            ElementId breakId_1 = null;
                            ElementId breakId_2 = null;
                            // BeamSpanBreak cuts the chosen member at the picked point and returns
                            // the ids of the two pieces.
                            BeamFunc.BeamSpanBreak(doc, attachId, pt, ref breakId_1, ref breakId_2);

                            //指定处于梁段1的梁段和梁段2的梁段
                            if (ids.Count == 0 && ids2.Count == 0)
                            {
                                ids.Add(breakId_1);
                                ids2.Add(breakId_2);
                            }
                            else
                            {
                                // A member precedes the cut one. If the cut member's start (pta)
                                // touches that preceding member, breakId_1 joins the first span
                                // and breakId_2 leads the second; otherwise the two pieces are
                                // swapped.
                                if (ids.Count > 0)                     //断开的梁尾双方属性应做出等价更换
                                {
                                    FamilyInstance attach = doc.GetElement(ids.Last()) as FamilyInstance;
                                    LocationCurve loc = attach.Location as LocationCurve;
                                    XYZ a = loc.Curve.GetEndPoint(0);
                                    XYZ b = loc.Curve.GetEndPoint(1);

                                    if (MyMath.MathCal.CalDist(pta, a, true) < 0.3 || MyMath.MathCal.CalDist(pta, b, true) < 0.3)
                                    {
                                        ids.Add(breakId_1);
                                        ids2.Insert(0, breakId_2);
                                    }
                                    else
                                    {
                                        ids.Add(breakId_2);
                                        ids2.Insert(0, breakId_1);
                                    }

                                }
                                else                    //断开的梁首双方属性应做出顺延操作
                                {
                                    FamilyInstance attach = doc.GetElement(ids2.First()) as FamilyInstance;
                                    LocationCurve loc = attach.Location as LocationCurve;
                                    XYZ a = loc.Curve.GetEndPoint(0);
                                    XYZ b = loc.Curve.GetEndPoint(1);

                                    if (MyMath.MathCal.CalDist(ptb, a, true) < 0.3 || MyMath.MathCal.CalDist(ptb, b, true) < 0.3)
                                    {
                                        ids.Add(breakId_1);
                                        ids2.Insert(0, breakId_2);
                                    }
                                    else
                                    {
                                        ids.Add(breakId_2);
                                        ids2.Insert(0, breakId_1);
                                    }
                                }
                            }

                        }

                        //收集梁选择的梁段
                        FamilyInstance fam1 = ele as FamilyInstance;
                        FamilySymbol type = fam1.Symbol;

                        // If the pick split nothing, ids holds every member and ids2 stays empty,
                        // so the second span below is built from no members and is not drawn.
                        CSimBeamSpan_Rev beamSpan = new CSimBeamSpan_Rev();         //既有梁段
                        CSimBeamSpan_Rev beamSpan2 = new CSimBeamSpan_Rev();        //新增梁段

                        // Member ids that no longer resolve are skipped, as in the merge mode.
                        for (int j = 0; j < ids.Count; j++)
                        {
                            Element ele_ = doc.GetElement(ids[j]);
                            if (ele_ == null)
                            {
                                continue;
                            }
                            else
                            {
                                beamSpan.beamEles.Add(MyFunction.Function.GetBeamEle(ele_, 0));
                            }
                        }

                        for (int j = 0; j < ids2.Count; j++)
                        {
                            Element ele_ = doc.GetElement(ids2[j]);
                            if (ele_ == null)
                            {
                                continue;
                            }
                            else
                            {
                                beamSpan2.beamEles.Add(MyFunction.Function.GetBeamEle(ele_, 0));
                            }
                        }

                        // Both spans' derived values have to be computed before the end-placement
                        // checks and the drawing below.
                        beamSpan.GetSecBeamSpanInfo();
                        beamSpan2.GetSecBeamSpanInfo();

                        using (Transaction transWindow = new Transaction(doc, "绘制梁段简图"))
                        {
                            FailureHandlingOptions failOpt = transWindow.GetFailureHandlingOptions();
                            MyFailuresPreProcessor failPreproccessor = new MyFailuresPreProcessor();
                            failOpt.SetFailuresPreprocessor(failPreproccessor);
                            failOpt.SetClearAfterRollback(true);
                            transWindow.SetFailureHandlingOptions(failOpt);
                            transWindow.Start();
                            // Only the one picked span element is deleted here, together with its
                            // annotations; the member beams stay and are reused by the two new
                            // spans.
                            try
                            {
                                doc.Delete(selRef.ElementId);
                            }
                            catch
                            {

                            }

                            for (int j = 0; j < typeArr.Length; j++)
                            {
                                try
                                {
                                    if (typeArr[j] != "null")
                                    {
                                        doc.Delete(new ElementId(Convert.ToInt32(typeArr[j])));
                                    }
                                }
                                catch
                                {
                                    
                                }
                            }

                            //修改梁段端点到轴线外部
                            if (!beamSpan.IsCyclic && beamSpan.ifBend == 0)
                            {
                                CMyLine line = beamSpan.GetLine();
                                CMyPoint pt1 = MyMath.MathCal.GetPointOnLine(line, true, 100);
                                CMyPoint pt2 = MyMath.MathCal.GetPointOnLine(line, false, 100);
                                beamSpan.Stx = pt1.x;
                                beamSpan.Sty = pt1.y;
                                beamSpan.Endx = pt2.x;
                                beamSpan.Endy = pt2.y;
                            }

                            //修改梁段端点到轴线外部
                            if (!beamSpan2.IsCyclic && beamSpan2.ifBend == 0)
                            {
                                CMyLine line = beamSpan2.GetLine();
                                CMyPoint pt1 = MyMath.MathCal.GetPointOnLine(line, true, 100);
                                CMyPoint pt2 = MyMath.MathCal.GetPointOnLine(line, false, 100);
                                beamSpan2.Stx = pt1.x;
                                beamSpan2.Sty = pt1.y;
                                beamSpan2.Endx = pt2.x;
                                beamSpan2.Endy = pt2.y;
                            }

                            //分段绘制
                            beamSpan.DrawBeamSpan(doc, type, familySym_lev1, familySym_lev2);
                            beamSpan2.DrawBeamSpan(doc, type, familySym_lev1, familySym_lev2);
                            transWindow.Commit();
                        }
                    }
                    catch
                    {
                        OperaType = BeamSeatCheckOperaType.none;
                        breaker = false;
                        textBlockStr.Str1 = "等待用户选择需要进行的操作......";
                        textBlockStr.Str2 = "";
                    }
                }
            }

            // Sets one absolute offset on every member of each picked span and then redraws the
            // span. Each pick is handled separately until Esc.
            if (OperaType == BeamSeatCheckOperaType.allLevelOff)  //整体升降
            {
                textBlockStr.Str1 = "当前操作:【整体升降】Esc退出";
                //载入族标高
                FamilySymbol sym = null;
                // Loaded in its own transaction before the loop, once per entry into this mode.
                using (Transaction transWindow = new Transaction(doc, "载入族"))
                {
                    transWindow.Start();
                    sym = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_标高(整体)", "简洁显示_标高(整体)");
                    transWindow.Commit();
                }
                bool breaker = true;
                while (breaker) {
                    try
                    {
                        textBlockStr.Str2 = "请点选需要整体升降的梁段......";
                        //选取第一段梁段
                        Reference selRef = uIDoc.Selection.PickObject(ObjectType.Element
                        , new MyBeamSpanFilter(doc), "请选择需要升降的梁段[Esc退出]：");

                        //选择的梁段
                        Element ele = doc.GetElement(selRef.ElementId);
                        FamilyInstance famInstance = ele as FamilyInstance;
                        FamilySymbol famSym = famInstance.Symbol;

                        LocationCurve locCur = famInstance.Location as LocationCurve;
                        Line line = locCur.Curve as Line;

                        // The member list from "标记" decides which beams get the new offset.
                        string mark = ele.GetParameters("标记").First().AsString();
                        string[] idArr = mark.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);


                        string typeMark = ele.get_Parameter(BuiltInParameter.RBS_BEAM_TYPE_COMMENTS).AsString();
                        string[] typeArr = typeMark.Split(new char[] { ',' },StringSplitOptions.RemoveEmptyEntries);




                        // Filled with every member after its offset is written, so GetBeamEle
                        // reads the new elevations.
                        CSimBeamSpan_Rev beamSpan= new CSimBeamSpan_Rev();          //新的标高类

                        for (int i = 0; i < idArr.Length; i++)
                        {
                            Element ele_ = doc.GetElement(new ElementId(Convert.ToInt32(idArr[i])));

                            FamilyInstance instance = ele_ as FamilyInstance;

                            // Each member's offset is committed in its own transaction before the
                            // next member is read. If a later member throws, the earlier ones keep
                            // their new offset and the span is not redrawn.
                            using (Transaction transWindow = new Transaction(doc, "修改标高"))
                            {
                                FailureHandlingOptions failOpt = transWindow.GetFailureHandlingOptions();
                                MyFailuresPreProcessor failPreproccessor = new MyFailuresPreProcessor();
                                failOpt.SetFailuresPreprocessor(failPreproccessor);
                                failOpt.SetClearAfterRollback(true);
                                transWindow.SetFailureHandlingOptions(failOpt);
                                transWindow.Start();

                                // The elevation and schedule-level parameters are set to 0, and
                                // the free host offset gets LevelOff converted to feet. For
                                // example, LevelOff = 450 gives 450/304.8 ≈ 1.476 ft on every
                                // member.
                                instance.get_Parameter(BuiltInParameter.INSTANCE_ELEVATION_PARAM).Set(0);
                                instance.get_Parameter(BuiltInParameter.INSTANCE_SCHEDULE_ONLY_LEVEL_PARAM).Set(0);
                                instance.get_Parameter(BuiltInParameter.INSTANCE_FREE_HOST_OFFSET_PARAM).Set(LevelOff/304.8);

                                transWindow.Commit();
                            }

                            beamSpan.beamEles.Add(MyFunction.Function.GetBeamEle(ele_, 0));
                        }


                        using (Transaction transWindow = new Transaction(doc, "绘制梁段简图"))
                        {
                            FailureHandlingOptions failOpt = transWindow.GetFailureHandlingOptions();
                            MyFailuresPreProcessor failPreproccessor = new MyFailuresPreProcessor();
                            failOpt.SetFailuresPreprocessor(failPreproccessor);
                            failOpt.SetClearAfterRollback(true);
                            transWindow.SetFailureHandlingOptions(failOpt);
                            transWindow.Start();
                            try
                            {
                                // The old span element is deleted first; a failure is ignored so
                                // the redraw still runs.
                                doc.Delete(selRef.ElementId);
                            }
                            catch
                            {

                            }
                            
                            for (int j = 0; j < typeArr.Length; j++)
                            {
                                try
                                {
                                    if(typeArr[j]!="null")
                                    { 
                                        doc.Delete(new ElementId(Convert.ToInt32(typeArr[j]))); 
                                    }
                                }
                                catch
                                {
                                    
                                }
                            }

                            
                            // In this mode the span's derived values are computed inside the
                            // drawing transaction, after the deletions.
                            beamSpan.GetSecBeamSpanInfo();
                            //修改梁段端点到轴线外部
                            //前提要求：梁段末端连接关系完整
                            if (!beamSpan.IsCyclic && beamSpan.ifBend == 0)
                            {
                                CMyLine line1 = beamSpan.GetLine();
                                CMyPoint pt1 = MyMath.MathCal.GetPointOnLine(line1, true, 100);
                                CMyPoint pt2 = MyMath.MathCal.GetPointOnLine(line1, false, 100);
                                beamSpan.Stx = pt1.x;
                                beamSpan.Sty = pt1.y;
                                beamSpan.Endx = pt2.x;
                                beamSpan.Endy = pt2.y;
                            }

                            // The new span keeps the picked span's symbol; the two elevation-tag
                            // symbols come from the constructor.
                            beamSpan.DrawBeamSpan(doc, famSym, familySym_lev1, familySym_lev2);
                            transWindow.Commit();
                        }
                    }
                    catch
                    {
                        OperaType = BeamSeatCheckOperaType.none;
                        breaker = false;
                        textBlockStr.Str1 = "等待用户选择需要进行的操作......";
                        textBlockStr.Str2 = "";
                    }

                }
                
            }

            // Like allLevelOff, but only the members under one picked point get PartLevelOff. The
            // rest of the span is redrawn around them.
            if (OperaType == BeamSeatCheckOperaType.levelOff)  //局部升降
            {
                textBlockStr.Str1 = "当前操作:【局部升降】Esc退出";
                //载入族标高
                FamilySymbol sym = null;
                using (Transaction transWindow = new Transaction(doc, "载入族"))
                {
                    transWindow.Start();
                    sym = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_标高(局部)", "简洁显示_标高(局部)");
                    transWindow.Commit();
                }

                // One pick of a span and one pick of a point per pass, until Esc or an error.
                bool breaker = true;
                while (breaker)
                {
                    try
                    {
                        textBlockStr.Str2 = "请点选需要局部升降的梁段......";
                        //选取第一段梁段
                        Reference selRef = uIDoc.Selection.PickObject(ObjectType.Element
                    , new MyBeamSpanFilter(doc), "请选择需要局部升降的梁段[Esc退出]：");

                        textBlockStr.Str2 = "拾取需要升降分段的位置......";
                        //选取梁段轴线上的一点
                        XYZ pt = uIDoc.Selection.PickPoint("拾取需要升降分段的位置[Esc退出]：");

                        //选择的梁段
                        Element ele = doc.GetElement(selRef.ElementId);
                        FamilyInstance famInstance = ele as FamilyInstance;
                        FamilySymbol famSym = famInstance.Symbol;

                        string mark = ele.GetParameters("标记").First().AsString();
                        string[] idArr = mark.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);


                        string typeMark = ele.get_Parameter(BuiltInParameter.RBS_BEAM_TYPE_COMMENTS).AsString();
                        string[] typeArr = typeMark.Split(new char[] { ',' },StringSplitOptions.RemoveEmptyEntries);


                        CSimBeamSpan_Rev beamSpan = new CSimBeamSpan_Rev();          //新的标高类

                        // Only members that the picked point lies on get PartLevelOff. All members
                        // are still collected, so the whole span is redrawn.
                        for (int i = 0; i < idArr.Length; i++)
                        {
                            // A member that does not resolve to a FamilyInstance with a curve
                            // location makes the following lines throw, and that ends the mode.
                            Element ele_ = doc.GetElement(new ElementId(Convert.ToInt32(idArr[i])));
                            FamilyInstance instance = ele_ as FamilyInstance;
                            LocationCurve loc = instance.Location as LocationCurve;
                            Line line = loc.Curve as Line;

                            // Built from the raw curve end points in feet, unlike the millimetre
                            // lines of the merge mode, so the 1 ft tolerance below applies
                            // directly.
                            CMyLine lin = new CMyLine();
                            lin.Stx = loc.Curve.GetEndPoint(0).X;
                            lin.Sty = loc.Curve.GetEndPoint(0).Y;
                            lin.Endx = loc.Curve.GetEndPoint(1).X;
                            lin.Endy = loc.Curve.GetEndPoint(1).Y;

                            CMyPoint p = new CMyPoint(pt.X,pt.Y, 0);

                            // The foot of the perpendicular from the pick to the member's chord,
                            // found with 0.001 passed as the last argument.
                            CMyPoint p_off = MyMath.MathCal.Calfoot(lin,p, 0.001);

                            // The pick itself must lie within 1 ft of the member, not only project
                            // onto it.
                            if (MyMath.MathCal.IfOnLine(lin, p_off,1) && MyMath.MathCal.CalDist(p, p_off) <= 1)
                            {
                                //需要局部偏移形成升降跳跃的梁段
                                using (Transaction transWindow = new Transaction(doc, "修改标高"))
                                {
                                    FailureHandlingOptions failOpt = transWindow.GetFailureHandlingOptions();
                                    MyFailuresPreProcessor failPreproccessor = new MyFailuresPreProcessor();
                                    failOpt.SetFailuresPreprocessor(failPreproccessor);
                                    failOpt.SetClearAfterRollback(true);
                                    transWindow.SetFailureHandlingOptions(failOpt);
                                    transWindow.Start();

                                    instance.get_Parameter(BuiltInParameter.INSTANCE_ELEVATION_PARAM).Set(0);
                                    instance.get_Parameter(BuiltInParameter.INSTANCE_SCHEDULE_ONLY_LEVEL_PARAM).Set(0);
                                    // PartLevelOff converted from millimetres to feet. For
                                    // example, -200 gives about -0.656 ft on each matching member
                                    // only.
                                    instance.get_Parameter(BuiltInParameter.INSTANCE_FREE_HOST_OFFSET_PARAM).Set(PartLevelOff/304.8);

                                    transWindow.Commit();
                                }
                            }

                            // Every member is collected whether or not it was offset; GetBeamEle
                            // reads the new offset for those that were.
                            beamSpan.beamEles.Add(MyFunction.Function.GetBeamEle(ele_, 0));
                        }

                        using (Transaction transWindow = new Transaction(doc, "绘制梁段简图"))
                        {
                            FailureHandlingOptions failOpt = transWindow.GetFailureHandlingOptions();
                            MyFailuresPreProcessor failPreproccessor = new MyFailuresPreProcessor();
                            failOpt.SetFailuresPreprocessor(failPreproccessor);
                            failOpt.SetClearAfterRollback(true);
                            transWindow.SetFailureHandlingOptions(failOpt);
                            transWindow.Start();
                            try
                            {
                                doc.Delete(selRef.ElementId);
                            }
                            catch
                            {

                            }
                            

                            for (int j = 0; j < typeArr.Length; j++)
                            {
                                try
                                {
                                    if (typeArr[j] != "null")
                                    {
                                        doc.Delete(new ElementId(Convert.ToInt32(typeArr[j])));
                                    }
                                }
                                catch
                                {
                                    
                                }
                            }

                            
                            beamSpan.GetSecBeamSpanInfo();
                            //修改梁段端点到轴线外部
                            //前提要求：梁段末端连接关系完整
                            if (!beamSpan.IsCyclic && beamSpan.ifBend == 0)
                            {
                                CMyLine line1 = beamSpan.GetLine();
                                CMyPoint pt1 = MyMath.MathCal.GetPointOnLine(line1, true, 100);
                                CMyPoint pt2 = MyMath.MathCal.GetPointOnLine(line1, false, 100);
                                beamSpan.Stx = pt1.x;
                                beamSpan.Sty = pt1.y;
                                beamSpan.Endx = pt2.x;
                                beamSpan.Endy = pt2.y;
                            }

                            beamSpan.DrawBeamSpan(doc, famSym, familySym_lev1, familySym_lev2);
                            transWindow.Commit();
                        }
                    }
                    catch
                    {
                        OperaType = BeamSeatCheckOperaType.none;
                        breaker = false;
                        textBlockStr.Str1 = "等待用户选择需要进行的操作......";
                        textBlockStr.Str2 = "";
                    }
                }
            }

            // Switches each span in a rectangle selection to the "简洁显示_关闭" type and flags its
            // members as switched off. The rectangle can be repeated until Esc.
            if (OperaType == BeamSeatCheckOperaType.reinOff)  //配筋关闭
            {
                FamilySymbol sym = null;
                using (Transaction transWindow = new Transaction(doc, "梁段关闭"))
                {
                    transWindow.Start();
                    sym = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_关闭", "简洁显示_关闭");
                    transWindow.Commit();
                }

                bool breaker = true;
                while (breaker)
                {
                    try
                    {
                        textBlockStr.Str1 = "当前操作:【配筋关闭】Esc退出";
                        textBlockStr.Str2 = "请框选需要关闭的梁段......";

                        // Only elements passing MyBeamSpanFilter are returned. An empty rectangle
                        // leaves the foreach empty, commits nothing and asks again.
                        IList<Element> ele = uIDoc.Selection.PickElementsByRectangle
                            (new MyBeamSpanFilter(doc), "框选需要关闭的梁段[Esc退出]");

                        //置换族
                        using (Transaction transWindow = new Transaction(doc, "梁段关闭"))
                        {
                            // One transaction covers every span in the rectangle, so a failure on
                            // any span rolls all of them back.
                            FailureHandlingOptions failOpt = transWindow.GetFailureHandlingOptions();
                            MyFailuresPreProcessor failPreproccessor = new MyFailuresPreProcessor();
                            failOpt.SetFailuresPreprocessor(failPreproccessor);
                            failOpt.SetClearAfterRollback(true);
                            transWindow.SetFailureHandlingOptions(failOpt);
                            transWindow.Start();

                            //置换族
                            //获取梁段上的参数
                            foreach (Element ele_ in ele)
                            {
                                FamilyInstance instance = ele_ as FamilyInstance;
                                //梁段参数
                                int scale = 0;
                                double bendR = 0;
                                double ang1 = 0;
                                double ang2 = 0;
                                double len1 = 0;
                                double len2 = 0;
                                string comment = null;
                                string markStr = null;

                                int ifbend = 0;
                                int ifbroken = 0;
                                int ifstraight = 0;

                                // The values are captured by parameter name before the type swap.
                                // A name that is missing leaves the default shown here, and that
                                // default is what gets written back. If several parameters share a
                                // name, the last one read wins.
                                foreach (Parameter para in instance.Parameters)
                                {
                                    if (para.Definition.Name == "视图比例")
                                    {
                                        scale = para.AsInteger();
                                    }
                                    else if (para.Definition.Name == "弧形半径")
                                    {
                                        bendR = para.AsDouble();
                                    }
                                    else if (para.Definition.Name == "角度1")
                                    {
                                        ang1 = para.AsDouble();
                                    }
                                    else if (para.Definition.Name == "角度2")
                                    {
                                        ang2 = para.AsDouble();
                                    }
                                    else if (para.Definition.Name == "长度1")
                                    {
                                        len1 = para.AsDouble();
                                    }
                                    else if (para.Definition.Name == "长度2")
                                    {
                                        len2 = para.AsDouble();
                                    }
                                    else if (para.Definition.Name == "注释")
                                    {
                                        comment = para.AsString();
                                    }
                                    else if (para.Definition.Name == "标记")
                                    {
                                        markStr = para.AsString();
                                    }
                                    else if (para.Definition.Name == "弧形梁")
                                    {
                                        ifbend = para.AsInteger();
                                    }
                                    else if (para.Definition.Name == "折梁")
                                    {
                                        ifbroken = para.AsInteger();
                                    }
                                    else if (para.Definition.Name == "直线梁")
                                    {
                                        ifstraight = para.AsInteger();
                                    }
                                };

                                // A span without "标记" leaves markStr null, and Split then throws,
                                // which rolls back the transaction and ends the mode.
                                string[] idArr = markStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);


                                // Members that no longer exist are skipped; every remaining member
                                // gets "配筋关闭_BIMI" set to 1.
                                for (int j = 0; j < idArr.Length; j++)
                                {
                                    ElementId symId_2 = new ElementId(Convert.ToInt32(idArr[j]));
                                    FamilyInstance ins_ = doc.GetElement(symId_2) as FamilyInstance;
                                    if (ins_ != null)
                                    {
                                        ins_.GetParameters("配筋关闭_BIMI").First().Set(1);
                                    }
                                }
                                // The swap happens after the values are read and before they are
                                // written back, so the span ends with the values it had, whatever
                                // the new type starts with.
                                instance.Symbol = sym;


                                // The same names are written back, so any parameter on the new
                                // type that has one of these names receives the captured value.
                                foreach (Parameter para in instance.Parameters)
                                {
                                    if (para.Definition.Name == "视图比例")
                                    {
                                        para.Set(scale);
                                    }
                                    else if (para.Definition.Name == "弧形半径")
                                    {
                                        para.Set(bendR);
                                    }
                                    else if (para.Definition.Name == "角度1")
                                    {
                                        para.Set(ang1);
                                    }
                                    else if (para.Definition.Name == "角度2")
                                    {
                                        para.Set(ang2);
                                    }
                                    else if (para.Definition.Name == "长度1")
                                    {
                                        para.Set(len1);
                                    }
                                    else if (para.Definition.Name == "长度2")
                                    {
                                        para.Set(len2);
                                    }
                                    else if (para.Definition.Name == "注释")
                                    {
                                        para.Set(comment);
                                    }
                                    else if (para.Definition.Name == "标记")
                                    {
                                        para.Set(markStr);
                                    }
                                    else if (para.Definition.Name == "弧形梁")
                                    {
                                        para.Set(ifbend);
                                    }
                                    else if (para.Definition.Name == "折梁")
                                    {
                                        para.Set(ifbroken);
                                    }
                                    else if (para.Definition.Name == "直线梁")
                                    {
                                        para.Set(ifstraight);
                                    }

                                }

                            }
                            transWindow.Commit();
                        }
                    }
                    catch
                    {
                        OperaType = BeamSeatCheckOperaType.none;
                        breaker = false;
                        textBlockStr.Str1 = "等待用户选择需要进行的操作......";
                        textBlockStr.Str2 = "";
                    }
                }
            }

            // One range test covers the seven type changes. The loop body then maps OperaType to a
            // display name for the prompt and a type code that is stored on the members.
            if (OperaType >= BeamSeatCheckOperaType.changeType_KL && OperaType <= BeamSeatCheckOperaType.changeType_LLK)        //更改梁段类型
            {
                textBlockStr.Str1 = "当前操作:【类型指定】Esc退出";
                // Indexed by OperaType itself. It lives only while this mode runs, so each type is
                // loaded at most once per entry and reused on later picks.
                FamilySymbol[] syms = new FamilySymbol[20];
                bool breaker = true;
                while (breaker)
                {
                    try
                    {
                        string typeName = null;
                        string typeAttr = null;
                        // If OperaType matches none of these seven, typeName and typeAttr stay
                        // null, the load below does nothing, and the symbol in that slot stays
                        // null.
                        if (OperaType == BeamSeatCheckOperaType.changeType_KL)
                        {
                            typeName = "【框架梁】";
                            typeAttr = "KL";
                        }
                        else if (OperaType == BeamSeatCheckOperaType.changeType_WKL)
                        {
                            typeName = "【屋框梁】";
                            typeAttr = "WKL";
                        }
                        else if (OperaType == BeamSeatCheckOperaType.changeType_KZL)
                        {
                            typeName = "【框支梁】";
                            typeAttr = "KZL";
                        }
                        else if (OperaType == BeamSeatCheckOperaType.changeType_LL)
                        {
                            typeName = "【连梁】";
                            typeAttr = "LL";
                        }
                        else if (OperaType == BeamSeatCheckOperaType.changeType_L)
                        {
                            typeName = "【次梁】";
                            typeAttr = "L";
                        }
                        else if (OperaType == BeamSeatCheckOperaType.changeType_XL)
                        {
                            typeName = "【悬挑梁】";
                            typeAttr = "XL";
                        }
                        else if (OperaType == BeamSeatCheckOperaType.changeType_LLK)
                        {
                            typeName = "【框连梁】";
                            typeAttr = "LLK";
                        }

                        textBlockStr.Str2 = "点选需要改为" + typeName + "的梁段";
                        //选取第一根梁段
                        Reference selRef = uIDoc.Selection.PickObject(ObjectType.Element
                        , new MyBeamSpanFilter(doc), "点选需要改为" + typeName + "的梁段[Esc退出]");
                        Element ele = doc.GetElement(selRef.ElementId);


                        //置换族
                        //载入族

                        using (Transaction transWindow = new Transaction(doc, "载入族"))
                        {
                            transWindow.Start();
                            // Only the symbol for the current OperaType is loaded, and only when
                            // its slot is still empty; the transaction commits even when nothing
                            // was loaded.
                            if (OperaType == BeamSeatCheckOperaType.changeType_KL && syms[OperaType] == null)
                            {
                                syms[OperaType] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_框架梁", "简洁显示_框架梁");
                            }
                            else if (OperaType == BeamSeatCheckOperaType.changeType_WKL && syms[OperaType] == null)
                            {
                                syms[OperaType] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_屋框梁", "简洁显示_屋框梁");
                            }
                            else if (OperaType == BeamSeatCheckOperaType.changeType_KZL && syms[OperaType] == null)
                            {
                                syms[OperaType] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_框支梁", "简洁显示_框支梁");
                            }
                            else if (OperaType == BeamSeatCheckOperaType.changeType_LL && syms[OperaType] == null)
                            {
                                syms[OperaType] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_连梁", "简洁显示_连梁");
                            }
                            else if (OperaType == BeamSeatCheckOperaType.changeType_L && syms[OperaType] == null)
                            {
                                syms[OperaType] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_次梁", "简洁显示_次梁");
                            }
                            else if (OperaType == BeamSeatCheckOperaType.changeType_XL && syms[OperaType] == null)
                            {
                                syms[OperaType] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_悬挑梁", "简洁显示_悬挑梁");
                            }
                            else if (OperaType == BeamSeatCheckOperaType.changeType_LLK && syms[OperaType] == null)
                            {
                                syms[OperaType] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_框连梁", "简洁显示_框连梁");
                            }
                            transWindow.Commit();
                        }


                        // The picked span element, whose type is replaced below.
                        FamilyInstance instance = ele as FamilyInstance;
                        //梁段参数
                        int scale = 0;                                      //scale
                        double bendR = 0;                                   //bendR
                        double ang1 = 0;                                    //Ang1
                        double ang2 = 0;                                    //Ang2
                        double len1=0;                                      //Len1
                        double len2 = 0;                                    //Len2
                        string markStr=null;                                //mark标记信息

                        int ifbend = 0;
                        int ifbroken = 0;
                        int ifstraight=0;

                        // The same capture as in the reinOff mode, except that "注释" is neither
                        // read nor restored here.
                        foreach (Parameter para in instance.Parameters)
                        {
                            if (para.Definition.Name == "视图比例")
                            {
                                scale = para.AsInteger();
                            }
                            else if(para.Definition.Name=="弧形半径")
                            {
                                bendR = para.AsDouble();
                            }
                            else if (para.Definition.Name == "角度1")
                            {
                                ang1 = para.AsDouble();
                            }
                            else if (para.Definition.Name == "角度2")
                            {
                                ang2 = para.AsDouble();
                            }
                            else if (para.Definition.Name == "长度1")
                            {
                                len1 = para.AsDouble();
                            }
                            else if (para.Definition.Name == "长度2")
                            {
                                len2 = para.AsDouble();
                            }
                            else if (para.Definition.Name == "标记")
                            {
                                markStr = para.AsString();
                            }
                            else if (para.Definition.Name == "弧形梁")
                            {
                                ifbend = para.AsInteger();
                            }
                            else if (para.Definition.Name == "直线梁")
                            {
                                ifstraight = para.AsInteger();
                            }
                            else if (para.Definition.Name == "折梁")
                            {
                                ifbroken = para.AsInteger();
                            }

                        };

                        using (Transaction transWindow = new Transaction(doc, "梁段类型修改"))
                        {
                            transWindow.Start();
                            // Setting the symbol and restoring the values share one transaction,
                            // so the span is never left with the new type but without its old
                            // values.
                            instance.Symbol = syms[OperaType];
                            //回写梁段参数
                            foreach (Parameter para in instance.Parameters)
                            {
                                if (para.Definition.Name == "视图比例")
                                {
                                    para.Set(scale);
                                }
                                else if (para.Definition.Name == "弧形半径")
                                {
                                    para.Set(bendR);
                                }
                                else if (para.Definition.Name == "角度1")
                                {
                                    para.Set(ang1);
                                }
                                else if (para.Definition.Name == "角度2")
                                {
                                    para.Set(ang2);
                                }
                                else if (para.Definition.Name == "长度1")
                                {
                                    para.Set(len1);
                                }
                                else if (para.Definition.Name == "长度2")
                                {
                                    para.Set(len2);
                                }
                                else if (para.Definition.Name == "标记")
                                {
                                    para.Set(markStr);
                                }
                                else if (para.Definition.Name == "弧形梁")
                                {
                                    para.Set(ifbend);
                                }
                                else if (para.Definition.Name == "直线梁")
                                {
                                    para.Set(ifstraight);
                                }
                                else if (para.Definition.Name == "折梁")
                                {
                                    para.Set(ifbroken);
                                }
                            }


                            // Split after the values are restored. Each member is stamped with the
                            // new type code and has "配筋关闭_BIMI" reset to 0, so assigning a type
                            // also turns a switched-off span back on.
                            string[] idArr = markStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                            for(int i = 0; i < idArr.Length; i++)
                            {
                                ElementId symId_2 = new ElementId(Convert.ToInt32(idArr[i]));
                                // No null check here: if a listed member no longer exists, the
                                // next line throws, the transaction rolls back and the mode ends.
                                FamilyInstance ins_ = doc.GetElement(symId_2) as FamilyInstance;
                                ins_.GetParameters("梁段类型_BIMI").First().Set(typeAttr);
                                ins_.GetParameters("配筋关闭_BIMI").First().Set(0);
                            }


                            transWindow.Commit();
                        }
                    }
                    catch
                    {
                        OperaType = BeamSeatCheckOperaType.none;
                        breaker = false;
                        textBlockStr.Str1 = "等待用户选择需要进行的操作......";
                        textBlockStr.Str2 = "";
                    }
                }
            }

            // Turns spans back on: members get "配筋关闭_BIMI" = 0, and each span gets back the
            // display type that matches the type code stored on its members.
            if(OperaType==BeamSeatCheckOperaType.reinOn)       //配筋开启
            {
                // Slots 0–6 follow the type codes tested below. A span with no code keeps its
                // current type.
                FamilySymbol[] syms = new FamilySymbol[8];
                // All seven symbols are loaded at once before the loop, because which one a span
                // needs is known only after its members are read.
                using (Transaction transWindow = new Transaction(doc, "载入族"))
                {
                    transWindow.Start();
                    syms[0] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_框架梁", "简洁显示_框架梁"); 
                    syms[1] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_次梁", "简洁显示_次梁"); 
                    syms[2] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_框支梁", "简洁显示_框支梁"); 
                    syms[3] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_连梁", "简洁显示_连梁"); 
                    syms[4] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_悬挑梁", "简洁显示_悬挑梁"); 
                    syms[5] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_屋框梁", "简洁显示_屋框梁"); 
                    syms[6] = Function.LoadFamilySym(doc, softPath + "\\Familys_Rev\\梁配筋模块", "简洁显示_框连梁", "简洁显示_框连梁");
                    transWindow.Commit();
                }

                bool breaker = true;
                while (breaker)
                {
                    try
                    {
                        textBlockStr.Str1 = "当前操作:【配筋开启】Esc退出";
                        textBlockStr.Str2 = "请框选需要开启的梁段......";

                        // As in reinOff, an empty rectangle changes nothing and the loop asks
                        // again.
                        IList<Element> ele = uIDoc.Selection.PickElementsByRectangle
                           (new MyBeamSpanFilter(doc), "框选需要开启的梁段[Esc退出]");

                        //置换族
                        using (Transaction transWindow = new Transaction(doc, "梁段开启"))
                        {
                            FailureHandlingOptions failOpt = transWindow.GetFailureHandlingOptions();
                            MyFailuresPreProcessor failPreproccessor = new MyFailuresPreProcessor();
                            failOpt.SetFailuresPreprocessor(failPreproccessor);
                            failOpt.SetClearAfterRollback(true);
                            transWindow.SetFailureHandlingOptions(failOpt);
                            // One transaction for the whole rectangle; an exception on any span
                            // rolls back every span in it.
                            transWindow.Start();
                            //置换族
                            //获取梁段上的参数

                            foreach (Element ele_ in ele)
                            {
                                FamilyInstance instance = ele_ as FamilyInstance;
                                //梁段参数
                                int scale = 0;
                                double bendR = 0;
                                double ang1 = 0;
                                double ang2 = 0;
                                double len1 = 0;
                                double len2 = 0;
                                string comment = null;
                                string markStr = null;

                                int ifbend = 0;
                                int ifbroken = 0;
                                int ifstraight=0;

                                // Values are captured by name before any type swap, the same way
                                // as in reinOff, including "注释".
                                foreach (Parameter para in instance.Parameters)
                                {
                                    if (para.Definition.Name == "视图比例")
                                    {
                                        scale = para.AsInteger();
                                    }
                                    else if (para.Definition.Name == "弧形半径")
                                    {
                                        bendR = para.AsDouble();
                                    }
                                    else if (para.Definition.Name == "角度1")
                                    {
                                        ang1 = para.AsDouble();
                                    }
                                    else if (para.Definition.Name == "角度2")
                                    {
                                        ang2 = para.AsDouble();
                                    }
                                    else if (para.Definition.Name == "长度1")
                                    {
                                        len1 = para.AsDouble();
                                    }
                                    else if (para.Definition.Name == "长度2")
                                    {
                                        len2 = para.AsDouble();
                                    }
                                    else if (para.Definition.Name == "注释")
                                    {
                                        comment = para.AsString();
                                    }
                                    else if (para.Definition.Name == "标记")
                                    {
                                        markStr = para.AsString();
                                    }
                                    else if (para.Definition.Name == "弧形梁")
                                    {
                                        ifbend = para.AsInteger();
                                    }
                                    else if (para.Definition.Name == "折梁")
                                    {
                                        ifbroken = para.AsInteger();
                                    }
                                    else if (para.Definition.Name == "直线梁")
                                    {
                                        ifstraight = para.AsInteger();
                                    }

                                };

                                string[] idArr = markStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                string typeMark = null;
                                // Every existing member is switched on, but only the first
                                // existing member's "梁段类型_BIMI" decides the span's type. For
                                // members coded "L","KL", the code L selects syms[1].
                                for (int j = 0; j < idArr.Length; j++)
                                {
                                    ElementId symId_2 = new ElementId(Convert.ToInt32(idArr[j]));
                                    FamilyInstance ins_ = doc.GetElement(symId_2) as FamilyInstance;
                                    if (ins_ != null)
                                    {
                                        ins_.GetParameters("配筋关闭_BIMI").First().Set(0);
                                        if (typeMark == null)
                                        {
                                            typeMark = ins_.GetParameters("梁段类型_BIMI").First().AsString();
                                        }
                                    }
                                }

                                // The code is matched exactly against the seven codes stored by
                                // the type-change mode, and the symbol is swapped before the
                                // values are written back below.
                                if (typeMark == "KL")
                                {
                                    instance.Symbol = syms[0];
                                }
                                else if (typeMark == "L")
                                {
                                    instance.Symbol = syms[1];
                                }
                                else if (typeMark == "KZL")
                                {
                                    instance.Symbol = syms[2];
                                }
                                else if (typeMark == "LL")
                                {
                                    instance.Symbol = syms[3];
                                }
                                else if (typeMark == "XL")
                                {
                                    instance.Symbol = syms[4];
                                }
                                else if (typeMark == "WKL")
                                {
                                    instance.Symbol = syms[5];
                                }
                                else if (typeMark == "LLK")
                                {
                                    instance.Symbol = syms[6];
                                }


                                // The captured values are written back after a possible swap, so a
                                // span whose type was not replaced also gets the same values it
                                // already had.
                                foreach (Parameter para in instance.Parameters)
                                {
                                    if (para.Definition.Name == "视图比例")
                                    {
                                        para.Set(scale);
                                    }
                                    else if (para.Definition.Name == "弧形半径")
                                    {
                                        para.Set(bendR);
                                    }
                                    else if (para.Definition.Name == "角度1")
                                    {
                                        para.Set(ang1);
                                    }
                                    else if (para.Definition.Name == "角度2")
                                    {
                                        para.Set(ang2);
                                    }
                                    else if (para.Definition.Name == "长度1")
                                    {
                                        para.Set(len1);
                                    }
                                    else if (para.Definition.Name == "长度2")
                                    {
                                        para.Set(len2);
                                    }
                                    else if (para.Definition.Name == "注释")
                                    {
                                        para.Set(comment);
                                    }
                                    else if (para.Definition.Name == "标记")
                                    {
                                        para.Set(markStr);
                                    }
                                    else if (para.Definition.Name == "弧形梁")
                                    {
                                        para.Set(ifbend);
                                    }
                                    else if (para.Definition.Name == "折梁")
                                    {
                                        para.Set(ifbroken);
                                    }
                                    else if (para.Definition.Name == "直线梁")
                                    {
                                        para.Set(ifstraight);
                                    }

                                }

                            }
                            // Commits every span in this rectangle at once; the loop then prompts
                            // for another rectangle.
                            transWindow.Commit();
                        }
                    }
                    catch
                    {
                        OperaType = BeamSeatCheckOperaType.none;
                        breaker = false;
                        textBlockStr.Str1 = "等待用户选择需要进行的操作......";
                        textBlockStr.Str2 = "";
                    }
                }
            }
        }
    }

}
