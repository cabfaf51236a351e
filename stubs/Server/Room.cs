// Stand-in for the game's server: a room and its rounds. Three seats; stand-in players ready, play
// the first card of their hand, flip, and pass. A round deals 80 cards (1-10 and 101-110, four of
// each), 20 a player and the dealer's extra card (the room's creator deals first); players play
// and flip in turn, a hand's copies of the card meld as wei, ti or pao, peng and chi are offered to
// people who hold the cards for them, the round ends on a hu or an empty wall, and the match after
// the room's round count (rules[2]).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Google.Protobuf;

namespace GameServer
{
    public class Room
    {
        public static readonly Dictionary<string, Room> All = new Dictionary<string, Room>();
        const int Guo = 1, Chi = 2, Peng = 3, Hu = 4, Wei = 5, Ti = 6, Pao = 7, HuNum = 10;
        static readonly Random random = new Random();

        public readonly string Id;
        public readonly long TalkId;
        public readonly List<int> Rules;
        public readonly User[] Seats = new User[3];
        readonly User creator;
        readonly int[] points = new int[3], hus = new int[3], wins = new int[3];
        readonly bool[] ready = new bool[3];
        readonly List<int>[] hands = { new List<int>(), new List<int>(), new List<int>() };
        readonly List<int>[] discards = { new List<int>(), new List<int>(), new List<int>() };
        readonly List<BalancePaiOne>[] melds = { new List<BalancePaiOne>(), new List<BalancePaiOne>(), new List<BalancePaiOne>() };
        readonly Dictionary<int, int> votes = new Dictionary<int, int>();
        readonly Dictionary<int, TipChiPengHuResponse> offers = new Dictionary<int, TipChiPengHuResponse>();
        List<int> wall = new List<int>();
        int round, dealer, turn, tableCard, tableOwner = -1, vote = -1;
        bool playing, tableFlipped, waitingFlip, huOnNextCard;
        public bool Over;

        public Room(User owner, List<int> rules)
        {
            do Id = random.Next(100000, 1000000).ToString(); while (All.ContainsKey(Id));
            TalkId = random.Next(1, int.MaxValue);
            Rules = rules;
            while (Rules.Count < 5) Rules.Add(1);
            creator = owner;
            All[Id] = this;
            Seat(owner);
        }

        public static Result Ok() { return new Result { Code = 1, Msg = "" }; }

        int SeatOf(User user) { return Array.IndexOf(Seats, user); }
        int RoundCount { get { return Math.Max(1, Rules[2]); } }

        void Seat(User user)
        {
            if (SeatOf(user) >= 0) return;
            int seat = Array.IndexOf(Seats, null);
            Seats[seat] = user;
            user.Room = this;
        }

        public IEnumerable<PlayerInfo> Players(bool withReady)
        {
            for (int i = 0; i < 3; i++)
            {
                var u = Seats[i];
                if (u == null) continue;
                yield return new PlayerInfo
                {
                    Playerid = u.Id, Seat = i, Nickname = u.Name, Head = u.Head, Gender = u.Gender, Ip = "127.0.0.1",
                    Isblank = i == dealer ? 1 : 0, Ready = withReady || ready[i] ? 1 : 0,
                    Offon = u.Bot || u.Session != null ? 1 : 2, Allpoint = points[i], Nowhu = hus[i],
                };
            }
        }

        void ToAll(short code, IMessage message)
        {
            foreach (var u in Seats) if (u != null && u.Session != null) u.Session.Send(code, message);
        }

        void To(int seat, short code, IMessage message)
        {
            var u = Seats[seat];
            if (u != null && u.Session != null) u.Session.Send(code, message);
        }

        /// <summary>Runs a stand-in player's step a moment later, under the server's lock.</summary>
        static void Later(Action step)
        {
            new Timer(_ => { lock (Program.Gate) step(); }, null, 400, Timeout.Infinite);
        }

        JoinRoomResponse JoinResponse()
        {
            var resp = new JoinRoomResponse { Result = Ok(), Roomid = Id, Creater = creator.Id, Talkroomid = TalkId };
            resp.Rules.Add(Rules);
            resp.RoomPlayers.Add(Players(false));
            return resp;
        }

