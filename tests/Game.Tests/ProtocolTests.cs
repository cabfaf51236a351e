using Google.Protobuf;
using Xunit;

public class ProtocolTests
{
    static T RoundTrip<T>(T message) where T : IMessage<T>, new()
    {
        var parsed = new MessageParser<T>(() => new T()).ParseFrom(message.ToByteArray());
        Assert.Equal(message, parsed);
        // ToString formats through the descriptor, so it fails if a descriptor doesn't match its class.
        Assert.Equal(message.ToString(), parsed.ToString());
        return parsed;
    }

    static ChiOne Chi(int index, int parent, params int[] pais)
    {
        var chi = new ChiOne { Index = index, Parentindex = parent };
        chi.Pais.Add(pais);
        return chi;
    }

    [Fact]
    public void MessagesOfAllThreeFilesEncodeDecodeAndPrint()
    {
        var room = new RoomBO { Roomid = "123456", Leftpai = 19, Roomnum = 2, Actplayer = 7, Creater = 7, Arrowplayer = 8, Lastpai = 103 };
        room.Rules.Add(new[] { 1, 1, 8, 2, 0 });
        var chose = new TipChiPengHuResponse { Result = new Result { Code = 1 }, Chipai = 1, Hupai = 1, Playid = 7 };
        chose.Chipailist.Add(Chi(0, -1, 1, 2, 3));
        chose.Chipailist.Add(Chi(1, 0, 101, 102, 103));
        var pais = new PlayPaiBO { Playerid = 7 };
        pais.Hadpais.Add(new[] { 4, 4, 105 });
        pais.Pailist.Add(new BalancePaiOne { Index = 3, HuNum = 1, Pais = { 6, 6, 6 } });
        var reOnline = new ReOnlineResponse { Result = new Result { Code = 1, Msg = "ok" }, Room = room, Chose = chose };
        reOnline.Pais.Add(pais);
        reOnline.Players.Add(new PlayerInfo { Playerid = 7, Seat = 1, Nickname = "seven", Gender = 1, Offon = 2, Allpoint = -3, Head = "h", Ip = "127.0.0.1" });

        var parsed = RoundTrip(reOnline);
        Assert.Equal(101, parsed.Chose.Chipailist[1].Pais[0]);
        Assert.Contains("\"nickname\": \"seven\"", parsed.ToString());

        var deal = new DealPaiResponse { Result = new Result { Code = 1 }, Playerid = 8, Cmdtype = 2, Pai = 3, FanHuPlayer = 9 };
        deal.Chipais.Add(Chi(0, 0, 1, 2, 3));
        deal.Chipais.Add(Chi(0, 0, 3, 3, 103));
        Assert.Contains("\"fanHuPlayer\": \"9\"", RoundTrip(deal).ToString());

        var offline = new PlayerOffLineResponse { Result = new Result { Code = 1 } };
        offline.Players.Add(new PlayerOffLineStruct { Playerid = 8, Offon = 2 });
        Assert.Contains("\"Playerid\": \"8\"", RoundTrip(offline).ToString());
    }
}
