/*
 * Static helpers that turn an XML node into a DataTable for the parser maps and pick one
 * comma-separated field out of a reply string.
 */
using System;
using System.Data;
using System.IO;
using System.UtilityEx;
using System.Xml;
using MinoNex.Protocol.Test.Common;

namespace MinoNex.Protocol.Test.MainParser.Common
{
    public class ParseHelper
    {
        /// <summary>
        /// Loads the node's outer XML into a DataSet and returns the first table it infers, whose
        /// columns ParserSpooler then reads by name.
        /// </summary>
        internal static DataTable GetDataTable(XmlDocument doc, string path)
        {
            StringReader strr = new StringReader(doc.SelectSingleNode(path).OuterXml);

            DataSet ds = new DataSet();

            ds.ReadXml(strr);

            return ds.Tables[0];
        }

        /// <summary>
        /// Index is zero-based and too few fields give an empty string, e.g. "a,b,c" with index 3
        /// returns empty.
        /// </summary>
        internal static string GetStringByIndex(string str, int index)
        {
            string[] strs = str.Split(',');

            if (strs != null && (strs.Length >= index + 1))
            {
                return strs[index];
            }

            return string.Empty;
        }

        internal static string GetStringFromByteArray(byte[] data)
        {
            string temp = string.Empty;
            if (data != null && data.Length > 0)
            {
              
            }
            return temp;
        }
       
    }
}
