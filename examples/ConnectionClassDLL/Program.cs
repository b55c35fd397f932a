using System;
using System.IO;
using System.Net;
using System.Threading;
using ConnectionClassDLL;

namespace ConnectionClassExample
{
    // Saves a mail notice through ConnectionClass.WEB_SaveMailMessage_* (stored procedure InsertIntoLog
    // in DEMO-ETRADE) on the SQL Server named in the settings files under the application folder
    // (default: <temp>/SqlServer/Bin).
    // With "mail [secondport] [outbox]": connects to the stand-in trading server's second channel
    // (default 18081), authenticates as Trader01, sends one SendMailMessage_* notice of each kind and
    // prints what the stand-in wrote to its outbox (default: beside stubs/TradingServer's program).
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "mail")
                return Mail(args);
            string applicationPath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "SqlServer", "Bin");
            ConnectionClass connection = new ConnectionClass(applicationPath);
            Console.WriteLine("Accepted: " + connection.WEB_SaveMailMessage_Accepted("Ahmad Samir", "ahmad@example.com", "c100", "secret1"));
            Console.WriteLine("Rejected: " + connection.WEB_SaveMailMessage_Rejected("Lina Odeh", "lina@example.com"));
            return 0;
        }

        static int Mail(string[] args)
        {
            int port = args.Length > 1 ? int.Parse(args[1]) : 18081;
            string outbox = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "TradingServer", "bin", "Debug", "net48", "outbox.txt");
            ConnectionClass connection = new ConnectionClass(Path.GetTempPath());
            string status = "";
            // The server asks for authentication (SR=STATUS_K) once it has announced its security mode.
            connection.newLog += (log, fields) =>
            {
                foreach (string field in fields ?? new string[0])
                    if (field == "SR=STATUS_K")
                        connection.TIMW_Authinticate_CustomerUse("100200", "Trader01", "Passw0rd!");
                    else if (field.StartsWith("SR="))
                        status = field;
            };
            if (!connection.ConnectToServer(port, IPAddress.Loopback))
            {
                Console.WriteLine("No server on port " + port);
                return 1;
            }
            for (int i = 0; i < 100 && status == ""; i++)
                Thread.Sleep(100);
            Console.WriteLine("Authentication: " + status);
            if (status != "SR=STATUS_F")
                return 1;
            int before = File.Exists(outbox) ? File.ReadAllLines(outbox).Length : 0;
            Console.WriteLine("Accepted: " + connection.SendMailMessage_Accepted("Ahmad Samir", "ahmad@example.com", "c100", "secret1"));
            Console.WriteLine("Accepted (actual account): " + connection.SendMailMessage_Accepted_ActualAccount("Ahmad Samir", "ahmad@example.com", "100200", "secret2"));
            Console.WriteLine("Confirm: " + connection.SendMailMessage_Confirm("Lina Odeh", "lina@example.com", "d200", "02-555", "010-555", "Egypt", "Cairo"));
            Console.WriteLine("Rejected: " + connection.SendMailMessage_Rejected("Omar Nabil", "omar@example.com"));
            Console.WriteLine("Rejected (actual account): " + connection.SendMailMessage_Rejected_ActualAccount("Omar Nabil", "omar@example.com"));
            Console.WriteLine("Other: " + connection.SendMailMessage_Other("Lina Odeh", "lina@example.com", "Your statement is ready"));
            Thread.Sleep(1000);
            connection.DisconnectFromServer();
            Console.WriteLine("Outbox " + Path.GetFullPath(outbox) + ":");
            string[] lines = File.Exists(outbox) ? File.ReadAllLines(outbox) : new string[0];
            for (int i = before; i < lines.Length; i++)
                Console.WriteLine(lines[i]);
            return lines.Length - before == 6 ? 0 : 1;
        }
    }
}
