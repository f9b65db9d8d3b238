using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>Plays the game server's part on a loopback port that the settings point at.</summary>
sealed class TestServer : IDisposable
{
    readonly TcpListener mListener = new TcpListener(IPAddress.Loopback, 0);
    readonly BlockingCollection<string> mReceived = new BlockingCollection<string>();
    StreamWriter mWriter;

    public TestServer()
    {
        mListener.Start();
        AppSettings.Get().port = ((IPEndPoint)mListener.LocalEndpoint).Port;
        mListener.BeginAcceptTcpClient(Accepted, null);
    }

    void Accepted(IAsyncResult result)
    {
        TcpClient client;
        try { client = mListener.EndAcceptTcpClient(result); }
        catch (ObjectDisposedException) { return; }
        NetworkStream stream = client.GetStream();
        mWriter = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
        var reader = new StreamReader(stream, Encoding.UTF8);
        new Thread(() =>
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null) mReceived.Add(line);
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }) { IsBackground = true }.Start();
    }

    /// <summary>The next line the program sent, running frames while it waits.</summary>
    public string Receive()
    {
        string line = null;
        Assert.True(Harness.Until(() => mReceived.TryTake(out line)), "nothing received");
        return line;
    }

    /// <summary>The next line, parsed as T.</summary>
    public T Receive<T>() => JsonUtility.FromJson<T>(Receive());

    /// <summary>Runs ten frames over a tenth of a second; true when the program sent nothing in that time.</summary>
    public bool Silent()
    {
        for (int i = 0; i < 10; i++)
        {
            Host.Frame();
            Thread.Sleep(10);
        }
        return mReceived.Count == 0;
    }

    /// <summary>Sends a line to the program, and gives its reader time to take it in.</summary>
    public void Send(string json)
    {
        mWriter.WriteLine(json);
        Thread.Sleep(10);
    }

    public void Dispose() => mListener.Stop();
}
