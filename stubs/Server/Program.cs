// Stands in for the product's back-end server (it is not in the product's code): starts the HTTP
// service on 127.0.0.1. Arguments: [port [data folder]]. A data folder that does not exist yet is
// filled from the starting data shipped beside Server.exe; an existing one is used as it is.
using System;
using System.IO;

namespace Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            string folder = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "Server-" + port);
            var store = new Store(folder, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            new Server(store).Run(port);
        }
    }
}
