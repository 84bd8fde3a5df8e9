/*
 * Encodes the SMS command from three parameters through CMD_Format3 as default-encoding bytes.
 * DoDecoding returns null, so replies dispatched to this class decode to null.
 */
using System.Text;
using MinoNex.Protocol.Test.Common;
using MinoNex.Protocol.Test.IParser;
using MinoNex.Protocol.Test.MainParser.Common;
using System.UtilityEx;

namespace MinoNex.Protocol.Test.MainParser.Down
{
    public class CSms : IEncoding, IDecoding
    {
        private const string cmd_Tag = "SMS";

        #region IParser 成员

        public CCmdInfo DoEncoding(MinoNex.Protocol.Test.Common.ParamCollection param)
        {
            CCmdInfo cmdinfo = new CCmdInfo();
            string cmdsend = ParserConst.CMD_Format3;

            // Slot {0} gets the SMS tag, so the output reads *DSD,SMS,p0,p1,p2# for parameters p0
            // to p2.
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
