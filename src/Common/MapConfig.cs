/*
 * Holds the XML mapping file path that Processor.SetMapFile sets and ParserSpooler reads before
 * loading its maps.
 */
using MinoNex.Protocol.Test.Common;

namespace MinoNex.Protocol.Test.MainParser.Common
{
    class MapConfig
    {
        #region 成员
        /// <summary>
        /// 映射文件路径设置
        /// </summary>
        internal static string ConfigFilePath = string.Empty;
        #endregion
    }
}
