// Stand-in for the trading server, which can't be had: symbol, index and trades history (SHR, IHR,
// THR) and the market depth (DBO, DBP). The history is the data file's <Price> and <IndexValue>
// series (daysAgo = days before today) plus every trade since the start (Traded: the executions
// of all accounts' orders and the price moves); the depth is the data file's <Book> entries plus
// the open orders of all accounts (DepthChanged sends it again when they change).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace TradingServer
{
    static class History
    {
        class Trade { public string Symbol; public DateTime Time; public double Price, Quantity; }
        static readonly List<Trade> trades = new List<Trade>();

        /// <summary>Records a trade (an order's execution or a price move) for the history replies.</summary>
        public static void Traded(string symbol, double price, double quantity)
        {
            lock (trades)
                trades.Add(new Trade { Symbol = symbol, Time = DateTime.Now, Price = price, Quantity = quantity });
        }

        /// <summary>The trades of one symbol since the start.</summary>
        static List<Trade> Since(string symbol)
        {
            lock (trades)
                return trades.Where(t => t.Symbol == symbol).ToList();
        }

        static string Time(DateTime time) { return time.ToString("d/M/yyyy HH:mm:ss", CultureInfo.InvariantCulture); }

        static DateTime Day(XmlElement e) { return DateTime.Today.AddDays(-Market.D(e, "daysAgo")).AddHours(Market.D(e, "hour", 12)); }

        /// <summary>From 166 to the end of the day in 167 (d/M/yyyy); a missing date leaves that side open.</summary>
        static bool InPeriod(Dictionary<string, string> tags, DateTime time)
        {
            DateTime from, to;
            string[] formats = { "d/M/yyyy", "d/M/yyyy HH:mm:ss" };
            if (DateTime.TryParseExact(Handlers.Tag(tags, "166"), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out from) && time < from.Date)
                return false;
            return !DateTime.TryParseExact(Handlers.Tag(tags, "167"), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out to) || time < to.Date.AddDays(1);
        }

        /// <summary>SHR (14 symbol, 166/167 dates): one reply per price of the period, oldest first, then END 248=SHR.</summary>
        public static void Symbol(Session s, Dictionary<string, string> tags)
        {
            string symbol = Handlers.Tag(tags, "14");
            List<Trade> rows = s.Market.All("Price").Where(e => Market.A(e, "symbol") == symbol)
                .Select(e => new Trade { Symbol = symbol, Time = Day(e), Price = Market.D(e, "price"), Quantity = Market.D(e, "quantity") }).ToList();
            rows.AddRange(Since(symbol));
            foreach (Trade t in rows.Where(t => InPeriod(tags, t.Time)).OrderBy(t => t.Time))
                s.Send("SHR", s.Market.Builder.MarketWatch_SymbolHistorical(new[] { symbol, Time(t.Time), Market.N(t.Price), Market.N(t.Quantity, "0") }));
            s.Send("END", s.Market.Builder.Message_End("SHR"));
        }

        /// <summary>IHR (199 index): the index's series and its value now, then END 248=IHR.</summary>
        public static void Index(Session s, Dictionary<string, string> tags)
        {
            string index = Handlers.Tag(tags, "199");
            foreach (XmlElement e in s.Market.All("IndexValue").Where(e => Market.A(e, "index") == index).OrderBy(Day))
                s.Send("IHR", s.Market.Builder.MarketWatch_IndexHistorical(new[] { index, Time(Day(e)), Market.A(e, "value") }));
            XmlElement now = s.Market.Find("Index", "id", index);
            if (now != null)
                s.Send("IHR", s.Market.Builder.MarketWatch_IndexHistorical(new[] { index, Market.Now(), Market.A(now, "value") }));
            s.Send("END", s.Market.Builder.Message_End("IHR"));
        }

        /// <summary>THR (14 symbol, 166/167 dates): the trades made since the start in the period, then END 248=THR.</summary>
        public static void Trades(Session s, Dictionary<string, string> tags)
        {
            string symbol = Handlers.Tag(tags, "14");
            foreach (Trade t in Since(symbol).Where(t => InPeriod(tags, t.Time)).OrderBy(t => t.Time))
                s.Send("THR", s.Market.Builder.MarketWatch_TransactionHistorical(new[] { symbol, Time(t.Time), Market.N(t.Price), Market.N(t.Quantity, "0") }));
            s.Send("END", s.Market.Builder.Message_End("THR"));
        }

        /// <summary>
        /// DBO: ten ask (price, volume) pairs from tag 47, then ten bid pairs from 67. DBP: five
        /// bid levels (price, orders, volume) from 87, then five ask levels from 102.
        /// </summary>
        public static void SendDepth(Session s, string symbol)
        {
            Market m = s.Market;
            List<Tuple<string, double, double>> book = m.All("Book").Where(e => Market.A(e, "symbol") == symbol)
                .Select(e => Tuple.Create(Market.A(e, "side"), Market.D(e, "price"), Market.D(e, "quantity"))).ToList();
            book.AddRange(Orders.Open(m).Where(o => Market.A(o, "symbol") == symbol)
                .Select(o => Tuple.Create(Market.A(o, "side") == "Buy" ? "B" : "S", Market.D(o, "price"), Market.D(o, "remaining"))));
            var asks = book.Where(o => o.Item1 == "S").OrderBy(o => o.Item2).ToList();
            var bids = book.Where(o => o.Item1 == "B").OrderByDescending(o => o.Item2).ToList();
            List<string> orders = new List<string> { symbol };
            foreach (var side in new[] { asks, bids })
                for (int i = 0; i < 10; i++)
                    orders.AddRange(i < side.Count ? new[] { Market.N(side[i].Item2), Market.N(side[i].Item3, "0") } : new[] { "", "" });
            List<string> prices = new List<string> { symbol };
            foreach (var side in new[] { bids, asks })
            {
                var levels = side.GroupBy(o => o.Item2).ToList();
                for (int i = 0; i < 5; i++)
                    prices.AddRange(i < levels.Count ? new[] { Market.N(levels[i].Key), levels[i].Count().ToString(), Market.N(levels[i].Sum(o => o.Item3), "0") } : new[] { "", "", "" });
            }
            s.Send("DBO", m.Builder.MarketWatch_DepthByOrder(orders.ToArray()));
            s.Send("DBP", m.Builder.MarketWatch_DepthByPrice(prices.ToArray()));
        }

        /// <summary>After login: the depth of every symbol.</summary>
        public static void SendAllDepth(Session s, List<string> sent)
        {
            foreach (XmlElement e in s.Market.All("Symbol"))
                SendDepth(s, Market.A(e, "symbol"));
            sent.AddRange(new[] { "DBO", "DBP" });
        }

        /// <summary>For the orders code: a symbol's open orders changed; every logged-in client gets its depth.</summary>
        public static void DepthChanged(Market m, string symbol)
        {
            foreach (Session s in m.Sessions())
                if (s.Account != null)
                    SendDepth(s, symbol);
        }
    }
}
