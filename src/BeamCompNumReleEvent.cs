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
    /// 钢筋编辑：梁段突出显示与视图定位
    /// </summary>
    public class BeamCompNumReleEvent : RevitAPI_Pub.IExternalEventHandler
    {
        public RevitAPI_Pub.ExternalCommandData commandData = null;
        public RevitAPI_Pub.Document doc = null;
        public string Name { get; private set; }
        /// <summary>
        /// 0=无操作  1=选中通梁梁段进行关联  2=取消选中通梁梁段
        /// </summary>
        public int OperaType = 0;
        /// <summary>
        /// 集中标注数据
        /// </summary>
        public BeamCompNumReleInfo beamComprele = new BeamCompNumReleInfo();

        // 记录上一次集中标注操作信息
        List<RevitAPI_Pub.ElementId> theIds_old = null;
        RevitAPI_Pub.OverrideGraphicSettings theogs_old = null;

        
        public BeamCompNumReleEvent(string name, RevitAPI_Pub.ExternalCommandData CommandData, RevitAPI_Pub.Document Doc)
        {
            Name = name;
            commandData = CommandData;
            doc = Doc;
        }
        public string GetName()
        {
            return Name;
        }
        public void Execute(RevitAPI_Pub.UIApplication app)
        {
            RevitAPI_Pub.UIDocument uidoc = app.ActiveUIDocument;
            if (OperaType == 1)
            {
                // 选中梁段
                RevitAPI_Pub.Transaction trans = new RevitAPI_Pub.Transaction(doc);
                // View overrides change the document, so they must be applied inside an open
                // transaction. Zooming is a UI action and is done after Commit.
                trans.Start("ChangeColor");
                // 恢复原来的颜色
                if (theIds_old != null)
                {
                    // Restores the previous highlight before the new one is applied, so at most
                    // one set of segments stays magenta.
                    for (int i = 0; i < theIds_old.Count; i++)
                    {
                        doc.ActiveView.SetElementOverrides(theIds_old[i], theogs_old);
                    }
                }

                // 突出显示
                RevitAPI_Pub.Color color = new RevitAPI_Pub.Color(255, 0, 255);
                RevitAPI_Pub.OverrideGraphicSettings ogs = new RevitAPI_Pub.OverrideGraphicSettings();
                ogs.SetProjectionLineColor(color);
                PubConflict.PubMathMethod2.SetCutFillColor(color, ref ogs);
                // The list is replaced, not appended to, so the next restore touches only the
                // segments highlighted by this call.
                theIds_old = new List<RevitAPI_Pub.ElementId>();
                for (int i = 0; i < beamComprele.BeamCompIds.Count; i++)
                {
                    theIds_old.Add(beamComprele.BeamCompIds[i]);
                    // Only the override of the first element ever highlighted is captured. Every
                    // later restore reapplies that one saved setting to all remembered ids, so
                    // each element goes back to that state rather than to its own earlier
                    // override.
                    if (theogs_old == null)
                    {
                        theogs_old = doc.ActiveView.GetElementOverrides(beamComprele.BeamCompIds[i]);
                    }
                    doc.ActiveView.SetElementOverrides(beamComprele.BeamCompIds[i], ogs);
                }
                trans.Commit();


                // 视图范围下突出显示结果
                IList<RevitAPI_Pub.UIView> openedViews = uidoc.GetOpenUIViews();
                RevitAPI_Pub.UIView ui_view = null;
                // 接着去寻找包含当前活动视图的那个UIView，因为它才是需要缩放which we were looking for：
                foreach (var uiview in openedViews)
                {
                    // Only the UIView whose ViewId matches the active view can be zoomed. If none
                    // matches, ui_view stays null.
                    if (uiview.ViewId == doc.ActiveView.Id)
                    {
                        ui_view = uiview;
                        break;
                    }
                }

                // 判断有几个点
                if (beamComprele.thePts.Count == 1)
                {
                    // Values from thePts are used directly as internal units (feet), so the
                    // millimetre margins are divided by 304.8 before being added. For example,
                    // 7150 / 304.8 ≈ 23.46 ft to the left and 4450 / 304.8 ≈ 14.60 ft to the
                    // right, so the point sits left of the rectangle's centre.
                    REX min = new REX(beamComprele.thePts[0].X - 7150 / 304.8, beamComprele.thePts[0].Y - 3600 / 304.8, beamComprele.thePts[0].Z);
                    REX max = new REX(beamComprele.thePts[0].X + 4450 / 304.8, beamComprele.thePts[0].Y + 3600 / 304.8, beamComprele.thePts[0].Z);
                    ui_view.ZoomAndCenterRectangle(min, max);
                    // 调用两次变换到合适的位置
                    ui_view.ZoomAndCenterRectangle(min, max);
                }
                else
                {
                    // 获取最大与最小的范围
                    double min_x = beamComprele.thePts[0].X;
                    double max_x = beamComprele.thePts[0].X;
                    double min_y = beamComprele.thePts[0].Y;
                    double max_y = beamComprele.thePts[0].Y;
                    for (int i = 1; i < beamComprele.thePts.Count; i++)
                    {
                        if (beamComprele.thePts[i].X < min_x)
                        {
                            min_x = beamComprele.thePts[i].X;
                        }
                        if (beamComprele.thePts[i].X > max_x)
                        {
                            max_x = beamComprele.thePts[i].X;
                        }
                        if (beamComprele.thePts[i].Y < min_y)
                        {
                            min_y = beamComprele.thePts[i].Y;
                        }
                        if (beamComprele.thePts[i].Y > max_y)
                        {
                            max_y = beamComprele.thePts[i].Y;
                        }
                    }

                    // With several points the box is their XY extent plus 5500 mm (≈ 18.04 ft) on
                    // each side in X and 2500 mm (≈ 8.20 ft) in Y. Z is fixed at 0 because only
                    // the plan extent matters for the zoom.
                    REX min = new REX(min_x - 5500 / 304.8, min_y - 2500 / 304.8, 0);
                    REX max = new REX(max_x + 5500 / 304.8, max_y + 2500 / 304.8, 0);
                    ui_view.ZoomAndCenterRectangle(min, max);
                    // 调用两次变换到合适的位置
                    ui_view.ZoomAndCenterRectangle(min, max);
                }

                // Resetting to 0 makes a repeated Execute call do nothing until the caller sets a
                // new operation.
                OperaType = 0;
            }
            else if (OperaType == 2)
            {
                // 取消选中梁段
                RevitAPI_Pub.Transaction trans = new RevitAPI_Pub.Transaction(doc);
                trans.Start("ChangeColor");

                // 恢复原来的颜色
                if (theIds_old != null)
                {
                    for (int i = 0; i < theIds_old.Count; i++)
                    {
                        doc.ActiveView.SetElementOverrides(theIds_old[i], theogs_old);
                    }
                }
                trans.Commit();
            }
        }
    }
}
