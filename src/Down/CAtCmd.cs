/*
 * Encodes an AT passthrough command by wrapping the first parameter's value in *DSD,AT,...# and
 * returning the bytes in the system default encoding; DoDecoding returns null.
 */
using System.Text;
using MinoNex.Protocol.Test.Common;
using MinoNex.Protocol.Test.IParser;
using System.UtilityEx;

namespace MinoNex.Protocol.Test.MainParser.Down
{
    public class CAtCmd : IEncoding, IDecoding
    {

        #region IParser 成员

        public CCmdInfo DoEncoding(MinoNex.Protocol.Test.Common.ParamCollection param)
        {
            CCmdInfo cmdinfo = new CCmdInfo();
            cmdinfo.IsEncoding = true;

            string cmdsend = "*DSD,AT,{0}#";
            // Formats ParamValue, where the other encoders format the parameter object itself.
            cmdsend = string.Format(cmdsend, param[0].ParamValue.ToString());

            cmdinfo.CmdData = System.Text.Encoding.Default.GetBytes(cmdsend);
            
            return cmdinfo;
        }

        public RespInfo DoDecoding(string str)
        {
            return null;
        }
        #endregion
    }
}
