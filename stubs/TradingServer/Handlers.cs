// Stand-in for the trading server, which can't be had: what it answers per message type (tag 3;
// codes as listed in the README). A new request type is one more entry in ByType.
using System;
using System.Collections.Generic;
using System.Xml;
using windowsGenericServerDLL;

namespace TradingServer
{
    static class Handlers
    {
        public static readonly Dictionary<string, Action<Session, Dictionary<string, string>>> ByType =
            new Dictionary<string, Action<Session, Dictionary<string, string>>>
            {
                { "L", LogOn },
                { "RL", LogOn },
                { "HB", HeartBeat },
                { "CUST", Customization },
                { "RSST", SecondSocketStatus },
                { "LO", LogOut },
                { "SHR", History.Symbol },
                { "IHR", History.Index },
                { "THR", History.Trades },
                { "NEWsDet", News.Details },
                { "NBS", Orders.New },
                { "UO", Orders.Update },
                { "CO", Orders.Cancel },
                { "ODR", Orders.Details },
                { "CP", Profile.Change },
                { "CL", Profile.Change },
                { "NCUST", Profile.NewView },
                { "PR", Statements.Portfolio },
                { "ASR", Statements.AccountSheet },
                { "SSR", Statements.ShareSheet },
                { "PTR", Statements.ProfitTotal },
                { "PDR", Statements.ProfitDetails },
                { "OBR", Statements.Bill },
                { "CE", Statements.Exchange },
            };

        public static string Tag(Dictionary<string, string> tags, string tag)
        {
            string value;
            return tags.TryGetValue(tag, out value) ? value : "";
        }

        static string A(XmlElement e, string name, string fallback = "") { return Market.A(e, name, fallback); }
        static double D(XmlElement e, string name, double fallback = 0) { return Market.D(e, name, fallback); }
        static string N(double value, string format = "0.00") { return Market.N(value, format); }

