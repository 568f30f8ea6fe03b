namespace ProjectPub_EB
{
    /// <summary>
    /// A layer combination of the plane module: the prefix, body and suffix that make up a plan's
    /// name and its sub-discipline (子规程).
    /// </summary>
    public class SeedRegulationInfo
    {
        public string SeedRegulation_F { get; set; }
        public string SeedRegulation { get; set; }
        public string SeedRegulation_B { get; set; }
    }
}
