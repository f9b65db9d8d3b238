/*
 * Send creates the hub on demand and writes through one TCP connection opened on first use. The
 * reader thread only queues raw lines, so all parsing and every listener, manager call and event
 * runs later in Update on the main thread. Dispatch reads cmd from each line and routes lobby
 * replies to LoginManager, LobbyManager or GlobalEventNotify. Game messages go first to the
 * handlers registered with Add for their game id and sub-command, then as one holder built by
 * reflection in FillHolder. Add, Remove and dispatch share one listener table.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using ClientProto;
using UnityEngine;

/// <summary>
/// The connection to the game server: each message is one line of JSON over TCP, to the host and
/// port of the settings. Lines are read on a background thread and handled here in Update, on the
/// main thread: a game message goes to the listeners of its game and sub-command and, parsed into
/// that game's holder, to the GlobalEventNotify game event; a lobby reply goes to its manager or to
/// the GlobalEventNotify listeners of its event.
/// </summary>
public class MessageHub : LMMonoSingleton<MessageHub>
{
    /// <summary>
    /// A handler receives the whole message rather than a parsed body, and parses the type it needs
    /// from it.
    /// </summary>
    public delegate void MessageHandler(NetMessage message);

    /// <summary>Each game id's holder and the enum that names its sub-commands.</summary>
    static readonly Dictionary<string, KeyValuePair<Type, Type>> mGameHolders = new Dictionary<string, KeyValuePair<Type, Type>>
    {
        { "4", new KeyValuePair<Type, Type>(typeof(TexasPokerSubscriptions), typeof(PokerSubscriptionId)) },
        { "5", new KeyValuePair<Type, Type>(typeof(DominoSubscriptions), typeof(PokerSubscriptionId)) },
        { "30", new KeyValuePair<Type, Type>(typeof(JokerPokerSubscriptions), typeof(GameRoomSubscription)) },
        { "42", new KeyValuePair<Type, Type>(typeof(GapleMessageCache), typeof(SubscriptionCodeLobby)) },
        { "6", new KeyValuePair<Type, Type>(typeof(Poker7Subscriptions), typeof(SeatSubscription)) },
        { "7", new KeyValuePair<Type, Type>(typeof(RouletteSubscriptions), typeof(BetSubscriptionCode)) },
        { "12", new KeyValuePair<Type, Type>(typeof(OglokSubscriptions), typeof(BallGameSubscription)) },
        { "13", new KeyValuePair<Type, Type>(typeof(SicboSubscriptions), typeof(LotteryBetSubscription)) },
        { "17", new KeyValuePair<Type, Type>(typeof(Dragons5Subscriptions), typeof(DragonJackpotSubscription)) },
        { "21", new KeyValuePair<Type, Type>(typeof(Dragons5Subscriptions), typeof(DragonJackpotSubscription)) },
        { "25", new KeyValuePair<Type, Type>(typeof(NostrumSubscriptions), typeof(SlotSubscription)) },
    };

    /// <summary>
    /// Handler lists keyed by game id, a slash and the sub-command number: game "5" with
    /// sub-command 3 gives "5/3". Add, Remove and DispatchGameMessage all build the key this way.
    /// </summary>
    readonly Dictionary<string, List<MessageHandler>> mGameListeners = new Dictionary<string, List<MessageHandler>>();
    /// <summary>
    /// The only hand-off between the reader thread, which enqueues, and Update on the main thread,
    /// which dequeues; hence the concurrent queue.
    /// </summary>
    readonly ConcurrentQueue<string> mReceived = new ConcurrentQueue<string>();
    TcpClient mClient;
    StreamWriter mWriter;

    /// <summary>Sends one message; the connection is made on the first send. Every caller passes false for the flag, which changes nothing here.</summary>
    public static void Send(string json, bool flag)
    {
        // Write connects first when needed, so the first send blocks the caller until the connect
        // attempt ends.
        GetInstance().Write(json);
    }

    public static void Add(string gameId, int subcmd, MessageHandler handler)
    {
        string key = gameId + "/" + subcmd;
        List<MessageHandler> list;
        // The list is made for a key's first handler. The same handler added twice is kept twice
        // and is called twice per message.
        if (!GetInstance().mGameListeners.TryGetValue(key, out list))
        {
            list = new List<MessageHandler>();
            GetInstance().mGameListeners[key] = list;
        }
        list.Add(handler);
    }

    public static void Listen(string gameId, int subcmd, MessageHandler handler) { Add(gameId, subcmd, handler); }

    /// <summary>Removes a listener; with no hub (as when the program closes) there is none to remove.</summary>
    public static void Remove(string gameId, int subcmd, MessageHandler handler)
    {
        List<MessageHandler> list;
        // GetInstanceWithoutCreate, so removing a listener during teardown never creates a new
        // hub.
        MessageHub hub = GetInstanceWithoutCreate();
        if (hub != null && hub.mGameListeners.TryGetValue(gameId + "/" + subcmd, out list))
        {
            // Only the first matching entry is removed, so a handler added twice stays registered
            // once.
            list.Remove(handler);
        }
    }

    public static void Cancel(string gameId, int subcmd, MessageHandler handler) { Remove(gameId, subcmd, handler); }

    void Write(string json)
    {
        // Connect runs only while mClient is null, and Connect sets mClient before it tries.
        if (mClient == null)
        {
            Connect();
        }
        // A null writer means the connect attempt gave no stream; the message is logged and
        // dropped, not kept for later.
        if (mWriter == null)
        {
            Debug.LogError("Not connected, message dropped: " + json);
            return;
        }
        try
        {
            mWriter.WriteLine(json);
        }
        catch (IOException e)
        {
            Debug.LogError("Send failed: " + e.Message);
        }
    }

    void Connect()
    {
        AppSettings settings = AppSettings.Get();
        mClient = new TcpClient();
        try
        {
            mClient.Connect(settings.host, settings.port);
        }
        catch (SocketException e)
        {
            Debug.LogError("Cannot reach the server at " + settings.host + ":" + settings.port + ": " + e.Message);
            return;
        }
        NetworkStream stream = mClient.GetStream();
        // No byte order mark, so the server's first line starts with the JSON itself. AutoFlush
        // pushes every WriteLine onto the socket at once.
        mWriter = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
        StreamReader reader = new StreamReader(stream, Encoding.UTF8);
        // A background thread, so a blocked read does not keep the process alive when the app
        // quits.
        Thread thread = new Thread(() => ReadLines(reader)) { IsBackground = true };
        thread.Start();
    }

    void ReadLines(StreamReader reader)
    {
        // The loop ends when ReadLine returns null on server close. IOException and
        // ObjectDisposedException also end the thread quietly, as when OnDestroy closes the client
        // under a pending read.
        try
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                mReceived.Enqueue(line);
            }
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
    }

    void Update()
    {
        string line;
        // Drains every line received since the last frame, handling a burst in one frame in
        // arrival order.
        while (mReceived.TryDequeue(out line))
        {
            if (line.Trim().Length == 0)
            {
                continue;
            }
            // Each line is guarded on its own, so a bad message or a throwing handler is logged
            // and the rest of the queue still runs.
            try
            {
                Dispatch(new NetMessage(line));
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }

    void OnDestroy()
    {
        if (mClient != null)
        {
            mClient.Close();
        }
    }

    void Dispatch(NetMessage message)
    {
        // Each line is first read as the game envelope only to learn cmd. JsonUtility ignores
        // fields the type lacks, so lobby replies parse too, and each case parses its full type
        // again. A cmd with no case is ignored.
        SC_CMD_GAME_MESSAGE envelope = message.Parse<SC_CMD_GAME_MESSAGE>();
        switch ((CommandCode)envelope.cmd)
        {
            case CommandCode.CMD_GAME_MESSAGE:
                DispatchGameMessage(envelope, message);
                break;
            case CommandCode.CMD_LOGIN:
                LMMonoSingleton<LoginManager>.GetInstance().OnLogin(message.Parse<SC_CMD_LOGIN>().body);
                break;
            case CommandCode.CMD_CHECK_BALANCE:
                LMMonoSingleton<LoginManager>.GetInstance().SetCoin(message.Parse<SC_CMD_CHECK_BALANCE>().body.balance);
                break;
            case CommandCode.CMD_ROOM_ENTER:
                LMMonoSingleton<LobbyManager>.GetInstance().OnRoomEnter(message.Parse<SC_CMD_ROOM_ENTER>().body);
                break;
            case CommandCode.CMD_ROOM_BACKLOBBY:
                LMMonoSingleton<LobbyManager>.GetInstance().OnBackLobby(message.Parse<SC_CMD_ROOM_BACKLOBBY>().body);
                break;
            case CommandCode.CMD_LOBBY_QUERY_MAIL_ISREAD:
                // Mail read status, the transaction query and the player count are wrapped in
                // holder objects before being raised. The mailbox reply is passed as parsed, and
                // chat passes only its body.
                MailReadStatusHolder mail = new MailReadStatusHolder { MailIsRead = message.Parse<SC_SUBS_QUERY_MAIL_ISREAD>() };
                LMMonoSingleton<GlobalEventNotify>.GetInstance().DispatchEvent((int)ClientEventCode.EVENT_CMD_QUERY_MAIL_ISREAD, mail);
                break;
            #region lobby pages
            case CommandCode.CMD_QUERY_MAILBOX:
                LMMonoSingleton<GlobalEventNotify>.GetInstance().DispatchEvent((int)ClientEventCode.EVENT_CMD_QUERY_MAILBOX, message.Parse<SC_CMD_QUERY_MAILBOX>());
                break;
            case CommandCode.CMD_QUERY_TRANS_ALL:
                TransactionQueryHolder trans = new TransactionQueryHolder { QueryTransAll = message.Parse<SC_CMD_QUERY_TRANS_ALL>() };
                LMMonoSingleton<GlobalEventNotify>.GetInstance().DispatchEvent((int)ClientEventCode.EVENT_CMD_QUERY_TRANS_MSG, trans);
                break;
            case CommandCode.CMD_QUERY_ROOMPLAYERCOUNT:
                RoomPlayerCountEvent count = new RoomPlayerCountEvent { PlayerCount = message.Parse<SC_CMD_QUERY_ROOM_PLAYER_COUNT>() };
                LMMonoSingleton<GlobalEventNotify>.GetInstance().DispatchEvent((int)ClientEventCode.EVENT_CMD_PLAYERCOUNT_AND_JACKPOT, count);
                break;
            #endregion
            case CommandCode.CMD_CHAT:
                LMMonoSingleton<GlobalEventNotify>.GetInstance().DispatchEvent((int)ClientEventCode.EVENT_CMD_SHOW_CHAT, message.Parse<SC_CMD_CHAT>().body);
                break;
        }
    }

    void DispatchGameMessage(SC_CMD_GAME_MESSAGE envelope, NetMessage message)
    {
        List<MessageHandler> list;
        if (mGameListeners.TryGetValue(envelope.gameid + "/" + envelope.subcmd, out list))
        {
            // ToArray copies the list so a handler may add or remove listeners while the message
            // is being delivered.
            foreach (MessageHandler handler in list.ToArray())
            {
                handler(message);
            }
        }
        // Listeners run before the holder event. Game ids missing from mGameHolders get no event,
        // and "17" and "21" share Dragons5Subscriptions and its codes.
        KeyValuePair<Type, Type> game;
        if (!mGameHolders.TryGetValue(envelope.gameid, out game))
        {
            return;
        }
        LMMonoSingleton<GlobalEventNotify>.GetInstance().DispatchEvent((int)ClientEventCode.EVENT_CMD_GAME_MSG, FillHolder(game.Key, game.Value, envelope));
    }

    /// <summary>
    /// The game's holder with Code (CommandId in Game 42's) set to the sub-command and, where the
    /// code's name is SUBS_X and the holder has a field of the game's SC_SUBS_X, that field parsed
    /// from the private data.
    /// </summary>
    static object FillHolder(Type holderType, Type codes, SC_CMD_GAME_MESSAGE envelope)
    {
        object holder = Activator.CreateInstance(holderType);
        (holderType.GetField("Code") ?? holderType.GetField("CommandId")).SetValue(holder, envelope.subcmd);
        // Game "4" with a sub-command equal to PokerSubscriptionId.SUBS_SEND_BET gives
        // "SC_SUBS_SEND_BET". A sub-command not in the enum gives null, which matches no field, so
        // only the code is set.
        string name = Enum.IsDefined(codes, envelope.subcmd) ? "SC_" + Enum.GetName(codes, envelope.subcmd) : null;
        foreach (FieldInfo field in holderType.GetFields())
        {
            // Only the short type name is matched, so the namespace of the field's type does not
            // matter. The first match is filled and the search stops.
            if (field.FieldType.Name == name)
            {
                field.SetValue(holder, JsonUtility.FromJson(envelope.body.privatedata, field.FieldType));
                break;
            }
        }
        return holder;
    }
}