        /// <summary>The joiner and everyone seated get the seats; a player who comes back to a
        /// running round gets its state too.</summary>
        public void Join(User user)
        {
            bool back = SeatOf(user) >= 0;
            Seat(user);
            ToAll(204, JoinResponse());
            if (back && playing) To(SeatOf(user), 313, ReOnline(SeatOf(user)));
            OnlineChanged();
            if (Program.Bots) FillWithBots();
            else StartIfFull();
        }

        public void FillWithBots()
        {
            if (Over || playing || round > 0) return;
            int n = 1;
            while (Seats.Contains(null))
            {
                Seat(Program.Bot(n++));
                ToAll(204, JoinResponse());
            }
            StartIfFull();
        }

        public void OnlineChanged()
        {
            var resp = new PlayerOffLineResponse { Result = Ok() };
            foreach (var p in Players(false)) resp.Players.Add(new PlayerOffLineStruct { Playerid = p.Playerid, Offon = p.Offon });
            ToAll(206, resp);
        }

        void StartIfFull()
        {
            if (round == 0 && !playing && Seats.All(s => s != null)) StartRound();
        }

        void StartRound()
        {
            round++;
            playing = true;
            votes.Clear();
            Array.Clear(ready, 0, 3);
            wall = Enumerable.Range(1, 10).Concat(Enumerable.Range(101, 10)).SelectMany(c => Enumerable.Repeat(c, 4)).OrderBy(_ => random.Next()).ToList();
            for (int i = 0; i < 3; i++)
            {
                hands[i] = Take(20);
                discards[i].Clear();
                melds[i].Clear();
            }
            int last = Take(1)[0];
            var start = new ReadyGameResponse { Result = Ok(), Roomnum = round };
            start.Plays.Add(Players(true));
            ToAll(301, start);
            for (int i = 0; i < 3; i++)
            {
                var deal = new FaPaiResponse { Result = Ok(), Laspai = last };
                deal.Pais.Add(hands[i]);
                To(i, 302, deal);
            }
            hands[dealer].Add(last);
            tableOwner = -1;
            Turn(dealer);
        }

        List<int> Take(int n)
        {
            var taken = wall.Take(n).ToList();
            wall.RemoveRange(0, taken.Count);
            return taken;
        }

        void Turn(int seat)
        {
            turn = seat;
            waitingFlip = false;
            ToAll(309, new WhoChuPaiResponse { Result = Ok(), ChuPlayer = Seats[seat].Id });
            if (Seats[seat].Bot) Later(() => { if (playing && turn == seat && tableOwner < 0 && !waitingFlip) Play(seat, hands[seat][0]); });
        }

        public void Handle(User user, short code, byte[] body)
        {
            int seat = SeatOf(user);
            switch (code)
            {
                case 207:
                    user.Session.Send(207, null);
                    break;
                case 314:
                    var talk = TalkRequest.Parser.ParseFrom(body);
                    ToAll(314, new TalkResponse { Result = Ok(), Roomid = Id, Playid = user.Id, Content = talk.Content, Type = talk.Type });
                    break;
                case 205:
                    Leave(seat, LeaveRoomRequest.Parser.ParseFrom(body).Agree == 1);
                    break;
                case 301:
                    if (playing || Over) break;
                    ready[seat] = true;
                    for (int i = 0; i < 3; i++) if (Seats[i].Bot) ready[i] = true;
                    if (ready.All(r => r)) StartRound();
                    break;
                case 304:
                    var play = ChuPaiRequest.Parser.ParseFrom(body);
                    if (playing && seat == turn && tableOwner < 0 && !waitingFlip && hands[seat].Contains(play.Pai)) Play(seat, play.Pai);
                    break;
                case 305:
                    if (playing && waitingFlip && seat == turn) Flip(seat);
                    break;
                case 306:
                    var deal = DealPaiRequest.Parser.ParseFrom(body);
                    if (offers.ContainsKey(seat)) Claim(seat, deal.Cmdtype, deal.Chipais.ToList());
                    break;
            }
        }

        void Play(int seat, int card)
        {
            hands[seat].Remove(card);
            ToAll(304, new ChuPaiResponse { Result = Ok(), Playerid = Seats[seat].Id, Pai = card });
            OnTable(seat, card, false);
        }

        void Flip(int seat)
        {
            waitingFlip = false;
            if (wall.Count == 0) { EndRound(-1); return; }
            int card = Take(1)[0];
            ToAll(305, new FanPaiResponse { Result = Ok(), Playerid = Seats[seat].Id, Pai = card, Leftpai = wall.Count });
            OnTable(seat, card, true);
        }

