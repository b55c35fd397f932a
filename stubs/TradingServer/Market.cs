// Stand-in for the trading server, which can't be had: the data of data.xml and what clients
// changed since the start, plus the optional price moves.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using windowsGenericServerDLL;

namespace TradingServer
{
    /// <summary>
    /// The data file and the state clients changed since the start. The state lives in the loaded
    /// XmlDocument itself (attributes are updated in memory, the file is never written).
    /// </summary>
    class Market
    {
        public readonly XmlDocument Data = new XmlDocument();
        public WindowsGenericServerDLL Builder;
        readonly List<Session> sessions = new List<Session>();
        readonly Random random = new Random();
        int nextSymbol = 0;

        public XmlElement Root { get { return Data.DocumentElement; } }

        public List<XmlElement> All(string name, XmlElement parent = null)
        {
            List<XmlElement> list = new List<XmlElement>();
            foreach (XmlNode node in (parent ?? Root).ChildNodes)
                if (node is XmlElement && node.Name == name)
                    list.Add((XmlElement)node);
            return list;
        }

        public XmlElement Find(string name, string attribute, string value)
        {
            return All(name).Find(e => e.GetAttribute(attribute) == value);
        }

        public static string A(XmlElement e, string name, string fallback = "")
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : fallback;
        }

        public static double D(XmlElement e, string name, double fallback = 0)
        {
            double value;
            return double.TryParse(A(e, name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : fallback;
        }

        public static string N(double value, string format = "0.00")
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string Now()
        {
            return DateTime.Now.ToString("d/M/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public void Add(Session s) { lock (this) sessions.Add(s); }
        public void Remove(Session s) { lock (this) sessions.Remove(s); }
        public Session[] Sessions() { lock (this) return sessions.ToArray(); }

        /// <summary>
        /// Runs on a timer when priceChangeSeconds is set: the next symbol's last price moves by
        /// one priceStep up or down within its limits, as a trade of priceChangeVolume shares, and
        /// every logged-in client gets the ticker and the new market-watch records.
        /// </summary>
        public void MovePrice(object unused)
        {
            lock (this)
            {
                List<XmlElement> symbols = All("Symbol");
                if (symbols.Count == 0)
                    return;
                XmlElement symbol = symbols[nextSymbol++ % symbols.Count];
                double step = D(Root, "priceStep", 0.05) * (random.Next(2) == 0 ? -1 : 1);
                double last = Math.Round(D(symbol, "last") + step, 2);
                last = Math.Max(Handlers.Limit(this, symbol, -1), Math.Min(Handlers.Limit(this, symbol, 1), last));
                double volume = D(Root, "priceChangeVolume", 100);
                symbol.SetAttribute("last", N(last));
                History.Traded(A(symbol, "symbol"), last, volume);
                symbol.SetAttribute("lastVolume", N(volume, "0"));
                symbol.SetAttribute("trades", N(D(symbol, "trades") + 1, "0"));
                symbol.SetAttribute("volume", N(D(symbol, "volume") + volume, "0"));
                symbol.SetAttribute("value", N(D(symbol, "value") + volume * last));
                symbol.SetAttribute("high", N(Math.Max(D(symbol, "high", last), last)));
                symbol.SetAttribute("low", N(Math.Min(D(symbol, "low", last), last)));
                foreach (Session s in sessions.ToArray())
                    if (s.Account != null)
                    {
                        s.SendTicker(Handlers.Ticker(this, symbol));
                        s.Send("MW", Handlers.MarketWatchRecord(this, symbol));
                        s.Send("MW", Handlers.MarketStatistics(this));
                    }
            }
        }
    }
}
