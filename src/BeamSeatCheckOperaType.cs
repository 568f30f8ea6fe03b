namespace BeamDe_EB
{
    /// <summary>
    /// Operation codes of BeamSeatCheckEvent.OperaType, in the order BEAM002001_Wpf lists them
    /// (Execute handles 1..16).
    /// </summary>
    public static class BeamSeatCheckOperaType
    {
        public const int none = 0;
        public const int check = 1;
        public const int showSeats = 2;
        public const int copyLeft = 3;
        public const int copyRight = 4;
        public const int copyBoth = 5;
        public const int allLevelOff = 6;
        public const int levelOff = 7;
        public const int copySeat = 8;
        public const int uniteSeat = 9;
        public const int changeSeat_0 = 10;
        public const int changeSeat_1 = 11;
        public const int changeSeat_2 = 12;
        public const int changeSeat_1_0 = 13;
        public const int changeSeat_x_x_1 = 14;
        public const int changeSeat_x_2_x = 15;
        public const int changeSeat_22 = 16;
    }
}
