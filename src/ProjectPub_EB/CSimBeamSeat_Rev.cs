namespace ProjectPub_EB
{
    /// <summary>
    /// 梁构件的支座: the joint between two spans of a beam, or its start or end. Span numbers
    /// index the floor's BeamSpan_Rev (0 = no span on that side).
    /// </summary>
    public class CSimBeamSeat_Rev
    {
        public int BeamNum_L = 0;                                                                   //左侧梁段
        public int BeamNum_R = 0;                                                                   //右侧梁段
        /// <summary>
        /// true when the start of the span on that side (GetPt(true)) is at this seat, false when
        /// its end is.
        /// </summary>
        public bool LinkLoc_L = false;
        public bool LinkLoc_R = false;
        /// <summary>
        /// 0 none, 1 column, 2 wall the beam runs along, 3 wall across, 4 beam; SeatIndex numbers
        /// it in the floor's list of that kind.
        /// </summary>
        public int SeatType = 0;
        public int SeatIndex = 0;
        /// <summary>
        /// A seat of a column on one side and a wall on the other keeps each side apart.
        /// </summary>
        public bool ifComplex = false;
        public int SeatType_L = 0;
        public int SeatIndex_L = 0;
        public int SeatType_R = 0;
        public int SeatIndex_R = 0;
    }
}
