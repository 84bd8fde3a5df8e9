/*
 * Encodes the phone command, tag PHONE and three parameters through CMD_Format3, and returns
 * default-encoding bytes with IsEncoding set. DoDecoding returns null.
 */
using System.Text;
using MinoNex.Protocol.Test.Common;
using MinoNex.Protocol.Test.IParser;
using MinoNex.Protocol.Test.MainParser.Common;
using System.UtilityEx;

namespace MinoNex.Protocol.Test.MainParser.Down
{
    /// <summary>
    /// 电话接口
    /// </summary>
    public class CPhone : IEncoding, IDecoding
    {
        private const string cmd_Tag = "PHONE";

        #region IParser 成员

        public CCmdInfo DoEncoding(MinoNex.Protocol.Test.Common.ParamCollection param)
        {
            CCmdInfo cmdinfo = new CCmdInfo();
            string cmdsend = ParserConst.CMD_Format3;

            // Reads three entries, e.g. parameters formatting as 1, 2 and 3 give
            // *DSD,PHONE,1,2,3#; the spaces inside the call don't reach the output.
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
