using RevitAPI_Pub;

namespace PubConflict
{
    public static class PubMathMethod2
    {
        /// <summary>
        /// Fills the element's cut and surface patterns with the colour, so a highlighted beam
        /// shows it both where the view cuts it and where it is seen from above.
        /// </summary>
        public static void SetCutFillColor(Color color, ref OverrideGraphicSettings ogs)
        {
            ogs.SetCutForegroundPatternColor(color);
            ogs.SetSurfaceForegroundPatternColor(color);
        }
    }
}
