namespace ProjectPub_EB
{
    /// <summary>
    /// A calculation model linked to the Revit model (关联设置): its id, the program that made it
    /// ("PKPM" or "YJK") and the path of its model file.
    /// </summary>
    public class CSimModelRelateInfo
    {
        public int ModelId { get; set; }
        public string ModelType { get; set; }
        public string ModelPath { get; set; }
        /// <summary>Marked in the model picker (BEAM001002sub002_Wpf).</summary>
        public bool IfChoice { get; set; }
    }
}
