/*
 * Xunit tests that feed Processor commands and replies the way the host does. Xunit builds a new
 * instance for each test, and the constructor loads the map file from the output directory.
 * Encoding tests check the exact frame text for each command type. Decoding tests check the
 * comment text, the null results and the exceptions for sample replies.
 */
using System;
using System.IO;
using System.Text;
using MinoNex.Protocol.Test.Common;
using MinoNex.Protocol.Test.MainParser;
using MinoNex.Protocol.Test.MainParser.Common;
using Xunit;

namespace MinoNex.Protocol.Test.MainParser.Tests
{
    /// <summary>
    /// Runs every job through Processor as the host does. The map path is static, so all tests
    /// stay in this one class, which xunit runs one test at a time.
    /// </summary>
    public class ProcessorTests
    {
        private readonly Processor processor = new Processor();

        public ProcessorTests()
        {
            // This runs before every test. A test that clears the map path, which is static,
            // therefore cannot leave later tests without a map.
            processor.SetMapFile(Path.Combine(AppContext.BaseDirectory, "ParserMap.xml"));
        }

        #region 下发报文

        /// <summary>
        /// Each case expects "*DSD," plus the upper-cased command name plus each value in order,
        /// comma-separated, ending in "#". For example, Gps with 1, 2 and 3 gives
        /// "*DSD,GPS,1,2,3#".
        /// </summary>
        [Theory]
        [InlineData(DownCmdType.At, "*DSD,AT,AT+CSQ#", "AT+CSQ")]
        [InlineData(DownCmdType.Gps, "*DSD,GPS,1,2,3#", "1", "2", "3")]
        [InlineData(DownCmdType.Init, "*DSD,INIT,1,0#", "1", "0")]
        [InlineData(DownCmdType.Para, "*DSD,PARA,a,b,c,d#", "a", "b", "c", "d")]
        [InlineData(DownCmdType.Phone, "*DSD,PHONE,1,13800000000,0#", "1", "13800000000", "0")]
        [InlineData(DownCmdType.Sms, "*DSD,SMS,1,13800000000,hi#", "1", "13800000000", "hi")]
        [InlineData(DownCmdType.Net, "*DSD,NET,127.0.0.1,9000,1#", "127.0.0.1", "9000", "1")]
        public void GetEncoder_BuildsTheCommandsFrame(DownCmdType cmdType, string frame, params string[] values)
        {
            ParamCollection param = new ParamCollection();
            foreach (string value in values)
            {
                param.Add(new ParamInfo { ParamValue = value });
            }

            CCmdInfo cmd = processor.GetEncoder(cmdType, param);

            Assert.True(cmd.IsEncoding);
            // The frame bytes are turned back into text with the same encoding, so the test can
            // compare them to a string.
            Assert.Equal(frame, Encoding.Default.GetString(cmd.CmdData));
        }

        [Fact]
        public void GetEncoder_CancelPreSetGivesNoFrame()
        {
            Assert.Null(processor.GetEncoder(DownCmdType.CancelPreSet, new ParamCollection()));
        }

        [Fact]
        public void GetEncoder_WithoutMapFileThrows()
        {
            // Setting an empty path leaves no usable map, so the next encode throws
            // ParserException.
            processor.SetMapFile("");

            Assert.Throws<ParserException>(() => processor.GetEncoder(DownCmdType.Gps, new ParamCollection()));
        }

        #endregion

        #region 上行应答

        [Fact]
        public void GetDecoder_ParaQueryGivesItsFourValues()
        {
            // Four 16-byte values give 64 bytes, or 128 hex characters, after "OK,".
            string hex = Hex("agency") + Hex("user") + Hex("similar") + Hex("box");

            RespInfo resp = processor.GetDecoder("*DSD,1,2,PARA,D,OK," + hex + "#");

            string nl = Environment.NewLine;
            // Each value is followed by a newline, and its NUL padding does not appear in the
            // comment.
            Assert.Equal("agency" + nl + "user" + nl + "similar" + nl + "box" + nl, resp.Comment);
        }

        [Fact]
        public void GetDecoder_ParaErrorGivesErrorText()
        {
            // This error reply has no trailing "#" and still decodes.
            Assert.Equal("执行出错", processor.GetDecoder("*DSD,1,2,PARA,D,ERROR").Comment);
        }

        [Fact]
        public void GetDecoder_ParaOkOfAnotherTypeGivesNoComment()
        {
            // A PARA reply of type S still returns a RespInfo, only with a null comment.
            Assert.Null(processor.GetDecoder("*DSD,1,2,PARA,S,OK#").Comment);
        }

        [Fact]
        public void GetDecoder_OtherRepliesGiveNothing()
        {
            // A GPS reply and a reply cut short after "OK" both return no RespInfo at all.
            Assert.Null(processor.GetDecoder("*DSD,1,2,GPS,OK#"));
            Assert.Null(processor.GetDecoder("*DSD,OK"));
        }

        [Fact]
        public void GetDecoder_EmptyOrUnknownReplyThrows()
        {
            Assert.Throws<ParserException>(() => processor.GetDecoder(""));
            // An unknown tag such as FOO throws, unlike a known tag that has nothing to report.
            Assert.Throws<ParserException>(() => processor.GetDecoder("*DSD,1,2,FOO,OK#"));
        }

        /// <summary>
        /// One value as the device sends it: 16 bytes padded with NULs, in hex.
        /// </summary>
        private static string Hex(string value)
        {
            // "box" gets 13 NULs to make 16 characters, which is 16 bytes and 32 upper-case hex
            // digits for ASCII text.
            return Convert.ToHexString(Encoding.Default.GetBytes(value.PadRight(16, '\0')));
        }

        #endregion
    }
}
