// Stands in for the product's SQL Server (database FrameDB; it is not in the product's code): listens on
// 127.0.0.1 and speaks the TDS protocol the way Mono's System.Data.SqlClient uses it - pre-login (no
// encryption), login with a SQL login, SQL batches and sp_executesql calls - and answers the SELECTs that
// LINQ to SQL makes of the first commit's queries from a JSON data file. Arguments: [port [data file]].
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace SqlServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "FrameDB.json");
            var database = JObject.Parse(File.ReadAllText(file));
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in on 127.0.0.1,{port} ({file})");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() =>
                {
                    using (client) new Session(client.GetStream(), database).Run();
                }) { IsBackground = true }.Start();
            }
        }
    }
}
