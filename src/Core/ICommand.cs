using Google.Protobuf;

namespace Core.Src.Manager
{
    public interface ICommand
    {
        /// <summary>Sends the message as one frame with the command's code.</summary>
        void Request(IMessage message);
    }

    /// <summary>A command of the game socket: its code and the type of the server's message.</summary>
    public abstract class BaseCommand : ICommand
    {
        public readonly short Code;
        private readonly MessageParser parser;

        protected BaseCommand(short code, MessageParser parser)
        {
            Code = code;
            this.parser = parser;
        }

        public void Request(IMessage message)
        {
            SocketManager.instance.Send(Code, message == null ? new byte[0] : message.ToByteArray());
        }

        /// <summary>The server's message, or null for a code that carries none.</summary>
        public IMessage Parse(byte[] body)
        {
            return parser == null ? null : parser.ParseFrom(body);
        }
    }
}
