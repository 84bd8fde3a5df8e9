/*
 * Shared command templates of the form *DSD,tag,args# with one to four arguments after the tag,
 * plus reply words compared during decoding.
 */
namespace MinoNex.Protocol.Test.MainParser.Common
{
    abstract class ParserConst
    {
        #region 成员
        public const string CMD_Format1 = "*DSD,{0},{1}#";
        public const string CMD_Format2 = "*DSD,{0},{1},{2}#";
        public const string CMD_Format3 = "*DSD,{0},{1},{2},{3}#";
        public const string CMD_Format4 = "*DSD,{0},{1},{2},{3},{4}#";

        public const string Return_Ok = "OK";
        public const string Return_Error = "ERROR";
        #endregion
    }
}
