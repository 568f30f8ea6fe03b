using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;

namespace MyClass
{
    /// <summary>
    /// One row of a reinforcement preference table: a row key (ReinData) and one text cell per
    /// beam width, BeamW_150 … BeamW_2500. A cell holds 平法 reinforcement text (grade written
    /// "d", e.g. "4d25 2/2"), "!!!!!" for no bars, or is empty.
    /// </summary>
    public class BeamStr : INotifyPropertyChanged
    {
        private const int WidthCount = 49;

        private int reinData;
        private readonly string[] cells = new string[WidthCount];

        public event PropertyChangedEventHandler PropertyChanged;

        public BeamStr()
        {
            for (int i = 0; i < WidthCount; i++)
            {
                cells[i] = "";
            }
        }

        public int ReinData
        {
            get { return reinData; }
            set { reinData = value; OnPropertyChanged(); }
        }

        public string BeamW_150 { get { return cells[0]; } set { SetCell(0, value); } }
        public string BeamW_180 { get { return cells[1]; } set { SetCell(1, value); } }
        public string BeamW_200 { get { return cells[2]; } set { SetCell(2, value); } }
        public string BeamW_250 { get { return cells[3]; } set { SetCell(3, value); } }
        public string BeamW_300 { get { return cells[4]; } set { SetCell(4, value); } }
        public string BeamW_350 { get { return cells[5]; } set { SetCell(5, value); } }
        public string BeamW_400 { get { return cells[6]; } set { SetCell(6, value); } }
        public string BeamW_450 { get { return cells[7]; } set { SetCell(7, value); } }
        public string BeamW_500 { get { return cells[8]; } set { SetCell(8, value); } }
        public string BeamW_550 { get { return cells[9]; } set { SetCell(9, value); } }
        public string BeamW_600 { get { return cells[10]; } set { SetCell(10, value); } }
        public string BeamW_650 { get { return cells[11]; } set { SetCell(11, value); } }
        public string BeamW_700 { get { return cells[12]; } set { SetCell(12, value); } }
        public string BeamW_750 { get { return cells[13]; } set { SetCell(13, value); } }
        public string BeamW_800 { get { return cells[14]; } set { SetCell(14, value); } }
        public string BeamW_850 { get { return cells[15]; } set { SetCell(15, value); } }
        public string BeamW_900 { get { return cells[16]; } set { SetCell(16, value); } }
        public string BeamW_950 { get { return cells[17]; } set { SetCell(17, value); } }
        public string BeamW_1000 { get { return cells[18]; } set { SetCell(18, value); } }
        public string BeamW_1050 { get { return cells[19]; } set { SetCell(19, value); } }
        public string BeamW_1100 { get { return cells[20]; } set { SetCell(20, value); } }
        public string BeamW_1150 { get { return cells[21]; } set { SetCell(21, value); } }
        public string BeamW_1200 { get { return cells[22]; } set { SetCell(22, value); } }
        public string BeamW_1250 { get { return cells[23]; } set { SetCell(23, value); } }
        public string BeamW_1300 { get { return cells[24]; } set { SetCell(24, value); } }
        public string BeamW_1350 { get { return cells[25]; } set { SetCell(25, value); } }
        public string BeamW_1400 { get { return cells[26]; } set { SetCell(26, value); } }
        public string BeamW_1450 { get { return cells[27]; } set { SetCell(27, value); } }
        public string BeamW_1500 { get { return cells[28]; } set { SetCell(28, value); } }
        public string BeamW_1550 { get { return cells[29]; } set { SetCell(29, value); } }
        public string BeamW_1600 { get { return cells[30]; } set { SetCell(30, value); } }
        public string BeamW_1650 { get { return cells[31]; } set { SetCell(31, value); } }
        public string BeamW_1700 { get { return cells[32]; } set { SetCell(32, value); } }
        public string BeamW_1750 { get { return cells[33]; } set { SetCell(33, value); } }
        public string BeamW_1800 { get { return cells[34]; } set { SetCell(34, value); } }
        public string BeamW_1850 { get { return cells[35]; } set { SetCell(35, value); } }
        public string BeamW_1900 { get { return cells[36]; } set { SetCell(36, value); } }
        public string BeamW_1950 { get { return cells[37]; } set { SetCell(37, value); } }
        public string BeamW_2000 { get { return cells[38]; } set { SetCell(38, value); } }
        public string BeamW_2050 { get { return cells[39]; } set { SetCell(39, value); } }
        public string BeamW_2100 { get { return cells[40]; } set { SetCell(40, value); } }
        public string BeamW_2150 { get { return cells[41]; } set { SetCell(41, value); } }
        public string BeamW_2200 { get { return cells[42]; } set { SetCell(42, value); } }
        public string BeamW_2250 { get { return cells[43]; } set { SetCell(43, value); } }
        public string BeamW_2300 { get { return cells[44]; } set { SetCell(44, value); } }
        public string BeamW_2350 { get { return cells[45]; } set { SetCell(45, value); } }
        public string BeamW_2400 { get { return cells[46]; } set { SetCell(46, value); } }
        public string BeamW_2450 { get { return cells[47]; } set { SetCell(47, value); } }
        public string BeamW_2500 { get { return cells[48]; } set { SetCell(48, value); } }

        private void SetCell(int index, string value, [CallerMemberName] string name = null)
        {
            cells[index] = value;
            OnPropertyChanged(name);
        }

        private void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Writes one table: a line with the row count, then a line per row: ReinData and the
        /// cells from width 150 up, comma-separated, up to the last cell that is not empty.
        /// </summary>
        public static void Write(StreamWriter sw, ICollection<BeamStr> rows)
        {
            sw.Write(rows.Count + "\r\n");
            foreach (BeamStr row in rows)
            {
                int last = WidthCount;
                while (last > 0 && string.IsNullOrEmpty(row.cells[last - 1]))
                {
                    last--;
                }
                string line = row.ReinData.ToString();
                for (int i = 0; i < last; i++)
                {
                    line += "," + row.cells[i];
                }
                sw.Write(line + "\r\n");
            }
        }

        /// <summary>
        /// Reads one table as Write wrote it, adding its rows to rows and stopping after its last
        /// row; cells not in the line stay empty.
        /// </summary>
        public static void Read(StreamReader sr, ICollection<BeamStr> rows)
        {
            int count = int.Parse(sr.ReadLine());
            for (int n = 0; n < count; n++)
            {
                string[] fields = sr.ReadLine().Split(',');
                BeamStr row = new BeamStr { ReinData = int.Parse(fields[0]) };
                for (int i = 1; i < fields.Length && i <= WidthCount; i++)
                {
                    row.cells[i - 1] = fields[i];
                }
                rows.Add(row);
            }
        }
    }
}
