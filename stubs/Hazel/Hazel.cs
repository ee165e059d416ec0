// Stand-in for the networking library (Hazel): the engine scripts only name its message reader and
// writer and implement its logger; nothing here sends or reads a message.
namespace Hazel
{
    public class MessageReader
    {
    }

    public class MessageWriter
    {
    }

    public interface ILogger
    {
    }
}
