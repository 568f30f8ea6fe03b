/*
 * Holds one part of a focus label's text and the line it sits on; CSimBeamComp_Rev keeps one for
 * each part.
 */
namespace ProjectPub_EB
{
    /// <summary>
    /// 集中标注的一段文字（编号、箍筋、腰筋、截面、上部筋、下部筋、标高）与它所在的行。
    /// </summary>
    public class CSimBeamCompStr_Rev
    {
        public string theText = null;                                                               //文字，没有时为 null
        public int strLines = 0;                                                                    //所在行（0 = 第一行）
    }
}
