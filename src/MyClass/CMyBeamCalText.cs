using System;
using MyMath;
using ProjectPub_EB;

namespace MyClass
{
    /// <summary>
    /// 梁计算书文字: the calculation results of one beam as four lines of text, in the form the
    /// calculation drawings use: "G" stirrups, top steel "start-middle-end", bottom steel
    /// likewise, and "VT" torsion steel. Areas are in cm²; points in mm.
    /// </summary>
    public class CMyBeamCalText
    {
        public CMyPoint stPt;//起点
        public CMyPoint endPt;//终点
        public double strAng = 0;//文字角度(度)，取(-90,90]以便正读
        public double topReinSt = 0;//上部纵筋：起点
        public double topReinMid = 0;//上部纵筋：跨中
        public double topReinEnd = 0;//上部纵筋：终点
        public double botReinSt = 0;//下部纵筋：起点
        public double botReinMid = 0;//下部纵筋：跨中
        public double botReinEnd = 0;//下部纵筋：终点
        public double Stirr = 0;//加密区箍筋
        public double Stirrm = 0;//非加密区箍筋
        public double ReinN = 0;//抗扭纵筋
        public double ReinG = 0;//抗扭箍筋单肢
        public string StiStr = "";//第一行：箍筋
        public string TopStr = "";//第二行：上部纵筋
        public string BotStr = "";//第三行：下部纵筋
        public string NStr = "";//第四行：抗扭

        /// <summary>
        /// Takes one calculation beam. The sections count as BeamFunc.CalTextShow counts them when
        /// it merges floors: top steel at sections 0, 4 and 8; bottom steel by the rules of the
        /// program that made the model.
        /// </summary>
        public CMyBeamCalText(CSimModelRelateInfo model, CSimBeam beam)
        {
            stPt = beam.GetPt(true);
            endPt = beam.GetPt(false);
            // The direction (0 up to 360) folded into (-90, 90], so the text reads from the left
            // or from below.
            strAng = MathCal.GetAng(new CMyLine(stPt, endPt));
            if (strAng > 270.1) strAng -= 360;
            else if (strAng > 90.1) strAng -= 180;

            topReinSt = beam.TAst[0];
            topReinMid = beam.TAst[4];
            topReinEnd = beam.TAst[8];
            if (model.ModelType == "PKPM")
            {
                // Sections 2-6 are the middle; 1 and 7 go to their end unless the beam is spliced
                // there, then to the middle.
                botReinMid = MaxOf(beam.BAst, 2, 6);
                botReinSt = beam.StSplice == 0 ? Math.Max(beam.BAst[0], beam.BAst[1]) : beam.BAst[0];
                if (beam.StSplice != 0) botReinMid = Math.Max(botReinMid, beam.BAst[1]);
                botReinEnd = beam.EndSplice == 0 ? Math.Max(beam.BAst[7], beam.BAst[8]) : beam.BAst[8];
                if (beam.EndSplice != 0) botReinMid = Math.Max(botReinMid, beam.BAst[7]);
            }
            else if (model.ModelType == "YJK")
            {
                botReinMid = MaxOf(beam.BAst, 1, 7);
                botReinSt = beam.BAst[0];
                botReinEnd = beam.BAst[8];
            }
            Stirr = beam.ToAsv / 100;
            Stirrm = beam.ToAsvm / 100;
            ReinN = beam.ToAstt / 100;
            ReinG = beam.ToAst1 / 100;
        }

        static double MaxOf(double[] values, int from, int to)
        {
            double max = values[from];
            for (int k = from + 1; k <= to; k++) max = Math.Max(max, values[k]);
            return max;
        }

        /// <summary>
        /// 文字位置: the middle of the beam, where the text is placed.
        /// </summary>
        public CMyPoint GetMidPt()
        {
            return new CMyPoint((stPt.x + endPt.x) / 2, (stPt.y + endPt.y) / 2, 0);
        }

        /// <summary>
        /// Writes the four lines. StiPosition 0 gives the stirrups of both zones ("G加密区-非加密区"),
        /// any other value the end zone only. Longitudinal steel is rounded up to whole cm²,
        /// stirrups and torsion steel up to 0.1 cm²; the torsion line stays empty for a beam
        /// without torsion. StrenType and the model type do not change the text.
        /// </summary>
        public void GetStr(int StiPosition, int StrenType, string ModelType)
        {
            StiStr = "G" + Up(Stirr, 10);
            if (StiPosition == 0) StiStr += "-" + Up(Stirrm, 10);
            TopStr = Up(topReinSt, 1) + "-" + Up(topReinMid, 1) + "-" + Up(topReinEnd, 1);
            BotStr = Up(botReinSt, 1) + "-" + Up(botReinMid, 1) + "-" + Up(botReinEnd, 1);
            NStr = ReinN > 0 || ReinG > 0 ? "VT" + Up(ReinN, 10) + "-" + Up(ReinG, 10) : "";
        }

        /// <summary>A value rounded up to 1/steps, written without trailing zeros beyond that.</summary>
        static string Up(double value, int steps)
        {
            return (Math.Ceiling(Math.Round(value * steps, 6)) / steps).ToString(steps == 1 ? "0" : "0.0");
        }
    }
}
