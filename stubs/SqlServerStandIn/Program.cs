// SqlServerStandIn: a plain stand-in for Microsoft SQL Server, which cannot run here. It speaks TDS
// (the protocol of the program's unchanged System.Data.SqlClient) on 127.0.0.1:1433 and hands the SQL
// to MariaDB (127.0.0.1:3307, sql_mode=MSSQL), rewriting only the few T-SQL forms the program sends
// that MariaDB does not take (see Rewriter). One MariaDB session per client connection, opened with
// the user, password and database of the client's LOGIN7. Started and stopped by stubs/sqlserver.sh.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        internal static string MariaHost = Environment.GetEnvironmentVariable("STANDIN_MARIADB_HOST") ?? "127.0.0.1";
        internal static uint MariaPort = uint.Parse(Environment.GetEnvironmentVariable("STANDIN_MARIADB_PORT") ?? "3307");
        static readonly object LogLock = new object();
        static int nextSpid = 51;

        internal static void Log(int spid, string what)
        {
            lock (LogLock) Console.Error.WriteLine($"{DateTime.Now:HH:mm:ss.fff} [{spid}] {what}");
        }

        static int Main()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            int port = int.Parse(Environment.GetEnvironmentVariable("STANDIN_PORT") ?? "1433");
            var listeners = new List<TcpListener> { new TcpListener(IPAddress.Loopback, port) };
            listeners[0].Start();
            try { var v6 = new TcpListener(IPAddress.IPv6Loopback, port); v6.Start(); listeners.Add(v6); }
            catch (Exception) { /* no IPv6 loopback here: 127.0.0.1 is enough */ }
            Log(0, $"listening on {port}, MariaDB at {MariaHost}:{MariaPort}");
            foreach (var l in listeners)
            {
                var listener = l;
                new Thread(() =>
                {
                    while (true)
                    {
                        var client = listener.AcceptTcpClient();
                        client.NoDelay = true;
                        int spid = Interlocked.Increment(ref nextSpid);
                        new Thread(() => new Session(client, spid).Run()) { IsBackground = true }.Start();
                    }
                }) { IsBackground = true }.Start();
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
