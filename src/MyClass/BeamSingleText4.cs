using System;

namespace MyClass
{
    /// <summary>
    /// Reads one cell of 平法 longitudinal reinforcement text, with the steel grade written "d":
    /// groups "nd D" (n bars of diameter D) joined by "+", layers joined by "/", optionally
    /// followed by a space and the bars per row top down, e.g. "2d25", "2d25+2d22", "4d25/2d22",
    /// "6d25 4/2". "!!!!!" stands for no bars.
    /// </summary>
    public class BeamSingleText4
    {
        /// <summary>Bar diameters (mm) that exist.</summary>
        private static readonly int[] Diameters = { 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40, 50 };

        public string theText { get; set; }

        /// <summary>1 when theText was read as bars, 0 when not.</summary>
        public int ifOk { get; private set; }

        /// <summary>Cross-section area of the bars, mm² (0 when theText could not be read).</summary>
        public double Area { get; private set; }

        /// <summary>Reads theText into ifOk and Area.</summary>
        public void AnalyText()
        {
            ifOk = 0;
            Area = 0;
            string text = theText == null ? "" : theText.Trim();
            if (text == "!!!!!")
            {
                ifOk = 1;
                return;
            }

            string[] parts = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Length > 2)
            {
                return;
            }
            int bars = 0;
            double area = 0;
            foreach (string group in parts[0].Split('/', '+'))
            {
                string[] nd = group.Split('d');
                int n, dia;
                if (nd.Length != 2 || !int.TryParse(nd[0], out n) || n < 1 || !int.TryParse(nd[1], out dia)
                    || Array.IndexOf(Diameters, dia) < 0)
                {
                    return;
                }
                bars += n;
                area += n * Math.PI * dia * dia / 4;
            }
            if (parts.Length == 2)
            {
                // The rows must hold exactly the bars named before them.
                int inRows = 0;
                foreach (string row in parts[1].Split('/'))
                {
                    int n;
                    if (!int.TryParse(row, out n) || n < 1)
                    {
                        return;
                    }
                    inRows += n;
                }
                if (inRows != bars)
                {
                    return;
                }
            }
            ifOk = 1;
            Area = area;
        }
    }
}
