namespace MyClass
{
    /// <summary>
    /// One row of the minimum straight anchorage table (梁纵筋最小直锚长度表): a bar of diameter
    /// ReinDia (mm) needs at least TheLen (mm) of straight anchorage.
    /// </summary>
    public class BeamReinLen
    {
        public int ReinDia { get; set; }
        public int TheLen { get; set; }
    }
}
