namespace BeamDe_EB
{
    /// <summary>
    /// Operation codes of BeamSeatCheckEvent.OperaType, named by what Execute does with them
    /// (it handles 1..16); BEAM002001_Wpf raises them.
    /// </summary>
    public static class BeamSeatCheckOperaType
    {
        public const int none = 0;
        public const int check = 1;
        public const int showSeats = 2;
        public const int clearSeats = 3;
        public const int mergeSpans = 4;
        public const int breakSpan = 5;
        public const int allLevelOff = 6;
        public const int levelOff = 7;
        public const int reinOff = 8;
        public const int changeType_KL = 9;
        public const int changeType_WKL = 10;
        public const int changeType_KZL = 11;
        public const int changeType_LL = 12;
        public const int changeType_L = 13;
        public const int changeType_XL = 14;
        public const int changeType_LLK = 15;
        public const int reinOn = 16;
    }
}
