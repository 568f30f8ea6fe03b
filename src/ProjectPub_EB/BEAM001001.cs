using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace ProjectPub_EB
{
    /// <summary>
    /// The general parameters of a reinforcement scheme (梁配筋综合参数), edited by BEAM001001_Wpf
    /// and its option pages through bindings.
    /// </summary>
    public class BEAM001001 : ProjectData, INotifyPropertyChanged
    {
        private bool boo_num43;
        private bool boo_num46;
        private int int_num2, int_num3, int_num4, int_num5, int_num6, int_num7, int_num8, int_num9, int_num10, int_num11, int_num12;
        private string str_num5, str_num6, str_num7, str_num8, str_num9, str_num10, str_num12;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Once set, checkBox30 and textBox50 of the scheme window stay locked.</summary>
        public bool boo_Num43 { get { return boo_num43; } set { Set(ref boo_num43, value); } }
        /// <summary>Once set, radioButton44-46 and checkBox31 of the scheme window stay locked.</summary>
        public bool boo_Num46 { get { return boo_num46; } set { Set(ref boo_num46, value); } }

        // The parameters the scheme window's default button resets.
        public int int_Num2 { get { return int_num2; } set { Set(ref int_num2, value); } }
        public int int_Num3 { get { return int_num3; } set { Set(ref int_num3, value); } }
        public int int_Num4 { get { return int_num4; } set { Set(ref int_num4, value); } }
        public int int_Num5 { get { return int_num5; } set { Set(ref int_num5, value); } }
        public int int_Num6 { get { return int_num6; } set { Set(ref int_num6, value); } }
        public int int_Num7 { get { return int_num7; } set { Set(ref int_num7, value); } }
        public int int_Num8 { get { return int_num8; } set { Set(ref int_num8, value); } }
        public int int_Num9 { get { return int_num9; } set { Set(ref int_num9, value); } }
        public int int_Num10 { get { return int_num10; } set { Set(ref int_num10, value); } }
        public int int_Num11 { get { return int_num11; } set { Set(ref int_num11, value); } }
        public int int_Num12 { get { return int_num12; } set { Set(ref int_num12, value); } }

        // The chosen bar diameters (list_Num0, 1, 3, 4) and spacings (list_Num2, 5), each also
        // kept comma-joined for display (str_Num5 … str_Num10), as BEAM001001sub002_Wpf and
        // BEAM001001sub003_Wpf write them.
        public List<int> list_Num0 { get; } = new List<int>();
        public List<int> list_Num1 { get; } = new List<int>();
        public List<int> list_Num2 { get; } = new List<int>();
        public List<int> list_Num3 { get; } = new List<int>();
        public List<int> list_Num4 { get; } = new List<int>();
        public List<int> list_Num5 { get; } = new List<int>();
        public string str_Num5 { get { return str_num5; } set { Set(ref str_num5, value); } }
        public string str_Num6 { get { return str_num6; } set { Set(ref str_num6, value); } }
        public string str_Num7 { get { return str_num7; } set { Set(ref str_num7, value); } }
        public string str_Num8 { get { return str_num8; } set { Set(ref str_num8, value); } }
        public string str_Num9 { get { return str_num9; } set { Set(ref str_num9, value); } }
        public string str_Num10 { get { return str_num10; } set { Set(ref str_num10, value); } }

        /// <summary>The mark that makes an in-situ label one for the opposite side (异向原位标注).</summary>
        public string str_Num12 { get { return str_num12; } set { Set(ref str_num12, value); } }

        private static PropertyInfo[] Settings
        {
            get { return typeof(BEAM001001).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly); }
        }

        /// <summary>
        /// Writes the parameters into sw (the last .beamset section) or, with no stream, into their
        /// own file at path: a line with their number, then "name=value" each, lists comma-joined.
        /// </summary>
        public void SaveData(string path, StreamWriter sw)
        {
            StreamWriter writer = sw ?? new StreamWriter(path, false, Encoding.Default);
            writer.Write(Settings.Length + "\r\n");
            foreach (PropertyInfo setting in Settings)
            {
                object value = setting.GetValue(this);
                List<int> list = value as List<int>;
                string text = list != null ? string.Join(",", list) : Convert.ToString(value, CultureInfo.InvariantCulture);
                writer.Write(setting.Name + "=" + text + "\r\n");
            }
            if (sw == null)
            {
                writer.Close();
            }
        }

        /// <summary>Reads the parameters of the scheme in use, or the add-in's defaults.</summary>
        public void LoadData()
        {
            LoadData(null, null);
        }

        /// <summary>
        /// Reads the parameters from sr as SaveData wrote them, or with no stream from the file at
        /// path, or with neither from the scheme in use (the one 当前使用的配筋方案.dat names in the
        /// add-in folder, its last section) or, when there is none, the add-in's defaults
        /// (Support\梁配筋综合参数.set).
        /// </summary>
        public void LoadData(string path, StreamReader sr)
        {
            StreamReader reader = sr;
            if (reader == null && path == null)
            {
                reader = SchemeInUse();
            }
            if (reader == null)
            {
                reader = new StreamReader(path ?? MyFunction.Function.GetBIMIPath(null) + "\\Support\\梁配筋综合参数.set", Encoding.Default);
            }
            int count = int.Parse(reader.ReadLine());
            for (int n = 0; n < count; n++)
            {
                string line = reader.ReadLine();
                int cut = line.IndexOf('=');
                PropertyInfo setting = Settings.FirstOrDefault(p => p.Name == line.Substring(0, cut));
                string text = line.Substring(cut + 1);
                if (setting.PropertyType == typeof(List<int>))
                {
                    List<int> list = (List<int>)setting.GetValue(this);
                    list.Clear();
                    list.AddRange(text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse));
                }
                else
                {
                    setting.SetValue(this, Convert.ChangeType(text, setting.PropertyType, CultureInfo.InvariantCulture));
                }
            }
            if (sr == null)
            {
                reader.Close();
            }
        }

        /// <summary>The scheme in use, read up to its general parameters; null when there is none.</summary>
        private static StreamReader SchemeInUse()
        {
            string bimiPath = MyFunction.Function.GetBIMIPath(null);
            if (!File.Exists(bimiPath + "\\当前使用的配筋方案.dat"))
            {
                return null;
            }
            string name = File.ReadAllLines(bimiPath + "\\当前使用的配筋方案.dat", Encoding.Default).FirstOrDefault();
            string schemeFile = bimiPath + "\\BeamSet\\" + name + ".beamset";
            if (name == null || !File.Exists(schemeFile))
            {
                return null;
            }
            StreamReader sr = new StreamReader(schemeFile, Encoding.Default);
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                if (line == "梁配筋综合参数")
                {
                    return sr;
                }
            }
            sr.Close();
            return null;
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
