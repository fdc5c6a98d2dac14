// Stand-in for the event server (not the real one): on 127.0.0.1, port 9000 unless given, prints
// each client's first line, then passes each later line on to every other connected client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

int port = args.Length > 0 ? int.Parse(args[0]) : 9000;
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"Event server stand-in on 127.0.0.1:{port}");
var clients = new List<StreamWriter>();
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    new Thread(() => Serve(client)).Start();
}

void Serve(TcpClient client)
{
    var reader = new StreamReader(client.GetStream());
    var writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
    lock (clients) clients.Add(writer);
    try
    {
        Console.WriteLine(reader.ReadLine());
        while (reader.ReadLine() is string line)
        {
            lock (clients) clients.ForEach(other => Send(other, writer, line));
        }
    }
    catch (IOException)
    {
    }
    lock (clients) clients.Remove(writer);
    client.Close();
}

void Send(StreamWriter other, StreamWriter sender, string line)
{
    try
    {
        if (other != sender) other.WriteLine(line);
    }
    catch (IOException)
    {
    }
}
