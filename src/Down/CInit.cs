/*
 * Encodes the reset command, tag INIT plus two parameters through CMD_Format2: parameters
 * formatting as x and y give *DSD,INIT,x,y# as default-encoding bytes. DoDecoding returns null.
 */
using System.Text;
using MinoNex.Protocol.Test.Common;
using MinoNex.Protocol.Test.IParser;
using MinoNex.Protocol.Test.MainParser.Common;

namespace MinoNex.Protocol.Test.MainParser.Down
{
    /// <summary>
    /// 设定复位
    /// </summary>
    public class CInit :IEncoding,IDecoding 
    {
        private const string cmd_Tag = "INIT";

        #region IParser 成员

        public CCmdInfo DoEncoding(MinoNex.Protocol.Test.Common.ParamCollection param)
        {
            CCmdInfo cmdinfo = new CCmdInfo();

            // Reads param[0] and param[1], so the collection has to hold two entries.
            string cmdsend = string.Format(ParserConst.CMD_Format2, cmd_Tag, param[0].ToString(), param[1].ToString());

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
