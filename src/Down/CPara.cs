/*
 * Encodes the working-parameter command with four values and decodes its reply. DoDecoding splits
 * the reply on commas: field 4 is a type letter, field 5 the status, and for type D field 6
 * carries four text blocks that become separate lines of RespInfo.Comment.
 */
using System;
using System.Text;
using MinoNex.Protocol.Test.Common;
using MinoNex.Protocol.Test.IParser;
using MinoNex.Protocol.Test.MainParser.Common;
using System.UtilityEx;

namespace MinoNex.Protocol.Test.MainParser.Down
{
    /// <summary>
    /// 工作参数相关设置
    /// </summary>
    public class CPara : IEncoding, IDecoding
    {
        private const string cmd_Tag = "PARA";

        #region IParser 成员

        public CCmdInfo DoEncoding(ParamCollection param)
        {
            CCmdInfo cmdinfo = new CCmdInfo();
            string cmdsend = ParserConst.CMD_Format4;

            // Tag plus four parameters, e.g. a, b, c and d give *DSD,PARA,a,b,c,d#.
            cmdsend = string.Format(cmdsend, cmd_Tag, param[0].ToString(), param[1].ToString(), param[2].ToString(),param[3].ToString());

            cmdinfo.CmdData = System.Text.Encoding.Default.GetBytes(cmdsend);
            cmdinfo.IsEncoding = true;

            return cmdinfo;
        }

        public RespInfo DoDecoding(string str)
        {
            RespInfo res = new RespInfo();
            string comment = string.Empty;
            string ctype = ParseHelper.GetStringByIndex(str, 4);
            string reason = ParseHelper.GetStringByIndex(str, 5);
            // An ERROR status wins over the type, and any other status with a type other than D
            // leaves Comment unset.
            if (reason == ParserConst.Return_Error)
            {
                res.Comment = "执行出错";
            }
            else
            {
                if (ctype == "D")
                {
                    string strRes = ParseHelper.GetStringByIndex(str, 6);
                    // Field 6 needs at least 128 characters, cut into four 32-character blocks;
                    // shorter text makes Substring throw.
                    string agency = strRes.Substring(0, 32);
                    string user = strRes.Substring(32,32);
                    string similar = strRes.Substring(64, 32);
                    string container = strRes.Substring(96, 32);

                    // Each block goes through ByteHelper.HexToBin and is read in the default
                    // encoding, and trailing NULs are trimmed so zero padding doesn't show.
                    comment = System.Text.Encoding.Default.GetString(ByteHelper.HexToBin(agency)).TrimEnd('\0') + System.Environment.NewLine;
                    comment += System.Text.Encoding.Default.GetString(ByteHelper.HexToBin(user)).TrimEnd('\0') + System.Environment.NewLine;
                    comment += System.Text.Encoding.Default.GetString(ByteHelper.HexToBin(similar)).TrimEnd('\0') + System.Environment.NewLine;
                    comment += System.Text.Encoding.Default.GetString(ByteHelper.HexToBin(container)).TrimEnd('\0') + System.Environment.NewLine;
                    res.Comment = comment;
                }
            }
           
            return res;
        }
        #endregion
    }
}
