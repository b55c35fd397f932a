using System;
using System.IO;
using ConnectionClassDLL;

namespace ConnectionClassExample
{
    // Saves a mail notice through ConnectionClass.WEB_SaveMailMessage_* (stored procedure InsertIntoLog
    // in DEMO-ETRADE) on the SQL Server named in the settings files under the application folder
    // (default: <temp>/SqlServer/Bin).
    class Program
    {
        static int Main(string[] args)
        {
            string applicationPath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "SqlServer", "Bin");
            ConnectionClass connection = new ConnectionClass(applicationPath);
            Console.WriteLine("Accepted: " + connection.WEB_SaveMailMessage_Accepted("Ahmad Samir", "ahmad@example.com", "c100", "secret1"));
            Console.WriteLine("Rejected: " + connection.WEB_SaveMailMessage_Rejected("Lina Odeh", "lina@example.com"));
            return 0;
        }
    }
}
