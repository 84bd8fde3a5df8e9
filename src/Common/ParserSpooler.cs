/*
 * Maps message keys to parser type names read from the XML file named in MapConfig. The Up section
 * is keyed by its Flag column as written, the Down section by its Name column upper-cased, so down
 * lookups by command type or tag ignore case. Both maps are static and built by the constructor.
 * Each lookup reloads its map if it is still null, and an unknown key raises ParserException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using MinoNex.Protocol.Test.Common;

namespace MinoNex.Protocol.Test.MainParser.Common
{
    /// <summary>
    /// 通过xml文件获得当前的消息处理类的类型
    /// </summary>
    internal class ParserSpooler
    {
        #region 成员

        /// <summary>
        /// 上行解析类Map
        /// </summary>
        private static Dictionary<string, string> upParserMap = null;

        private static Dictionary<string, string> downParserMap = null;

        private static ParserSpooler spoolerInstance = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// Loads both maps at once and throws ParserException when no config path is set, so
        /// Processor.SetMapFile has to be called first.
        /// </summary>
        private ParserSpooler()
        {
            LoadUpParserMap();
            LoadDownParserMap();
        }

        /// <summary>
        /// spoolerInstance is never assigned here, so each call builds a new instance, and that
        /// reloads both maps from the file.
        /// </summary>
        public static ParserSpooler GetInstance()
        {
            if (spoolerInstance == null)
            {
                return new ParserSpooler();
            }
            return spoolerInstance;
        }
        #endregion

        public string GetUpTypeName(string flag)
        {
            if (upParserMap == null)
            {
                LoadUpParserMap();
            }

            if (upParserMap.ContainsKey(flag))
            {
                return upParserMap[flag];
            }
            else
            {
                throw new ParserException("找不到对应的解析类flag为" + flag);
            }
        }

        public string GetDownTypeName(DownCmdType type )
        {
            if (downParserMap == null)
            {
                LoadDownParserMap();
            }

            // The enum name is upper-cased to match the keys that LoadDownParserMap stores.
            string no = type.ToString().ToUpper();
            if (downParserMap.ContainsKey(no))
            {
                return downParserMap[no];
            }
            else
            {
                throw new ParserException("生成下发报文时，找不到对应的解析类no为" + no);
            }
        }



        /// <summary>
        /// Same down-map lookup keyed by a raw tag; Processor.GetDecoder passes the fourth field of
        /// a reply.
        /// </summary>
        public string GetDownTypeName(string typeTag)
        {
            if (downParserMap == null)
            {
                LoadDownParserMap();
            }

            string no = typeTag.ToUpper();
            if (downParserMap.ContainsKey(no))
            {
                return downParserMap[no];
            }
            else
            {
                throw new ParserException("生成报文时，找不到对应的解析类no为" + no);
            }
        }

        /// <summary>
        /// 加载下行消息map
        /// </summary>
        private void LoadDownParserMap()
        {
            if (String.IsNullOrEmpty(MapConfig.ConfigFilePath))
            {
                throw new ParserException("没有设置配置文件");
            }

            // Assigned before the file is read, so if loading throws, the map stays empty but
            // non-null and later lookups don't retry.
            downParserMap = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            doc.Load(MapConfig.ConfigFilePath);

            // Each child of Protocol/Down becomes a row read through its Name and Type columns.
            DataTable tb = ParseHelper.GetDataTable(doc, "Protocol/Down");

            if (tb != null && tb.Rows.Count > 0)
            {
                foreach (DataRow row in tb.Rows)
                {
                    // Dictionary.Add throws on a duplicate Name, including names that differ only
                    // in case.
                    downParserMap.Add(row["Name"].ToString().ToUpper(), row["Type"].ToString());
                }
            }
        }

        /// <summary>
        /// 加载上行消息Map
        /// </summary>
        private void LoadUpParserMap()
        {
            if (String.IsNullOrEmpty(MapConfig.ConfigFilePath))
            {
                throw new ParserException("没有设置配置文件");
            }

            upParserMap = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            doc.Load(MapConfig.ConfigFilePath);

            DataTable tb = ParseHelper.GetDataTable(doc, "Protocol/Up");

            if (tb != null && tb.Rows.Count > 0)
            {
                foreach (DataRow row in tb.Rows)
                {
                    // Flags keep their original case, so up lookups are case-sensitive, unlike the
                    // down map.
                    upParserMap.Add(row["Flag"].ToString(), row["Type"].ToString());
                }
            } 
        }

    }
}