        /// <summary>Melds the card on the table where a hand must take it (the flipper's two or three
        /// copies make a wei or a ti, another player's three a pao); else offers peng and chi of it to
        /// the people who hold the cards.</summary>
        void OnTable(int owner, int card, bool flipped)
        {
            tableCard = card;
            tableOwner = owner;
            tableFlipped = flipped;
            offers.Clear();
            for (int i = 0; i < 3; i++)
            {
                int held = hands[i].Count(c => c == card);
                int meld = i != owner ? (held == 3 ? Pao : 0) : !flipped ? 0 : held == 2 ? Wei : held == 3 ? Ti : 0;
                if (Seats[i].Bot || meld == 0) continue;
                Meld(i, meld, card, new List<IEnumerable<int>> { Enumerable.Repeat(card, held + 1) });
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                if (Seats[i].Bot || (i == owner && !flipped)) continue;
                var offer = new TipChiPengHuResponse { Result = Ok(), Playid = Seats[owner].Id };
                if (hands[i].Count(c => c == card) == 2) offer.Pengpai = card;
                offer.Chipailist.Add(ChiSets(hands[i], card));
                if (offer.Chipailist.Count > 0) offer.Chipai = card;
                if (offer.Pengpai > 0 || offer.Chipai > 0) offers[i] = offer;
            }
            if (huOnNextCard) AddHu();
            foreach (var o in offers) To(o.Key, 310, o.Value);
            if (offers.Count == 0) Later(NobodyTakes);
        }

        /// <summary>The chi sets a hand can make with the card; where the hand holds the card too, it
        /// must also chi that copy, and those sets are offered one level below.</summary>
        static List<ChiOne> ChiSets(List<int> hand, int card)
        {
            var list = new List<ChiOne>();
            foreach (var set in Sets(hand, card, false))
            {
                var top = new ChiOne { Index = list.Count + 1 };
                top.Pais.Add(set);
                list.Add(top);
                var rest = hand.ToList();
                foreach (int c in set.Where(c => c != card)) rest.Remove(c);
                if (!rest.Contains(card)) continue;
                foreach (var second in Sets(rest, card, true))
                {
                    var child = new ChiOne { Index = list.Count + 1, Parentindex = top.Index };
                    child.Pais.Add(second);
                    list.Add(child);
                }
            }
            return list;
        }

        /// <summary>Three in a row of the card's size, holding the card, whose other cards (and the
        /// card itself, when it comes from the hand) the hand holds.</summary>
        static IEnumerable<int[]> Sets(List<int> hand, int card, bool cardFromHand)
        {
            for (int start = card - 2; start <= card; start++)
            {
                var set = new[] { start, start + 1, start + 2 };
                if (set.Any(c => c % 100 < 1 || c % 100 > 10 || c / 100 != card / 100)) continue;
                var needed = set.ToList();
                if (!cardFromHand) needed.Remove(card);
                if (needed.All(c => hand.Count(h => h == c) >= needed.Count(n => n == c))) yield return set;
            }
        }

        /// <summary>The typed command: a hu offer on the card on the table to everyone who may claim
        /// it, or on the next card put on the table while no one can.</summary>
        public void OfferHu()
        {
            if (!playing) return;
            huOnNextCard = true;
            if (tableOwner < 0) return;
            foreach (int seat in AddHu()) To(seat, 310, offers[seat]);
        }

        List<int> AddHu()
        {
            var offered = new List<int>();
            for (int i = 0; i < 3; i++)
            {
                if (Seats[i].Bot || (i == tableOwner && !tableFlipped)) continue;
                TipChiPengHuResponse offer;
                if (!offers.TryGetValue(i, out offer)) offers[i] = offer = new TipChiPengHuResponse { Result = Ok(), Playid = Seats[tableOwner].Id };
                offer.Hupai = tableCard;
                offered.Add(i);
            }
            if (offered.Count > 0) huOnNextCard = false;
            return offered;
        }

        /// <summary>The typed command: the next card flipped from the wall is this one, taken from the
        /// wall or else from a stand-in player's hand, which gets the wall's last card for it (so
        /// the cards steered before stay on top).</summary>
        public void FlipNext(int card)
        {
            if (wall.Count == 0) return;
            if (wall.Remove(card)) { wall.Insert(0, card); return; }
            for (int i = 0; i < 3; i++)
            {
                if (!Seats[i].Bot || !hands[i].Remove(card)) continue;
                hands[i].Add(wall[wall.Count - 1]);
                wall.RemoveAt(wall.Count - 1);
                wall.Insert(0, card);
                return;
            }
        }

