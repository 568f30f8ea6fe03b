namespace BeamDe_EB
{
    /// <summary>
    /// Operation codes of BeamFocusEvent.OperaType, in the order BEAM004001_Wpf uses them.
    /// </summary>
    public static class OperaTypeEnum
    {
        public const int COperaType_none = 0;
        public const int COperaType_display = 1;
        public const int COperaType_select = 2;
        public const int COperaType_confirm = 3;
        public const int COperaType_add = 4;
        public const int COpenType_quit = 5;
    }
}
