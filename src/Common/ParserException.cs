using System;

namespace MinoNex.Protocol.Test.MainParser.Common
{
    /// <summary>
    /// 解析异常类
    /// </summary>
    public class ParserException : Exception
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="msg"></param>
        public ParserException(string msg)
            : base(msg)
        {
        }
    }
}
