// Stand-in for the game server, which is not rebuilt: it listens on 127.0.0.1 at the port of the
// program's settings file, prints each line a client sends, and sends each line read on its input
// (typed, or a file given as input) to the connected clients as it is. Lines read before a client has
// connected are held and sent when one connects. No game rules.
//   dotnet run --project stubs/GameServer [-- path/to/Settings.json]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

static class Program
{
    static readonly List<StreamWriter> s_Clients = new List<StreamWriter>();
    static readonly List<string> s_Held = new List<string>();

    static void Main(string[] args)
    {
        string settings = args.Length > 0 ? args[0] : Path.Combine("src", "Resources", "Config", "Settings.json");
        int port = JsonDocument.Parse(File.ReadAllText(settings)).RootElement.GetProperty("port").GetInt32();
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port);
        new Thread(() => Accept(listener)) { IsBackground = true }.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
            Deliver(line);
        Thread.Sleep(Timeout.Infinite);
    }

    static void Accept(TcpListener listener)
    {
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            NetworkStream stream = client.GetStream();
            var writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
            Console.WriteLine("client connected");
            lock (s_Clients)
            {
                s_Clients.Add(writer);
                foreach (string held in s_Held) Send(writer, held);
                s_Held.Clear();
            }
            new Thread(() => Read(new StreamReader(stream, Encoding.UTF8), writer)) { IsBackground = true }.Start();
        }
    }

    static void Read(StreamReader reader, StreamWriter writer)
    {
        try
        {
            string line;
            while ((line = reader.ReadLine()) != null) Console.WriteLine("<< " + line);
        }
        catch (IOException) { }
        lock (s_Clients) s_Clients.Remove(writer);
        Console.WriteLine("client left");
    }

    static void Deliver(string line)
    {
        if (line.Trim().Length == 0) return;
        lock (s_Clients)
        {
            if (s_Clients.Count == 0) { s_Held.Add(line); return; }
            foreach (StreamWriter w in s_Clients.ToArray()) Send(w, line);
        }
    }

    static void Send(StreamWriter writer, string line)
    {
        try
        {
            writer.WriteLine(line);
            Console.WriteLine(">> " + line);
        }
        catch (IOException) { }
    }
}