        /// <summary>
        /// L and RL: a wrong login/password pair gets LR with the reason; a right one gets LA (account
        /// number in tag 6, names, settings), then on L the reference data, then the data the
        /// client clears on log out (RL comes after a log out that kept the reference tables),
        /// closed by END listing the types sent.
        /// </summary>
        static void LogOn(Session s, Dictionary<string, string> tags)
        {
            Market m = s.Market;
            WindowsGenericServerDLL b = m.Builder;
            XmlElement account = m.All("Account").Find(a => a.GetAttribute("login") == Tag(tags, "10") && a.GetAttribute("password") == Tag(tags, "11"));
            if (account == null)
            {
                s.Send("LR", "58=" + A(m.Root, "rejectText", "Invalid login name or password") + (char)1);
                return;
            }
            s.Account = account;
            s.Language = Tag(tags, "12") != "" ? Tag(tags, "12") : A(account, "language", "English");
            s.Send("LA", A(account, "number"), "246=" + A(account, "englishName") + (char)1 + "259=" + A(account, "arabicName") + (char)1 + "12=" + s.Language + (char)1
                + b.General_Settings_Message(new[] { A(account, "demo", "False"), A(account, "allowGTD", "False"), A(account, "gtdMaxDays", "0"), A(account, "allowConfirmation", "False") }));
            List<string> sent = new List<string> { "LA" };
            string date = DateTime.Now.ToString("d/M/yyyy");
            if (Tag(tags, "3") == "L")
            {
                SendAll(s, sent, "CI", m.All("Currency"), c => b.MarketWatch_CurrenciesInfo(new[] { A(c, "symbol"), A(c, "position"), A(c, "arabicName"), A(c, "englishName"), A(c, "divisionArabicName"), A(c, "divisionEnglishName"), A(c, "decimals", "2") }));
                SendAll(s, sent, "CR", m.All("Currency"), c => b.MarketWatch_CurrencyRates(new[] { A(c, "symbol"), date, A(c, "rate", "1") }));
                SendAll(s, sent, "CRS", m.All("Currency"), c => b.MarketWatch_ShamelCurrenciesRates(new[] { A(c, "symbol"), date, A(c, "rate", "1") }));
                SendAll(s, sent, "MI", m.All("Market"), k => b.MarketWatch_MarketInfo(new[] { A(k, "id"), A(k, "country"), A(k, "arabicName"), A(k, "englishName"),
                    A(k, "marketRatio", "0"), A(k, "authorityRatio", "0"), A(k, "brokerRatio", "0"), A(k, "vat", "0"), A(k, "upLimit", "0"), A(k, "downLimit", "0"),
                    A(k, "minimumRatio", "0"), A(k, "minimumRatioCurrency"), A(k, "minimumShares", "1"), A(k, "minimumValue", "0"), A(k, "minimumCurrency"),
                    A(k, "allOrNone", "False"), A(k, "sessionExpiredMinutes", "30"), A(k, "sessionWaitMinutes", "2") }));
                SendAll(s, sent, "SEC", m.All("Sector"), e => b.MarketWatch_SectorInfo(new[] { A(e, "id"), A(e, "arabicName"), A(e, "englishName") }));
                SendAll(s, sent, "SYM", m.All("Symbol"), e => b.MarketWatch_SymbolInfo(new[] { A(e, "shareId"), A(e, "symbol"), A(e, "arabicName"), A(e, "englishName"),
                    A(e, "currency"), A(e, "market"), A(e, "sector"), A(e, "state", "Ready"), N(Limit(m, e, 1)), N(Limit(m, e, -1)) }));
                SendAll(s, sent, "PT", m.All("PriceType"), e => b.MarketWatch_PriceTypes(new[] { A(e, "id"), A(e, "english"), A(e, "arabic") }));
                SendAll(s, sent, "PS", m.All("Side"), e => b.MarketWatch_PriceSides(new[] { A(e, "id"), A(e, "english"), A(e, "arabic") }));
                SendAll(s, sent, "OT", m.All("OrderType"), e => b.MarketWatch_OrderTypes(new[] { A(e, "id"), A(e, "english"), A(e, "arabic") }));
                SendAll(s, sent, "OST", m.All("OrderStatus"), e => b.MarketWatch_OrderStatusTypes(new[] { A(e, "id"), A(e, "english"), A(e, "arabic") }));
                SendAll(s, sent, "SR", m.All("SpecialRatio"), e => b.MarketWatch_SpecialRatios(new[] { A(e, "id"), A(e, "ratio") }));
                SendAll(s, sent, "SRT", m.All("SpecialRatioType"), e => b.MarketWatch_SpecialRatioTypes(new[] { A(e, "id"), A(e, "name") }));
                SendAll(s, sent, "SK", m.All("ShortcutKey"), e => b.MarketWatch_ShortcutKeys(new[] { A(e, "id"), A(e, "key"), A(e, "name") }));
            }
            Func<XmlElement, string> commission = e => b.MarketWatch_CustomerCommissions(new[] { A(e, "from"), A(e, "to"), A(e, "specialRatio"), A(e, "specialRatioType"), A(e, "value") });
            SendAll(s, sent, "CC", m.All("Commission").FindAll(e => A(e, "kind") == "customer"), commission);
            SendAll(s, sent, "DC", m.All("Commission").FindAll(e => A(e, "kind") == "deal"), commission);
            SendAll(s, sent, "STC", m.All("Market"), k => b.MarketWatch_State(new[] { "2", A(k, "id"), A(k, "state", "Open"), Market.Now() }));
            SendAll(s, sent, "MW", m.All("Symbol"), e => MarketWatchRecord(m, e));
            SendAll(s, sent, "MW", m.All("Index"), e => b.MarketWatch_Record("3", IndexValues(e)));
            s.Send("MW", MarketStatistics(m));
            // Pending buy / filled sell and pending sell / filled buy stay 0 until orders exist.
            SendAll(s, sent, "FB", m.All("Cash", account), c => b.MarketWatch_FinancialBalance(new[] { A(c, "currency"), A(c, "amount", "0"), A(c, "pendingBuy", "0"), A(c, "filledSell", "0") }));
            SendAll(s, sent, "SB", m.All("Shares", account), e => b.MarketWatch_ShareBalance(new[] { A(e, "symbol"), A(e, "quantity", "0"), A(e, "pendingSell", "0"), A(e, "filledBuy", "0") }));
            SendAll(s, sent, "NCUST", m.All("View", account), v => Profile.Body(m, v));
            Orders.SendAccount(s, sent);
            History.SendAllDepth(s, sent);
            News.SendAll(s, sent);
            s.Send("END", b.Message_End(string.Join(",", sent)));
        }

