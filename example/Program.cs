/*
 * Command-line front end that stands in for the device so a user can try the parser by hand. It
 * loads ParserMap.xml from the program's own directory into a Processor. When the arguments are
 * exactly "decode" and a reply, it prints that reply's comment. Otherwise the first argument names
 * the command and the remaining arguments become its parameters, in order, and it prints the
 * resulting frame. A ParserException prints its message and gives exit code 1.
 */
using System;
using System.IO;
using System.Text;
using MinoNex.Protocol.Test.Common;
using MinoNex.Protocol.Test.MainParser;
using MinoNex.Protocol.Test.MainParser.Common;

namespace MinoNex.Protocol.Test.Example
{
    /// <summary>
    /// Does the host tool's part: loads the map file, then encodes a command or decodes a reply
    /// that the user types in place of the device.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: <command> [param ...] | decode <reply>");
                return 1;
            }

            Processor processor = new Processor();
            processor.SetMapFile(Path.Combine(AppContext.BaseDirectory, "ParserMap.xml"));

            try
            {
                // Only exactly two arguments select decoding; any other count treats the first
                // argument as a command name.
                if (args[0] == "decode" && args.Length == 2)
                {
                    RespInfo resp = processor.GetDecoder(args[1]);
                    Console.WriteLine(resp == null ? "the reply gives nothing" : resp.Comment);
                }
                else
                {
                    ParamCollection param = new ParamCollection();
                    for (int i = 1; i < args.Length; i++)
                    {
                        param.Add(new ParamInfo { ParamValue = args[i] });
                    }

                    // The parse ignores case, so "gps" and "GPS" both give DownCmdType.Gps.
                    CCmdInfo cmd = processor.GetEncoder(Enum.Parse<DownCmdType>(args[0], true), param);
                    // The encoder can return null, which the tests show for CancelPreSet, so the
                    // null is printed as text instead of being read.
                    Console.WriteLine(cmd == null ? "no frame" : Encoding.Default.GetString(cmd.CmdData));
                }
            }
            catch (ParserException ex)
            {
                Console.WriteLine(ex.Message);
                return 1;
            }

            return 0;
        }
    }
}
