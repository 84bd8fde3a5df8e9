// Stand-in for the host tool's shared types, which the host passes to and takes from the plug-in.
// The host itself is not rebuilt: these are only the members that the plug-in and its example use.

using System.Collections.Generic;

namespace MinoNex.Protocol.Test.Common
{
    /// <summary>
    /// The commands that the host can send. Each name, upper-cased, is the tag of its frame.
    /// </summary>
    public enum DownCmdType
    {
        CancelPreSet,
        At,
        Gps,
        Init,
        Para,
        Phone,
        Sms,
        Net
    }

    /// <summary>
    /// One parameter of a command.
    /// </summary>
    public class ParamInfo
    {
        public object ParamValue { get; set; }

        public override string ToString()
        {
            return ParamValue == null ? string.Empty : ParamValue.ToString();
        }
    }

    /// <summary>
    /// A command's parameters, in the order of its frame.
    /// </summary>
    public class ParamCollection : List<ParamInfo>
    {
    }

    /// <summary>
    /// The frame to send to the device.
    /// </summary>
    public class CCmdInfo
    {
        public bool IsEncoding { get; set; }

        public byte[] CmdData { get; set; }
    }

    /// <summary>
    /// What a device's reply says.
    /// </summary>
    public class RespInfo
    {
        public string Comment { get; set; }
    }
}