        static void SendAll(Session s, List<string> sent, string type, List<XmlElement> items, Func<XmlElement, string> body)
        {
            foreach (XmlElement item in items)
                s.Send(type, body(item));
            if (items.Count > 0 && !sent.Contains(type))
                sent.Add(type);
        }

        /// <summary>Limit up (direction 1) or down (-1) of a symbol: its market's percent of the last close.</summary>
        public static double Limit(Market m, XmlElement symbol, int direction)
        {
            XmlElement market = m.Find("Market", "id", A(symbol, "market")) ?? m.Root;
            double percent = D(market, direction > 0 ? "upLimit" : "downLimit", 10);
            return Math.Round(D(symbol, "lastClose") * (1 + direction * percent / 100), 2);
        }

        static string Direction(double change)
        {
            return change > 0 ? "+" : change < 0 ? "-" : "N";
        }

        /// <summary>Record 13=1; the values go to tags 14-31, 202, 203, 236 in MarketWatch_Record's order.</summary>
        public static string MarketWatchRecord(Market m, XmlElement e)
        {
            double last = D(e, "last"), close = D(e, "lastClose");
            double change = Math.Round(last - close, 2);
            return m.Builder.MarketWatch_Record("1", new[] {
                A(e, "symbol"), A(e, "bidVolume", "0"), A(e, "bid", "0"), A(e, "askVolume", "0"), A(e, "ask", "0"), N(last), A(e, "lastVolume", "0"),
                A(e, "trades", "0"), A(e, "volume", "0"), A(e, "value", "0"), N(close == 0 ? 0 : change / close * 100), Direction(change), N(change), N(close),
                A(e, "high", "0"), A(e, "low", "0"), A(e, "week52High", "0"), A(e, "week52Low", "0"), A(e, "pe", "0"), Market.Now(), A(e, "state", "Ready"),
                N(close), A(e, "trades", "0"), A(e, "value", "0") });
        }

        /// <summary>Record 13=3: index, value, initial value, direction, net change (unsigned), change %, high, low.</summary>
        static string[] IndexValues(XmlElement e)
        {
            double value = D(e, "value"), initial = D(e, "initial");
            double change = Math.Round(value - initial, 2);
            return new[] { A(e, "id"), N(value), N(initial), Direction(change), N(Math.Abs(change)), N(initial == 0 ? 0 : change / initial * 100), N(D(e, "high", value)), N(D(e, "low", value)) };
        }

        /// <summary>Record 13=2: the market's trades, volume and value, summed over its symbols.</summary>
        public static string MarketStatistics(Market m)
        {
            double trades = 0, volume = 0, value = 0;
            foreach (XmlElement e in m.All("Symbol"))
            {
                trades += D(e, "trades");
                volume += D(e, "volume");
                value += D(e, "value");
            }
            return m.Builder.MarketWatch_Record("2", new[] { N(trades, "0"), N(volume, "0"), N(value) });
        }

        /// <summary>Ticker frame body: best bid/ask (tags 14-18) and the last trade (100 symbol, 101 volume, 102 price).</summary>
        public static string Ticker(Market m, XmlElement e)
        {
            return m.Builder.MarketWatch_Ticker(new[] { A(e, "symbol"), A(e, "bidVolume", "0"), A(e, "bid", "0"), A(e, "askVolume", "0"), A(e, "ask", "0") })
                + "100=" + A(e, "symbol") + (char)1 + "101=" + A(e, "lastVolume", "0") + (char)1 + "102=" + A(e, "last") + (char)1;
        }

        static void HeartBeat(Session s, Dictionary<string, string> tags)
        {
            s.Send("HB", "8=" + Tag(tags, "8") + (char)1 + "223=0" + (char)1);
        }

        /// <summary>CUST: the client chose a market-watch view (251); it is kept for the session.</summary>
        static void Customization(Session s, Dictionary<string, string> tags)
        {
            if (s.Account != null)
                s.Account.SetAttribute("view", Tag(tags, "251"));
            Profile.ChooseView(s, tags);
        }

        /// <summary>RSST: 1 while the account's second channel is connected and authenticated, else 0.</summary>
        static void SecondSocketStatus(Session s, Dictionary<string, string> tags)
        {
            s.Send("RSST", s.Market.Builder.Server_SecondarySocket_Status(new[] { SecondChannel.State(s.Account) }));
        }

        static void LogOut(Session s, Dictionary<string, string> tags)
        {
            s.Account = null;
        }
    }
}