        void Claim(int seat, int type, List<int> choice)
        {
            var offer = offers[seat];
            offers.Remove(seat);
            bool valid = type == Hu && offer.Hupai > 0 || type == Peng && offer.Pengpai > 0 || type == Chi && offer.Chipai > 0;
            if (!valid)
            {
                if (offers.Count == 0) NobodyTakes();
                return;
            }
            foreach (var other in offers.Keys.ToList()) To(other, 312, new TipCloseResponse { Result = Ok() });
            offers.Clear();
            int card = tableCard;
            if (type == Hu)
            {
                tableOwner = -1;
                hus[seat] += HuNum;
                ToAll(306, new DealPaiResponse { Result = Ok(), Playerid = Seats[seat].Id, Cmdtype = type, Pai = card, Hunum = hus[seat], Showhunum = hus[seat] });
                EndRound(seat);
                return;
            }
            var sets = new List<IEnumerable<int>>();
            if (type == Peng) sets.Add(new[] { card, card, card });
            else
            {
                int pick = choice.Count > 0 ? choice[choice.Count - 1] : 1;
                var chosen = offer.Chipailist.FirstOrDefault(c => c.Index == pick) ?? offer.Chipailist[0];
                var parent = offer.Chipailist.FirstOrDefault(c => c.Index == chosen.Parentindex);
                if (parent != null) sets.Add(parent.Pais);
                sets.Add(chosen.Pais);
            }
            Meld(seat, type, card, sets);
        }

        /// <summary>Lays the sets on the seat's desk and gives it the turn. The first set holds the
        /// card on the table; every other card comes from the hand.</summary>
        void Meld(int seat, int type, int card, List<IEnumerable<int>> sets)
        {
            tableOwner = -1;
            var resp = new DealPaiResponse { Result = Ok(), Playerid = Seats[seat].Id, Cmdtype = type, Pai = card };
            foreach (var set in sets)
            {
                var fromHand = set.ToList();
                if (set == sets[0]) fromHand.Remove(card);
                foreach (int c in fromHand) hands[seat].Remove(c);
                melds[seat].Add(new BalancePaiOne { Index = type, Pais = { set } });
                resp.Chipais.Add(new ChiOne { Index = resp.Chipais.Count + 1, Pais = { set } });
            }
            resp.Hunum = resp.Showhunum = hus[seat];
            ToAll(306, resp);
            Turn(seat);
        }

        /// <summary>The card goes to its owner's pile; after a play the next player flips, after a
        /// flip the next player plays.</summary>
        void NobodyTakes()
        {
            if (!playing || tableOwner < 0 || offers.Count > 0) return;
            int owner = tableOwner;
            discards[owner].Add(tableCard);
            ToAll(306, new DealPaiResponse { Result = Ok(), Playerid = Seats[owner].Id, Cmdtype = Guo, Pai = tableCard });
            tableOwner = -1;
            int next = (owner + 1) % 3;
            if (tableFlipped)
            {
                Turn(next);
                return;
            }
            if (wall.Count == 0) { EndRound(-1); return; }
            turn = next;
            waitingFlip = true;
            ToAll(311, new WhoFanPaiResponse { Result = Ok(), FanPlayer = Seats[next].Id });
            if (Seats[next].Bot || Seats[next].Session == null) Later(() => { if (playing && waitingFlip && turn == next) Flip(next); });
        }

        void EndRound(int winner)
        {
            playing = false;
            offers.Clear();
            tableOwner = -1;
            for (int i = 0; i < 3 && winner >= 0; i++) points[i] += i == winner ? 10 : -5;
            if (winner >= 0) wins[winner]++;
            var result = new BalanceOneResponse { Result = Ok(), Zhuangplayid = Seats[dealer].Id, Huplayid = winner >= 0 ? Seats[winner].Id : 0, Hupai = winner >= 0 ? tableCard : 0 };
            result.Leftpais.Add(wall);
            for (int i = 0; i < 3; i++)
            {
                var u = Seats[i];
                var bo = new BalanceOneBO { Playerid = u.Id, Head = u.Head, Nick = u.Name, Hunum = i == winner ? HuNum : 0, Point = i == winner ? 10 : winner >= 0 ? -5 : 0, Totalpoint = points[i] };
                bo.Pailist.Add(melds[i]);
                bo.Hadpais.Add(hands[i]);
                result.Balans.Add(bo);
                result.Handpais.Add(new BalancePaiOne { Index = i, Pais = { hands[i] } });
            }
            ToAll(307, result);
            if (winner >= 0) dealer = winner;
            if (round >= RoundCount) EndMatch(false);
        }

