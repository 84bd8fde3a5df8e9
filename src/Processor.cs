/*
 * Turns command types into outgoing bytes and device replies into RespInfo. SetMapFile has to run
 * before either call, since both resolve a parser class name through ParserSpooler and create it
 * by reflection. Encoders are chosen by DownCmdType name and decoders by the fourth comma field of
 * the reply.
 */
using System;
using MinoNex.Protocol.Test.IParser;
using MinoNex.Protocol.Test.Common;
using MinoNex.Protocol.Test.MainParser.Common;
using System.UtilityEx;

namespace MinoNex.Protocol.Test.MainParser
{
    /// <summary>
    /// 转换处理类
    /// </summary>
    public class Processor : IProcessor
    {
        #region IProcessor 成员

        public CCmdInfo GetEncoder(DownCmdType cmdType, ParamCollection param)
        {
            // CancelPreSet produces no command and skips the map lookup.
            if (cmdType == DownCmdType.CancelPreSet)
            {
                return null;
            }
            else
            {
                string typeString = ParserSpooler.GetInstance().GetDownTypeName(cmdType);

                // Type.GetType needs an assembly-qualified name unless the type is in this
                // assembly or mscorlib; an unresolved name returns null, and CreateInstance then
                // throws.
                IEncoding parser = (IEncoding)Activator.CreateInstance(Type.GetType(typeString));

                if (parser != null)
                {
                    return parser.DoEncoding(param);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 设置映射文件路径
        /// </summary>
        /// <param name="filePath"></param>
        public void SetMapFile(string filePath)
        {
            MapConfig.ConfigFilePath = filePath;
        }

        public RespInfo GetDecoder(string str)
        {
            RespInfo resp = null;

            if (str == string.Empty)
            {
                throw new ParserException("cmd not null");
            }
            
            string key = GetCmdTagByString(str);
            // Replies with fewer than four fields give no key, and null comes back without a
            // lookup.
            if (key != string.Empty)
            {
                string typeString = ParserSpooler.GetInstance().GetDownTypeName(key);

                IDecoding parser = (IDecoding)Activator.CreateInstance(Type.GetType(typeString));
                if (parser != null)
                {
                    resp = parser.DoDecoding(str);
                }
            }
            return resp;
        }

        /// <summary>
        /// Returns the zero-based field 3, e.g. "a,b,c,PARA,x" gives PARA.
        /// </summary>
        private string GetCmdTagByString(string str)
        {
            string[] strs = str.Split(',');
            if (strs != null && strs.Length >= 4)
            {
                return strs[3];
            }
            else
            {
               return string.Empty;
            }
        }

        #endregion
    }
}
