// Stand-in for the trading server, which can't be had (no server application is in the
// repository): it listens where the client's xml\Connection.xml points, answers the client with
// windowsGenericServerDLL's builders and BlowfishAndRsa encryption, and serves what data.xml
// (beside the program, or the path given) holds. Start:
//   MONO_IOMAP=all mono TradingServer.exe [data.xml] [path\to\Connection.xml]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using windowsGenericServerDLL;

namespace TradingServer
{
    class Program
    {
        static void Main(string[] args)
        {
            string dataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            string connectionPath = null;
            foreach (string arg in args)
            {
                if (Path.GetFileName(arg.Replace('\\', '/')).ToLower() == "connection.xml")
                    connectionPath = Path.GetFullPath(arg.Replace('\\', '/'));
                else
                    dataPath = Path.GetFullPath(arg);
            }
            Market market = new Market();
            market.Data.Load(dataPath);
            string ip = Market.A(market.Root, "ip", "127.0.0.1");
            string port = Market.A(market.Root, "port", "18080");
            string secondPort = Market.A(market.Root, "secondport", "18081");
            if (connectionPath != null)
            {
                // Same reading as the client's ConnectToServer: the last element wins.
                XmlDocument connection = new XmlDocument();
                connection.Load(connectionPath);
                foreach (XmlNode node in connection.DocumentElement.ChildNodes)
                    if (node is XmlElement)
                    {
                        ip = ((XmlElement)node).GetAttribute("ip");
                        port = ((XmlElement)node).GetAttribute("port");
                        secondPort = ((XmlElement)node).GetAttribute("secondport");
                    }
            }
            // windowsGenericServerDLL's constructor reads (and on a first run writes) its connection
            // settings files in the current folder; the builders used here never open a database.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            market.Builder = new WindowsGenericServerDLL();
            News.Watch(market, Path.GetDirectoryName(connectionPath ?? dataPath));

            TcpListener listener = new TcpListener(IPAddress.Parse(ip), int.Parse(port));
            listener.Start();
            Console.WriteLine("TradingServer: " + dataPath + ", listening on " + ip + ":" + port);
            SecondChannel.Listen(market, ip, secondPort);
            int seconds = (int)Market.D(market.Root, "priceChangeSeconds");
            Timer priceTimer = seconds > 0 ? new Timer(market.MovePrice, null, seconds * 1000, seconds * 1000) : null;
            while (true)
            {
                Session session = new Session(listener.AcceptSocket(), market);
                market.Add(session);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }
}
