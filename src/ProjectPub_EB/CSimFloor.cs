namespace ProjectPub_EB
{
    /// <summary>
    /// 计算楼层: the beams of one floor of the calculation model.
    /// </summary>
    public class CSimFloor
    {
        public int BeamNum = 0;//梁数
        /// <summary>
        /// 梁: indexed from 1 to BeamNum; element 0 is unused.
        /// </summary>
        public CSimBeam[] Beam = new CSimBeam[1];
    }
}
