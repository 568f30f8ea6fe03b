namespace MyClass
{
    /// <summary>A text with a number kept beside it (a view name and its level, a new name).</summary>
    public class CMyExtendStr
    {
        public string Str { get; set; }
        public double dou_num0 { get; set; }
    }
}
