/*
 * Either writes the SQL Server connection settings and stops, or opens GenericCore on a server
 * folder and prints one result per call in a fixed order: log-in checks, names, a news item added
 * and then searched, company and status, languages, themes, customization, currency, markets and
 * the order book. Main returns 0 once every call has completed.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using GenericCoreDLL;

namespace GenericCoreExample
{
    // Runs one GenericCore call of each purpose group against the SQL Server named in the settings
    // files under the server folder (default: <temp>/SqlServer/Bin, written by stubs/SqlServer/ci.sh).
    // "settings FOLDER SERVER,PORT USER PASSWORD" writes those files with ConnectionDLL.
    class Program
    {
        static int Main(string[] args)
        {
            // Only exactly five arguments starting with "settings" take this path; any other count
            // falls through, and args[0] is then read as the server folder.
            if (args.Length == 5 && args[0] == "settings")
            {
                // A backslash is appended, so Connection always receives the folder ending in a
                // separator.
                ConnectionDLL.Connection settings = new ConnectionDLL.Connection(args[1] + @"\");
                // Both settings calls get the same server, the fixed instance name "SQLEXPRESS",
                // the user and the password.
                settings.SetConnectionSettings(args[2], "SQLEXPRESS", args[3], args[4]);
                settings.SetConnectionSettings2(args[2], "SQLEXPRESS", args[3], args[4]);
                Console.WriteLine("settings written to " + args[1]);
                return 0;
            }
            string serverPath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "SqlServer", "Bin");
            GenericCore core = new GenericCore(serverPath);

            // The same customer is checked twice, once with each password, so the two printed
            // results can be compared.
            Console.WriteLine("Login C100 right: " + core.CheckLogIn("C100", "c100", "secret1", LoggedinUserType.CUSTOMER));
            Console.WriteLine("Login C100 wrong: " + core.CheckLogIn("C100", "c100", "wrong", LoggedinUserType.CUSTOMER));

            Console.WriteLine("Customer name: " + core.GetCustomerName("C100", "English"));
            Console.WriteLine("Broker name: " + core.GetBrokerName("B1"));

            core.AddNews("Trading starts 30 minutes late on Monday.", "Late opening", 3, 2, true);
            // An empty title with Contains over a window from yesterday to tomorrow lists the news
            // in that range; columns 1 and 2 of each row are printed.
            foreach (DataRow row in core.GetNews("", NewsSearchType.ByTitle, SearchFilter.Contains, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), NewsSpecialFilter.All, NewsRotatorFilter.Both).Rows)
                Console.WriteLine("News: " + row[1] + " / " + row[2]);

            Console.WriteLine("Company: " + core.GetCompanyName() + ", max tries status: " + core.GetStatus(1, "C100"));
            Console.WriteLine("Languages: " + core.GetLanguages().Count + ", C100 language id: " + core.GetPreferenceLanguageId("C100"));
            Console.WriteLine("Themes: " + core.GetAllThemes().Count + ", C100 theme: " + core.GetTheme("C100"));
            Console.WriteLine("Customization: " + core.CreateCustomerCustomization("C100", "Banks", new[] { "ARBK" }, "1,2,3"));
            Console.WriteLine("Base currency: " + core.baseCurrency + ", 100 JOD in USD: " + core.CurrencyExchange("JOD", "USD", 100));
            foreach (Market m in core.GetMarkets("ALL"))
                Console.WriteLine("Market: " + m.MarketID + " " + m.MarketEName + " vat " + m.Vat);
            // Each order book row is printed as its values joined by spaces.
            foreach (DataRow row in core.GetOrderBook().Rows)
                Console.WriteLine("Order book: " + string.Join(" ", row.ItemArray));
            return 0;
        }
    }
}
