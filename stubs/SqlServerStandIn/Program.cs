// Stand-in for Microsoft SQL Server used by this project's tests and tries (not part of the product).
// Program.cs: SqlServerStandIn.exe <port> [<datafile>] listens on 127.0.0.1:<port>, one thread per connection.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1) { Console.Error.WriteLine("usage: SqlServerStandIn.exe <port> [<datafile>]"); return 2; }
            int port = int.Parse(args[0]);
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.txt");
            Tables.Load(data);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() =>
                {
                    try { new TdsConnection(client, Handlers.Dispatch).Run(); }
                    catch (Exception ex) { Console.Error.WriteLine("connection ended: " + ex.Message); }
                    finally { client.Close(); }
                }) { IsBackground = true }.Start();
            }
        }
    }
}
