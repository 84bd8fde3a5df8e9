// Stand-in for the host tool's parser contract, which the host hands to the plug-in that it loads.
// The host itself is not rebuilt: these are only the members that the plug-in calls or implements.

using MinoNex.Protocol.Test.Common;

namespace MinoNex.Protocol.Test.IParser
{
    /// <summary>
    /// The plug-in's entry point, called by the host.
    /// </summary>
    public interface IProcessor
    {
        CCmdInfo GetEncoder(DownCmdType cmdType, ParamCollection param);

        void SetMapFile(string filePath);

        RespInfo GetDecoder(string str);
    }

    /// <summary>
    /// Builds the frame of one command.
    /// </summary>
    public interface IEncoding
    {
        CCmdInfo DoEncoding(ParamCollection param);
    }

    /// <summary>
    /// Reads the device's reply to one command.
    /// </summary>
    public interface IDecoding
    {
        RespInfo DoDecoding(string str);
    }
}
