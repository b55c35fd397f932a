// Stand-in for the trading server, which can't be had: the orders of the accounts. NBS, UO and CO
// place, change and cancel an order; ODR lists its executions. Orders live in the data as
// <Order> elements under their <Account>, executions as <Execution> elements under the order.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace TradingServer
{
    static class Orders
    {
        static int nextOrder = 0, nextExecution = 0;

        static string A(XmlElement e, string name, string fallback = "") { return Market.A(e, name, fallback); }
        static double D(XmlElement e, string name, double fallback = 0) { return Market.D(e, name, fallback); }
        static string N(double value, string format = "0.00") { return Market.N(value, format); }

        static double Number(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>The open orders of every account (remaining quantity above 0), e.g. for market depth.</summary>
        public static List<XmlElement> Open(Market m)
        {
            List<XmlElement> open = new List<XmlElement>();
            foreach (XmlElement account in m.All("Account"))
                open.AddRange(m.All("Order", account).FindAll(o => D(o, "remaining") > 0));
            return open;
        }

        /// <summary>Market, authority and broker ratios of the value (at least the market's minimum) plus VAT on the market and broker parts.</summary>
        public static double Commission(Market m, XmlElement symbol, double value)
        {
            XmlElement market = m.Find("Market", "id", A(symbol, "market")) ?? m.Root;
            double mr = value * D(market, "marketRatio"), ar = value * D(market, "authorityRatio"), br = value * D(market, "brokerRatio");
            XmlElement from = m.Find("Currency", "symbol", A(market, "minimumRatioCurrency")), to = m.Find("Currency", "symbol", A(symbol, "currency"));
            double minimum = D(market, "minimumRatio") * (from == null ? 1 : D(from, "rate", 1)) / (to == null ? 1 : D(to, "rate", 1));
            if (mr + ar + br < minimum)
            {
                mr = br = minimum / 2;
                ar = 0;
            }
            return Math.Round(mr + ar + br + (mr + br) * D(market, "vat"), 2);
        }

        static void Confirm(Session s, string type, string text)
        {
            s.Send("CF", s.Market.Builder.MarketWatch_Confirmation(new[] { type, text }));
        }

        static XmlElement Balance(Market m, XmlElement account, string name, string key, string value)
        {
            XmlElement e = m.All(name, account).Find(x => A(x, key) == value);
            if (e == null)
            {
                e = (XmlElement)account.AppendChild(m.Data.CreateElement(name));
                e.SetAttribute(key, value);
            }
            return e;
        }

        /// <summary>
        /// The pending buy value (with commission) of the currency and the pending sell quantity
        /// of the symbol come from the open orders; both balances go to the client.
        /// </summary>
        static void SendBalances(Session s, XmlElement symbol)
        {
            Market m = s.Market;
            double pendingBuy = 0, pendingSell = 0;
            foreach (XmlElement o in m.All("Order", s.Account))
            {
                XmlElement other = m.Find("Symbol", "symbol", A(o, "symbol"));
                double remaining = D(o, "remaining");
                if (remaining <= 0 || other == null)
                    continue;
                if (A(o, "side") == "Sell" && A(o, "symbol") == A(symbol, "symbol"))
                    pendingSell += remaining;
                else if (A(o, "side") == "Buy" && A(other, "currency") == A(symbol, "currency"))
                    pendingBuy += remaining * D(o, "price") + Commission(m, other, remaining * D(o, "price"));
            }
            XmlElement cash = Balance(m, s.Account, "Cash", "currency", A(symbol, "currency"));
            cash.SetAttribute("pendingBuy", N(pendingBuy));
            XmlElement shares = Balance(m, s.Account, "Shares", "symbol", A(symbol, "symbol"));
            shares.SetAttribute("pendingSell", N(pendingSell, "0"));
            s.Send("FB", m.Builder.MarketWatch_FinancialBalance(new[] { A(cash, "currency"), A(cash, "amount", "0"), A(cash, "pendingBuy", "0"), A(cash, "filledSell", "0") }));
            s.Send("SB", m.Builder.MarketWatch_ShareBalance(new[] { A(shares, "symbol"), A(shares, "quantity", "0"), A(shares, "pendingSell", "0"), A(shares, "filledBuy", "0") }));
        }

        static string Status(Market m, XmlElement o)
        {
            XmlElement symbol = m.Find("Symbol", "symbol", A(o, "symbol"));
            XmlElement side = m.Find("Side", "english", A(o, "side"));
            return m.Builder.MarketWatch_OrdersStatus(new[] { A(o, "id"), A(symbol, "shareId"), A(o, "status"), side == null ? "" : A(side, "id"),
                A(o, "validity"), A(o, "priceType"), A(o, "price"), A(o, "time"), A(o, "gtd"), A(o, "quantity"), A(o, "remaining"), A(o, "executed", "0"), A(o, "state", "------") });
        }

        static string DailyTrade(Market m, XmlElement account, XmlElement o, XmlElement x)
        {
            XmlElement symbol = m.Find("Symbol", "symbol", A(o, "symbol"));
            XmlElement side = m.Find("Side", "english", A(o, "side"));
            return m.Builder.MarketWatch_Broker_DailyTrades(new[] { A(o, "id"), A(x, "id"), A(symbol, "shareId"), A(x, "time"), A(x, "quantity"), A(o, "remaining"),
                A(o, "executed", "0"), A(x, "price"), A(x, "price"), side == null ? "" : A(side, "id"), A(o, "status"), A(account, "number"), A(account, "arabicName"),
                A(account, "englishName"), "", "", "True", "" });
        }

        /// <summary>Login: the account's orders and today's executions.</summary>
        public static void SendAccount(Session s, List<string> sent)
        {
            Market m = s.Market;
            string today = DateTime.Now.ToString("d/M/yyyy", CultureInfo.InvariantCulture) + " ";
            foreach (XmlElement o in m.All("Order", s.Account))
            {
                s.Send("OS", Status(m, o));
                foreach (XmlElement x in m.All("Execution", o))
                    if (A(x, "time").StartsWith(today))
                        s.Send("DT", DailyTrade(m, s.Account, o, x));
            }
            if (m.All("Order", s.Account).Count > 0)
                sent.AddRange(new[] { "OS", "DT" });
        }

        /// <summary>
        /// A market order, or a limit that reaches the opposite best price, executes its remaining
        /// quantity at that price: cash and shares change, the symbol's last trade, volume and
        /// value change for every client, and the client gets the daily trade.
        /// </summary>
        static void Match(Session s, XmlElement o, XmlElement symbol)
        {
            Market m = s.Market;
            bool buy = A(o, "side") == "Buy";
            double best = D(symbol, buy ? "ask" : "bid");
            XmlElement priceType = m.Find("PriceType", "id", A(o, "priceType"));
            bool market = priceType != null && A(priceType, "english") == "Market";
            if (best <= 0 || !(market || (buy ? D(o, "price") >= best : D(o, "price") <= best)))
                return;
            double quantity = D(o, "remaining"), value = quantity * best, commission = Commission(m, symbol, value);
            XmlElement x = (XmlElement)o.AppendChild(m.Data.CreateElement("Execution"));
            x.SetAttribute("id", (++nextExecution).ToString());
            x.SetAttribute("quantity", N(quantity, "0"));
            x.SetAttribute("price", N(best));
            x.SetAttribute("time", Market.Now());
            x.SetAttribute("commission", N(commission));
            x.SetAttribute("net", N(buy ? value + commission : value - commission));
            o.SetAttribute("remaining", "0");
            o.SetAttribute("executed", N(D(o, "executed") + quantity, "0"));
            o.SetAttribute("status", "3");
            XmlElement cash = Balance(m, s.Account, "Cash", "currency", A(symbol, "currency"));
            cash.SetAttribute("amount", N(D(cash, "amount") + (buy ? -1 : 1) * D(x, "net")));
            XmlElement shares = Balance(m, s.Account, "Shares", "symbol", A(symbol, "symbol"));
            shares.SetAttribute("quantity", N(D(shares, "quantity") + (buy ? 1 : -1) * quantity, "0"));
            symbol.SetAttribute("last", N(best));
            History.Traded(A(symbol, "symbol"), best, quantity);
            symbol.SetAttribute("lastVolume", N(quantity, "0"));
            symbol.SetAttribute("trades", N(D(symbol, "trades") + 1, "0"));
            symbol.SetAttribute("volume", N(D(symbol, "volume") + quantity, "0"));
            symbol.SetAttribute("value", N(D(symbol, "value") + value));
            symbol.SetAttribute("high", N(Math.Max(D(symbol, "high", best), best)));
            symbol.SetAttribute("low", N(Math.Min(D(symbol, "low", best), best)));
            foreach (Session other in m.Sessions())
                if (other.Account != null)
                {
                    other.SendTicker(Handlers.Ticker(m, symbol));
                    other.Send("MW", Handlers.MarketWatchRecord(m, symbol));
                    other.Send("MW", Handlers.MarketStatistics(m));
                }
            s.Send("DT", DailyTrade(m, s.Account, o, x));
        }

        /// <summary>NBS: 14 symbol, 118 Buy/Sell, 119 price type, 120 quantity, 121 price, 122 validity, 123 GTD.</summary>
        public static void New(Session s, Dictionary<string, string> tags)
        {
            Market m = s.Market;
            XmlElement symbol = m.Find("Symbol", "symbol", Handlers.Tag(tags, "14"));
            double quantity = Number(Handlers.Tag(tags, "120")), price = Number(Handlers.Tag(tags, "121"));
            string side = Handlers.Tag(tags, "118");
            string reason = symbol == null ? "Unknown symbol" : quantity <= 0 || price <= 0 ? "Invalid quantity or price" : "";
            if (reason == "" && side == "Sell" && quantity > D(Balance(m, s.Account, "Shares", "symbol", A(symbol, "symbol")), "quantity") - D(Balance(m, s.Account, "Shares", "symbol", A(symbol, "symbol")), "pendingSell"))
                reason = "Not enough shares";
            if (reason == "" && side == "Buy")
            {
                XmlElement cash = Balance(m, s.Account, "Cash", "currency", A(symbol, "currency"));
                if (quantity * price + Commission(m, symbol, quantity * price) > D(cash, "amount") - D(cash, "pendingBuy"))
                    reason = "Buying power is not enough";
            }
            if (reason != "")
            {
                Confirm(s, "NBS", "Order rejected: " + reason);
                return;
            }
            XmlElement o = (XmlElement)s.Account.AppendChild(m.Data.CreateElement("Order"));
            o.SetAttribute("id", (++nextOrder).ToString());
            o.SetAttribute("symbol", A(symbol, "symbol"));
            o.SetAttribute("side", side);
            o.SetAttribute("priceType", Handlers.Tag(tags, "119"));
            o.SetAttribute("validity", Handlers.Tag(tags, "122"));
            o.SetAttribute("gtd", Handlers.Tag(tags, "123"));
            o.SetAttribute("quantity", N(quantity, "0"));
            o.SetAttribute("remaining", N(quantity, "0"));
            o.SetAttribute("price", N(price));
            o.SetAttribute("time", Market.Now());
            o.SetAttribute("status", "1");
            Match(s, o, symbol);
            s.Send("OS", Status(m, o));
            SendBalances(s, symbol);
            History.DepthChanged(m, A(symbol, "symbol"));
            Confirm(s, "NBS", "Order " + A(o, "id") + (A(o, "status") == "3" ? " executed" : " accepted"));
        }

        /// <summary>The open order 117 of the account, or null after telling the client why not.</summary>
        static XmlElement OpenOrder(Session s, Dictionary<string, string> tags, string type)
        {
            XmlElement o = s.Market.All("Order", s.Account).Find(e => A(e, "id") == Handlers.Tag(tags, "117"));
            if (o != null && D(o, "remaining") > 0)
                return o;
            Confirm(s, type, "Order " + Handlers.Tag(tags, "117") + " is not open");
            return null;
        }

        /// <summary>UO: 117 order, 120 total quantity (executed plus new remaining), 121 price.</summary>
        public static void Update(Session s, Dictionary<string, string> tags)
        {
            XmlElement o = OpenOrder(s, tags, "UO");
            if (o == null)
                return;
            double quantity = Number(Handlers.Tag(tags, "120")), price = Number(Handlers.Tag(tags, "121"));
            if (quantity <= D(o, "executed") || price <= 0)
            {
                Confirm(s, "UO", "Invalid quantity or price");
                return;
            }
            o.SetAttribute("quantity", N(quantity, "0"));
            o.SetAttribute("remaining", N(quantity - D(o, "executed"), "0"));
            o.SetAttribute("price", N(price));
            if (Handlers.Tag(tags, "123") != "")
                o.SetAttribute("gtd", Handlers.Tag(tags, "123"));
            XmlElement symbol = s.Market.Find("Symbol", "symbol", A(o, "symbol"));
            Match(s, o, symbol);
            s.Send("OS", Status(s.Market, o));
            SendBalances(s, symbol);
            History.DepthChanged(s.Market, A(symbol, "symbol"));
            Confirm(s, "UO", "Order " + A(o, "id") + " updated");
        }

        /// <summary>CO: 117 order; its remaining quantity is released.</summary>
        public static void Cancel(Session s, Dictionary<string, string> tags)
        {
            XmlElement o = OpenOrder(s, tags, "CO");
            if (o == null)
                return;
            o.SetAttribute("remaining", "0");
            o.SetAttribute("status", "4");
            s.Send("OS", Status(s.Market, o));
            SendBalances(s, s.Market.Find("Symbol", "symbol", A(o, "symbol")));
            History.DepthChanged(s.Market, A(o, "symbol"));
            Confirm(s, "CO", "Order " + A(o, "id") + " cancelled");
        }

        /// <summary>
        /// ODR: one reply per execution of order 117 (120 quantity, 121 price, 135 time, 265 id, 266 net
        /// value).
        /// </summary>
        public static void Details(Session s, Dictionary<string, string> tags)
        {
            XmlElement o = s.Market.All("Order", s.Account).Find(e => A(e, "id") == Handlers.Tag(tags, "117"));
            if (o != null)
                foreach (XmlElement x in s.Market.All("Execution", o))
                    s.Send("ODR", s.Market.Builder.MarketWatch_OrderDetailsMessage(new[] { A(x, "quantity"), A(x, "price"), A(x, "time"), A(x, "id"), A(x, "net") }));
        }
    }
}