        /// <summary>Ends the match: the final result goes out, unless the room was dismissed (its
        /// players have left it), and everyone keeps the record.</summary>
        void EndMatch(bool dismissed)
        {
            Over = true;
            var all = new BalanceAllResponse { Result = Ok() };
            for (int i = 0; i < 3; i++)
                all.Balans.Add(new BalanceAllBO { Playerid = Seats[i].Id, Head = Seats[i].Head, Nick = Seats[i].Name, Point = points[i], Hunum = hus[i], Zimonum = wins[i] });
            if (!dismissed) ToAll(308, all);
            var details = Enumerable.Range(0, 3).Select(i => new Dictionary<string, object> { { "playName", Seats[i].Name }, { "point", points[i] } }).ToList();
            foreach (var u in Seats)
            {
                u.Records.Add(new Dictionary<string, object> {
                    { "recordID", Id + "-" + round }, { "playtime", DateTime.Now.ToString("yyyy-MM-dd HH:mm") }, { "roomID", Id }, { "details", details } });
                u.Room = null;
            }
            All.Remove(Id);
        }

        /// <summary>Before the first round a player just leaves (the creator's leaving ends the
        /// room); during the match a leave asks everyone, and all must agree.</summary>
        void Leave(int seat, bool agree)
        {
            var user = Seats[seat];
            if (round == 0 && !playing)
            {
                if (user == creator)
                {
                    ToAll(205, LeaveResponse(2, user));
                    foreach (var u in Seats) if (u != null) u.Room = null;
                    Over = true;
                    All.Remove(Id);
                    return;
                }
                To(seat, 205, LeaveResponse(4, user));
                Seats[seat] = null;
                user.Room = null;
                ToAll(204, JoinResponse());
                return;
            }
            if (vote < 0)
            {
                vote = seat;
                votes.Clear();
                for (int i = 0; i < 3; i++) votes[i] = i == seat || Seats[i].Bot ? 2 : 0;
            }
            else votes[seat] = agree ? 2 : 3;
            var applicant = Seats[vote];
            if (votes.Values.Any(v => v == 3))
            {
                ToAll(205, LeaveResponse(3, applicant));
                vote = -1;
            }
            else if (votes.Values.All(v => v == 2))
            {
                ToAll(205, LeaveResponse(2, applicant));
                vote = -1;
                playing = false;
                EndMatch(true);
            }
            else ToAll(205, LeaveResponse(1, applicant));
        }

        LeaveRoomResponse LeaveResponse(int status, User applicant)
        {
            var resp = new LeaveRoomResponse { Result = Ok(), Roomid = Id, Status = status, Apply = applicant.Id };
            for (int i = 0; i < 3; i++)
                if (Seats[i] != null) resp.Players.Add(new LeaveRoomStruct { Playerid = Seats[i].Id, Agree = votes.ContainsKey(i) ? votes[i] : 0 });
            return resp;
        }

        ReOnlineResponse ReOnline(int seat)
        {
            var resp = new ReOnlineResponse
            {
                Result = Ok(),
                Room = new RoomBO { Roomid = Id, Leftpai = wall.Count, Roomnum = round, Actplayer = Seats[turn].Id, Creater = creator.Id, Talkroomid = TalkId, Lastpai = 0, Arrowplayer = Seats[turn].Id },
            };
            resp.Room.Rules.Add(Rules);
            TipChiPengHuResponse offer;
            if (offers.TryGetValue(seat, out offer)) resp.Chose = offer;
            for (int i = 0; i < 3; i++)
            {
                var pais = new PlayPaiBO { Playerid = Seats[i].Id };
                if (i == seat) pais.Hadpais.Add(hands[i]);
                pais.Pailist.Add(melds[i]);
                pais.Guopais.Add(discards[i]);
                resp.Pais.Add(pais);
            }
            resp.Players.Add(Players(true));
            return resp;
        }
    }
}
