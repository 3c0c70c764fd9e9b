// Starts the stand-in server (see Server.cs): --urls <address> [--data <path to static-data.sql>].
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace StandInServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string urls = "http://127.0.0.1:5080";
            string data = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--urls") urls = args[i + 1];
                else if (args[i] == "--data") data = args[i + 1];
                else
                {
                    Console.Error.WriteLine("usage: Server --urls <address> [--data <static-data.sql>]");
                    return 2;
                }
            }
            data = data ?? FindData(Directory.GetCurrentDirectory()) ?? FindData(AppContext.BaseDirectory);
            if (data == null || !File.Exists(data))
            {
                Console.Error.WriteLine("no static data: pass --data <path to static-data.sql>");
                return 1;
            }

            var server = new Server(data);
            server.Start(urls);
            Console.WriteLine("listening on " + server.Address);
            var stopped = new ManualResetEvent(false);
            Action<PosixSignalContext> stop = context => { context.Cancel = true; stopped.Set(); };
            using (PosixSignalRegistration.Create(PosixSignal.SIGINT, stop))
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, stop))
            {
                stopped.WaitOne();
            }
            server.Stop();
            return 0;
        }

        /// <summary>data/static-data.sql in folder or the nearest folder above it.</summary>
        static string FindData(string folder)
        {
            for (var dir = new DirectoryInfo(folder); dir != null; dir = dir.Parent)
            {
                var path = Path.Combine(dir.FullName, "data", "static-data.sql");
                if (File.Exists(path))
                {
                    return path;
                }
            }
            return null;
        }
    }
}
