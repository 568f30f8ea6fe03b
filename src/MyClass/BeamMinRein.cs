namespace MyClass
{
    /// <summary>
    /// One row of the minimum bar count table (梁纵筋最小根数表): a beam of width BeamWidth (mm)
    /// takes at least MinNum longitudinal bars.
    /// </summary>
    public class BeamMinRein
    {
        public int BeamWidth { get; set; }
        public int MinNum { get; set; }
    }
}
