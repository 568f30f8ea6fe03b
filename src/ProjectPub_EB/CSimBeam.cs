using MyClass;

namespace ProjectPub_EB
{
    /// <summary>
    /// 计算梁: one beam of a calculation floor as the calculation gives it (a line of
    /// ID&lt;ModelId&gt;.beam). Steel areas are given at nine sections along the beam: 0 at the
    /// start, 4 at the middle, 8 at the end.
    /// </summary>
    public class CSimBeam
    {
        public double Stx = 0;//起点X(mm)
        public double Sty = 0;//起点Y(mm)
        public double Endx = 0;//终点X(mm)
        public double Endy = 0;//终点Y(mm)
        /// <summary>
        /// 0 when the start is a support; otherwise the beam goes on through a splice there, so
        /// section 1 belongs to the middle of the span. EndSplice likewise for section 7.
        /// </summary>
        public int StSplice = 0;
        public int EndSplice = 0;
        public double[] TAst = new double[9];//上部纵筋面积(cm²)
        public double[] BAst = new double[9];//下部纵筋面积(cm²)
        public double ToAsv = 0;//加密区箍筋面积，间距100(mm²)
        public double ToAsvm = 0;//非加密区箍筋面积，间距100(mm²)
        public double ToAstt = 0;//抗扭纵筋总面积(mm²)
        public double ToAst1 = 0;//抗扭箍筋单肢面积(mm²)

        /// <summary>
        /// 端点: the start point for true, the end point for false (mm).
        /// </summary>
        public CMyPoint GetPt(bool ifSt)
        {
            if (ifSt) return new CMyPoint(Stx, Sty, 0);
            return new CMyPoint(Endx, Endy, 0);
        }
    }
}
