/*
 * Connects the socket to the game's listeners. SocketManager's reader thread queues each received
 * frame, and Update drains that queue through Poll. OnReceive then saves the raw body, parses it
 * with the command registered for its code and dispatches an event named after that code.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Core.Src.Manager
{
    /// <summary>
    /// Holds one command per code and hands every frame the socket receives to the listeners of its
    /// code, as the code (a short) and the parsed message.
    /// </summary>
    public class CommandManager : Singleton<CommandManager>
    {
        /// <summary>
        /// Built once per CommandManager. ToDictionary throws ArgumentException if two commands
        /// report the same Code, so adding a command with an existing code makes construction fail.
        /// </summary>
        private readonly Dictionary<short, BaseCommand> commands = new BaseCommand[] {
            new CreateGame203Command(), new JoinRoom204Command(), new LeaveRoom205Command(), new PlayerOffLine206Command(),
            new PingPong207Command(), new PingPongServe208Command(), new ReadyGame301Command(), new FaPai302Command(),
            new ChuPai304Command(), new FanPai305Command(), new DealPai306Command(), new BalanceOne307Command(),
            new BalanceAll308Command(), new WhoChuPai309Command(), new TipChiPengHu310Command(), new WhoFanPai311Command(),
            new TipClose312Command(), new ReOnline313Command(), new RoomTalk314Command() }.ToDictionary(cmd => cmd.Code);

        public bool IsConnected
        {
            get { return SocketManager.instance.IsConnected(); }
        }

        public ICommand GetCommand(short code)
        {
            BaseCommand cmd;
            // Returns null for a code that has no registered command.
            return commands.TryGetValue(code, out cmd) ? cmd : null;
        }

        void Update()
        {
            // Each call runs, on this thread and in order, every callback the socket queued since
            // the previous call.
            SocketManager.instance.Poll();
        }

        public void OnReceive(short code, byte[] body)
        {
            // The raw body is handed to GameUtil.SaveProtoResponse before parsing, so it is passed
            // on even when no command matches the code.
            GameUtil.SaveProtoResponse(code, body);
            BaseCommand cmd;
            // An unregistered code leaves message null, but the event is still dispatched.
            object message = commands.TryGetValue(code, out cmd) ? cmd.Parse(body) : null;
            // The event name is the code as a decimal string, for example "309" for WhoChuPai, and
            // the code and message are passed as arguments.
            EventManager.instance.DispatchEvent(Instance, code.ToString(), code, message);
        }
    }
}
