using System.Collections.Generic;
using MyClass;

namespace ProjectPub_EB
{
    /// <summary>
    /// 梁构件: the spans one focus label (集中标注) covers, in chain order, with its seats and the
    /// parts of the label text. Points are the model's millimetres.
    /// </summary>
    public class CSimBeamComp_Rev
    {
        public CMyBeamText1 BeamText = null;                                                        //集中标注
        public List<int> BeamSpanIndexList = new List<int>();                                       //梁段序号
        /// <summary>
        /// One more than the spans: the start, the joints in order, the end.
        /// </summary>
        public List<CSimBeamSeat_Rev> BeamSeatList = new List<CSimBeamSeat_Rev>();
        public CMyPoint StPt = null;                                                                //起点
        public CMyPoint EndPt = null;                                                               //终点
        public bool IfDraw = false;

        public CSimBeamCompStr_Rev NumStr = new CSimBeamCompStr_Rev();                              //编号
        public CSimBeamCompStr_Rev StrrStr = new CSimBeamCompStr_Rev();                             //箍筋
        public CSimBeamCompStr_Rev LumVerStr = new CSimBeamCompStr_Rev();                           //腰筋
        public CSimBeamCompStr_Rev SecStr = new CSimBeamCompStr_Rev();                              //截面
        public CSimBeamCompStr_Rev TopVerStr = new CSimBeamCompStr_Rev();                           //上部通长筋
        public CSimBeamCompStr_Rev BotVerStr = new CSimBeamCompStr_Rev();                           //下部通长筋
        public CSimBeamCompStr_Rev LevStr = new CSimBeamCompStr_Rev();                              //标高
    }
}
