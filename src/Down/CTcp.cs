/*
 * Encodes the NET connection command through CMD_Format3 and returns its bytes in the default
 * encoding with IsEncoding set. DoDecoding returns null, so the OK or ERROR reply isn't parsed
 * here.
 */
using System.Text;
using MinoNex.Protocol.Test.Common;
using MinoNex.Protocol.Test.IParser;
using MinoNex.Protocol.Test.MainParser.Common;
using System.UtilityEx;

namespace MinoNex.Protocol.Test.MainParser.Down
{
    /// <summary>
    /// 与认证中心通信
    /// </summary>
    public class CTcp : IEncoding, IDecoding
    {
        //*DSD,NET,<IP地址>,<端口 > ,<通 信 模 式 >#
        //模块应答语句为：
        //*DSD,OK
        //*DSD,ERROR

        private const string cmd_Tag = "NET";

        #region IParser 成员

        public CCmdInfo DoEncoding(MinoNex.Protocol.Test.Common.ParamCollection param)
        {
            CCmdInfo cmdinfo = new CCmdInfo();
            string cmdsend = ParserConst.CMD_Format3;

            // param[0] to param[2] follow the order in the template comment above, e.g. an
            // address, 9000 and a mode value.
            cmdsend = string.Format(cmdsend, cmd_Tag,  param[0].ToString(), param[1].ToString(), param[2].ToString() );

            cmdinfo.CmdData = System.Text.Encoding.Default.GetBytes(cmdsend);
            cmdinfo.IsEncoding = true;

            return cmdinfo;
        }

        public RespInfo DoDecoding(string str)
        {
            return null;
        }
        #endregion
    }
}
