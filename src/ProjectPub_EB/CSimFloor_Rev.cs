using RevitAPI_Pub;

namespace ProjectPub_EB
{
    /// <summary>
    /// 楼层: the plan view of one floor, its elevation, and the spans, columns and walls read from
    /// its level.
    /// The lists are indexed from 1 to their count; element 0 is unused.
    /// </summary>
    public class CSimFloor_Rev
    {
        public string Name = null;                                                                  //楼层名称
        public ViewPlan View = null;                                                                //平面视图
        public double Elevation = 0;                                                                //标高(mm)

        public int BeamSpanNum_Rev = 0;                                                             //梁段数
        public CSimBeamSpan_Rev[] BeamSpan_Rev = new CSimBeamSpan_Rev[1];
        public int ColumnNum_Rev = 0;                                                               //柱数
        public CSimColumn_Rev[] Column_Rev = new CSimColumn_Rev[1];
        public int WallNum_Rev = 0;                                                                 //墙数
        public CSimWall_Rev[] Wall_Rev = new CSimWall_Rev[1];
        public int BeamCompNum = 0;                                                                 //梁构件数
        public CSimBeamComp_Rev[] BeamComp = new CSimBeamComp_Rev[1];
    }
}
