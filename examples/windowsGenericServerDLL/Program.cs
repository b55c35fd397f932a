/*
 * Opens WindowsGenericServerDLL on a server folder, prints the result of each of its six calls in
 * turn and returns 0 once all have completed.
 */
using System;
using System.IO;
using windowsGenericServerDLL;

namespace windowsGenericServerExample
{
    // Runs the six database calls of WindowsGenericServerDLL against the SQL Server named in the
    // settings files under the server folder (default: <temp>/SqlServer/Bin).
    class Program
    {
        static int Main(string[] args)
        {
            string serverPath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "SqlServer", "Bin");
            WindowsGenericServerDLL server = new WindowsGenericServerDLL(serverPath);

            Console.WriteLine("Market state: " + server.GetMarketState());
            foreach (IndexHistoricalData i in server.GetIndexHistorical("ASE100"))
                Console.WriteLine("Index " + i.indexID + " " + i.indexValue + " at " + i.indexDate);
            // The range here is passed as day/month/year strings, while the next two calls take
            // DateTime values.
            foreach (SymbolHistoricalData s in server.GetSymbolHistorical("01/06/2024", "30/06/2024", "ARBK"))
                Console.WriteLine("Day " + s.date + ": " + s.quantitiy + " @ " + s.price);
            // This range runs from 1 June 2024 up to the current date, so later runs can print
            // more trades.
            foreach (TransactionsDetails t in server.GetTransactionHistorical("ARBK", new DateTime(2024, 6, 1), DateTime.Today))
                Console.WriteLine("Trade " + t.symbol + " " + t.volume + " @ " + t.price + " on " + t.date);
            // "ALL" is passed as the third argument, and every returned detail is printed.
            foreach (InsiderInfoDetails d in server.GetInsiderInfo(new DateTime(2024, 6, 1), new DateTime(2024, 6, 30), "ALL"))
                Console.WriteLine("Insider " + d.InsiderName + " " + d.InsiderTransType + " " + d.InsiderTransVolume + " " + d.InsiderTransSymbolCode);
            Console.WriteLine("Exchange 100 JOD to USD for C100: " + server.CustomerCurrencyExchange("C100", "JOD", "USD", 1f, 0.71f, 100f, 140.85f, ""));
            return 0;
        }
    }
}
