/*
 * Builds the GPS settings command from three parameters through CMD_Format3: parameters formatting
 * as a, b and c give *DSD,GPS,a,b,c#, returned as default-encoding bytes. DoDecoding returns null.
 */
using System.Text;
using MinoNex.Protocol.Test.Common;
using MinoNex.Protocol.Test.IParser;
using MinoNex.Protocol.Test.MainParser.Common;
using System.UtilityEx;

namespace MinoNex.Protocol.Test.MainParser.Down
{
    /// <summary>
    /// GPS相关的参数设置
    /// </summary>
    public class CGps : IEncoding, IDecoding
    {
        private const string cmd_Tag = "GPS";

        #region IParser 成员

        public CCmdInfo DoEncoding(ParamCollection param)
        {
            CCmdInfo cmdinfo = new CCmdInfo();
            string cmdsend = ParserConst.CMD_Format3;

            // param has to hold at least three entries, each formatted with ToString instead of
            // ParamValue.
            cmdsend = string.Format(cmdsend, cmd_Tag, param[0].ToString(), param[1].ToString(), param[2].ToString());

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
