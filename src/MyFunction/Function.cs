using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProjectPub_EB;
using RevitAPI_Pub;

namespace MyFunction
{
    public static class Function
    {
        /// <summary>
        /// The add-in's own folder (where BeamDe_EB.dll is): the family files
        /// (Familys_Rev\梁配筋模块), Support, BeamSet and CaltextSet.dat live under it.
        /// </summary>
        public static string GetBIMIPath(ExternalCommandData commandData)
        {
            return Path.GetDirectoryName(typeof(Function).Assembly.Location);
        }

        /// <summary>Makes the folder when it is missing; false when it can't be made.</summary>
        public static bool CreatFile(string folder)
        {
            try
            {
                Directory.CreateDirectory(folder);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the calculation-text settings: three whole numbers (stirrup position, strength
        /// type, calculation type) separated by spaces or lines. A missing file or value keeps
        /// the caller's value.
        /// </summary>
        public static void GetCalTextData(string path, ref int stiPosition, ref int strenType, ref int calType)
        {
            if (!File.Exists(path))
            {
                return;
            }
            string[] values = File.ReadAllText(path).Split(new[] { ' ', '\t', '\r', '\n', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            int value;
            if (values.Length > 0 && int.TryParse(values[0], out value))
            {
                stiPosition = value;
            }
            if (values.Length > 1 && int.TryParse(values[1], out value))
            {
                strenType = value;
            }
            if (values.Length > 2 && int.TryParse(values[2], out value))
            {
                calType = value;
            }
        }

        /// <summary>
        /// 梁单元: reads a beam element of the model (a structural-framing instance along a curve)
        /// for the span model, in mm; num is its number in its floor's list (0 when read on its
        /// own).
        /// </summary>
        public static CSimBeamEle_Rev GetBeamEle(Element ele, int num)
        {
            CSimBeamEle_Rev beamEle = new CSimBeamEle_Rev();
            Curve curve = (ele.Location as LocationCurve).Curve;
            XYZ pt1 = curve.GetEndPoint(0);
            XYZ pt2 = curve.GetEndPoint(1);
            XYZ ptMid = curve.Evaluate(0.5, true);
            beamEle.BeamEleElement = ele;
            beamEle.UniqueId = ele.UniqueId;
            beamEle.Num = num;
            beamEle.Stx = pt1.X * 304.8;
            beamEle.Sty = pt1.Y * 304.8;
            beamEle.Stz = pt1.Z * 304.8;
            beamEle.Endx = pt2.X * 304.8;
            beamEle.Endy = pt2.Y * 304.8;
            beamEle.Endz = pt2.Z * 304.8;
            beamEle.Midx = ptMid.X * 304.8;
            beamEle.Midy = ptMid.Y * 304.8;
            beamEle.IsCyclic = curve.IsCyclic;
            beamEle.LevelId = ele.get_Parameter(BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM).AsElementId();
            beamEle.LevOff = ele.get_Parameter(BuiltInParameter.INSTANCE_FREE_HOST_OFFSET_PARAM).AsDouble() * 304.8;
            FamilySymbol symbol = (ele as FamilyInstance).Symbol;
            beamEle.B = CSimProject_Rev.GetSize(symbol, "b");
            beamEle.H = CSimProject_Rev.GetSize(symbol, "h");
            beamEle.TypeName = symbol.Name;
            beamEle.StConnect = ele.GetParameters("起点连接_BIMI").First().AsString();
            beamEle.EndConnect = ele.GetParameters("终点连接_BIMI").First().AsString();
            beamEle.TypeAttr = ele.GetParameters("梁段类型_BIMI").First().AsString();
            beamEle.IfPj = ele.GetParameters("配筋关闭_BIMI").First().AsInteger();
            beamEle.PjView = ele.GetParameters("配筋视图_BIMI").First().AsString();
            string[] releData = (ele.GetParameters("关联数据_BIMI").First().AsString() ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            beamEle.UniqueId5 = releData.Length > 4 ? releData[4] : null;
            return beamEle;
        }

        /// <summary>Screen rectangle of the host's main window.</summary>
        public static Rectangle GetWindowRectangle(ExternalCommandData commandData)
        {
            return commandData.Application.MainWindowExtents;
        }

        /// <summary>
        /// The family type symbolName of the family familyName: taken from the document when it
        /// is loaded already, otherwise loaded from folder\familyName.rfa. Loading and activating
        /// change the document, so the caller holds a transaction. Null when the family can't be
        /// found or loaded.
        /// </summary>
        public static FamilySymbol LoadFamilySym(Document doc, string folder, string familyName, string symbolName)
        {
            FamilySymbol symbol = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .FirstOrDefault(s => s.FamilyName == familyName && s.Name == symbolName);
            if (symbol == null)
            {
                Family family;
                if (doc.LoadFamily(folder + "\\" + familyName + ".rfa", out family))
                {
                    symbol = family.GetFamilySymbolIds().Select(id => doc.GetElement(id) as FamilySymbol)
                        .FirstOrDefault(s => s != null && s.Name == symbolName);
                }
            }
            if (symbol != null && !symbol.IsActive)
            {
                symbol.Activate();
            }
            return symbol;
        }

        /// <summary>
        /// The text of a floor file (mifFloor.dat): "N e1 … eN", the floor count and each floor's
        /// elevation in mm, its lines joined by spaces. Empty when there is no file (the caller
        /// then lists no floors).
        /// </summary>
        public static string LoadingfloorInfo_Rev(string path)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            return string.Join(" ", File.ReadAllLines(path));
        }

        /// <summary>The fields of a label line, split on spaces and ';'.</summary>
        public static List<string> StringSplit(string str)
        {
            return str.Split(new[] { ' ', ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// Bar diameter of a reinforcement text: the number after the first mark, e.g. 25 for
        /// "2d25" or "2d25+2d22" with mark "d"; 0 when there is none.
        /// </summary>
        public static int StringToDia(string str, string mark)
        {
            int index = str.IndexOf(mark, StringComparison.Ordinal);
            if (index < 0)
            {
                return 0;
            }
            string digits = new string(str.Substring(index + mark.Length).TakeWhile(c => c >= '0' && c <= '9').ToArray());
            return digits.Length > 0 ? Convert.ToInt32(digits) : 0;
        }
    }
}
