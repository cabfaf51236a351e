/*
 * Declares one command class per socket code. Each class passes its fixed short code and the
 * matching response parser to BaseCommand. CommandManager builds its lookup table from instances
 * of these classes, keyed by code, so no two classes may share a code. The BuildRequestMessage
 * methods only create the outgoing protobuf message from their arguments; they do not send it.
 * Some builders read the current room id from RoomManager instead of taking it as an argument.
 */
using Core.Src.Manager;
using Google.Protobuf;

// The game socket's commands: each code with the type of the server's message and, for the
// requests the client sends, the message built from what its callers pass.

public class CreateGame203Command : BaseCommand
{
    /// <summary>
    /// Each class's code matches the number in its class name. This is the value CommandManager
    /// looks up when a frame arrives.
    /// </summary>
    public const short code = 203;

    /// <summary>
    /// CreateRoomResponse.Parser is the parser handed to BaseCommand for frames that carry code
    /// 203.
    /// </summary>
    public CreateGame203Command() : base(code, CreateRoomResponse.Parser) { }

    /// <summary>
    /// rules is appended to the repeated Rules field in array order, so {1, 2} gives Rules [1, 2].
    /// </summary>
    public CreateRoomRequest BuildRequestMessage(long playerId, int[] rules, int type)
    {
        var request = new CreateRoomRequest { Playerid = playerId, Type = type };
        request.Rules.Add(rules);
        return request;
    }
}

public class JoinRoom204Command : BaseCommand
{
    public const short code = 204;

    public JoinRoom204Command() : base(code, JoinRoomResponse.Parser) { }

    public JoinRoomRequest BuildRequestMessage(long playerId, string roomId)
    {
        return new JoinRoomRequest { Playerid = playerId, Roomid = roomId };
    }
}

public class LeaveRoom205Command : BaseCommand
{
    public const short code = 205;

    public LeaveRoom205Command() : base(code, LeaveRoomResponse.Parser) { }

    public LeaveRoomRequest BuildRequestMessage(long playerId, string roomId, bool isAgree)
    {
        // The bool is turned into an int: true becomes 1 and false becomes 0.
        return new LeaveRoomRequest { Playerid = playerId, Roomid = roomId, Agree = isAgree ? 1 : 0 };
    }
}

public class PlayerOffLine206Command : BaseCommand
{
    public const short code = 206;

    public PlayerOffLine206Command() : base(code, PlayerOffLineResponse.Parser) { }
}

public class PingPong207Command : BaseCommand
{
    public const short code = 207;

    /// <summary>
    /// Passes no parser to BaseCommand.
    /// </summary>
    public PingPong207Command() : base(code, null) { }

    /// <summary>
    /// Callers still get a BuildRequestMessage for 207, returning null instead of a message.
    /// </summary>
    public IMessage BuildRequestMessage()
    {
        // The ping carries no body.
        return null;
    }
}

public class PingPongServe208Command : BaseCommand
{
    public const short code = 208;

    /// <summary>
    /// Code 208 passes no parser either.
    /// </summary>
    public PingPongServe208Command() : base(code, null) { }
}

public class ReadyGame301Command : BaseCommand
{
    public const short code = 301;

    public ReadyGame301Command() : base(code, ReadyGameResponse.Parser) { }

    public ReadyGameRequest BuildRequestMessage(long playerId, string roomId)
    {
        return new ReadyGameRequest { Playerid = playerId, Roomid = roomId };
    }
}

public class FaPai302Command : BaseCommand
{
    public const short code = 302;

    public FaPai302Command() : base(code, FaPaiResponse.Parser) { }
}

public class ChuPai304Command : BaseCommand
{
    public const short code = 304;

    public ChuPai304Command() : base(code, ChuPaiResponse.Parser) { }

    public ChuPaiRequest BuildRequestMessage(long playerId, int pai)
    {
        // The room id comes from RoomManager.Instance.RoomID at the moment the request is built.
        // It is not a parameter, unlike JoinRoom and ReadyGame, which take roomId from the caller.
        return new ChuPaiRequest { Playerid = playerId, Roomid = RoomManager.Instance.RoomID, Pai = pai };
    }
}

public class FanPai305Command : BaseCommand
{
    public const short code = 305;

    public FanPai305Command() : base(code, FanPaiResponse.Parser) { }

    public FanPaiRequest BuildRequestMessage(long playerId)
    {
        // Also takes the room id from RoomManager, so it must be set before a 305 request is
        // built.
        return new FanPaiRequest { Playerid = playerId, Roomid = RoomManager.Instance.RoomID };
    }
}

public class DealPai306Command : BaseCommand
{
    public const short code = 306;

    public DealPai306Command() : base(code, DealPaiResponse.Parser) { }

    public DealPaiRequest BuildRequestMessage(long playerId, int cmdType, int[] choseList)
    {
        // Cmdtype and the room id are set on creation; the chosen values are then appended to
        // Chipais in array order.
        var request = new DealPaiRequest { Playerid = playerId, Roomid = RoomManager.Instance.RoomID, Cmdtype = cmdType };
        request.Chipais.Add(choseList);
        return request;
    }
}

public class BalanceOne307Command : BaseCommand
{
    public const short code = 307;

    public BalanceOne307Command() : base(code, BalanceOneResponse.Parser) { }
}

public class BalanceAll308Command : BaseCommand
{
    public const short code = 308;

    public BalanceAll308Command() : base(code, BalanceAllResponse.Parser) { }
}

public class WhoChuPai309Command : BaseCommand
{
    public const short code = 309;

    public WhoChuPai309Command() : base(code, WhoChuPaiResponse.Parser) { }
}

public class TipChiPengHu310Command : BaseCommand
{
    public const short code = 310;

    public TipChiPengHu310Command() : base(code, TipChiPengHuResponse.Parser) { }
}

public class WhoFanPai311Command : BaseCommand
{
    public const short code = 311;

    public WhoFanPai311Command() : base(code, WhoFanPaiResponse.Parser) { }
}

public class TipClose312Command : BaseCommand
{
    public const short code = 312;

    public TipClose312Command() : base(code, TipCloseResponse.Parser) { }
}

public class ReOnline313Command : BaseCommand
{
    public const short code = 313;

    public ReOnline313Command() : base(code, ReOnlineResponse.Parser) { }
}

public class RoomTalk314Command : BaseCommand
{
    public const short code = 314;

    public RoomTalk314Command() : base(code, TalkResponse.Parser) { }

    public TalkRequest BuildRequestMessage(long playerId, string roomId, string content)
    {
        // The player id goes into the field named Playid.
        return new TalkRequest { Playid = playerId, Roomid = roomId, Content = content };
    }
}
