// Stand-in for the trading server, which can't be had: balances and statements of the logged-in
// account. They are computed from the data file's opening positions and what happened since the
// start: the executions the orders code keeps (<Execution> under each <Order> of the account) and
// the currency exchanges (<Exchange> under the account), valued at the symbols' current prices and
// the currencies' rates. Every reply line carries the request's code and the reply ends with END
// (248 = that code).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace TradingServer
{
    static class Statements
    {
        static int nextExchange = 0;

        static string A(XmlElement e, string name, string fallback = "") { return Market.A(e, name, fallback); }
        static double D(XmlElement e, string name, double fallback = 0) { return Market.D(e, name, fallback); }
        static string N(double value, string format = "0.00") { return Market.N(value, format); }

        /// <summary>One cash or share movement: an execution, or one side of an exchange (Code "CE").</summary>
        class Move
        {
            public DateTime Time;
            public string Code, Voucher, Symbol, Currency, Side = "";
            public double Quantity, Price, Cash, Commission;
        }

        static DateTime Date(string text)
        {
            DateTime date;
            string[] formats = { "d/M/yyyy HH:mm:ss", "d/M/yyyy" };
            return DateTime.TryParseExact(text, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.Today;
        }

        static string Day(DateTime date) { return date.ToString("d/M/yyyy", CultureInfo.InvariantCulture); }

        static double Number(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                || double.TryParse(text, out value) ? value : 0;
        }

        /// <summary>Value of one unit of the currency in the base currency (the data file's rate).</summary>
        static double Rate(Market m, string currency)
        {
            XmlElement c = m.Find("Currency", "symbol", currency);
            return c == null ? 1 : D(c, "rate", 1);
        }

        static List<Move> Moves(Market m, XmlElement account)
        {
            List<Move> moves = new List<Move>();
            foreach (XmlElement o in m.All("Order", account))
                foreach (XmlElement x in m.All("Execution", o))
                {
                    XmlElement symbol = m.Find("Symbol", "symbol", A(o, "symbol"));
                    bool buy = A(o, "side") == "Buy";
                    moves.Add(new Move { Time = Date(A(x, "time")), Code = A(x, "id"), Voucher = A(o, "id"), Symbol = A(o, "symbol"), Currency = A(symbol, "currency"),
                        Side = buy ? "1" : "2", Quantity = (buy ? 1 : -1) * D(x, "quantity"), Price = D(x, "price"), Cash = (buy ? -1 : 1) * D(x, "net"), Commission = D(x, "commission") });
                }
            foreach (XmlElement e in m.All("Exchange", account))
            {
                moves.Add(new Move { Time = Date(A(e, "time")), Code = "CE", Voucher = "", Symbol = "", Currency = A(e, "from"), Cash = -D(e, "fromAmount") });
                moves.Add(new Move { Time = Date(A(e, "time")), Code = "CE", Voucher = "", Symbol = "", Currency = A(e, "to"), Cash = D(e, "toAmount") });
            }
            moves.Sort((a, b) => a.Time.CompareTo(b.Time));
            return moves;
        }

        /// <summary>The data file's cash of the currency: today's amount less what moved since the start.</summary>
        static double OpeningCash(Market m, XmlElement account, List<Move> moves, string currency)
        {
            XmlElement cash = m.All("Cash", account).Find(c => A(c, "currency") == currency);
            double amount = cash == null ? 0 : D(cash, "amount");
            foreach (Move move in moves)
                if (move.Currency == currency)
                    amount -= move.Cash;
            return amount;
        }

        /// <summary>Opening quantity and average cost (the Shares' cost, or the last close) of a symbol.</summary>
        static double OpeningShares(Market m, XmlElement account, List<Move> moves, string symbol, out double cost)
        {
            XmlElement shares = m.All("Shares", account).Find(e => A(e, "symbol") == symbol);
            XmlElement info = m.Find("Symbol", "symbol", symbol);
            cost = shares != null && shares.HasAttribute("cost") ? D(shares, "cost") : info == null ? 0 : D(info, "lastClose");
            double quantity = shares == null ? 0 : D(shares, "quantity");
            foreach (Move move in moves)
                if (move.Symbol == symbol)
                    quantity -= move.Quantity;
            return quantity;
        }

        /// <summary>
        /// Replays the symbol's executions until the end of the day till: the quantity held, its
        /// average cost (commission included) and the realized profit; profits gets each
        /// execution's realized profit (0 for a buy).
        /// </summary>
        static double Replay(Market m, XmlElement account, List<Move> moves, string symbol, DateTime till, out double cost, out double realized, Dictionary<Move, double> profits)
        {
            double quantity = OpeningShares(m, account, moves, symbol, out cost);
            realized = 0;
            foreach (Move move in moves)
            {
                if (move.Symbol != symbol || move.Time >= till.Date.AddDays(1))
                    continue;
                double profit = 0;
                if (move.Quantity > 0)
                {
                    cost = (quantity * cost - move.Cash) / (quantity + move.Quantity);
                    quantity += move.Quantity;
                }
                else
                {
                    profit = move.Cash + move.Quantity * cost;
                    quantity += move.Quantity;
                    realized += profit;
                }
                if (profits != null)
                    profits[move] = profit;
            }
            return quantity;
        }

        static void Line(Session s, string type, string serial, DateTime date, string code, string voucher, string kind, double debit, double credit, double balance, string notes)
        {
            s.Send(type, s.Market.Builder.MarketWatch_AccountSheet(new[] { serial, Day(date), code, voucher, kind, N(debit), N(credit), N(balance), notes }));
        }

        static void Total(Session s, string type, DateTime date, double debit, double credit, double balance)
        {
            Line(s, type, "T", date, "", "Total", "", debit, credit, balance, "");
            s.Send("END", s.Market.Builder.Message_End(type));
        }

        static string Kind(Move move)
        {
            return move.Code == "CE" ? "Exchange" : move.Side == "1" ? "Buy" : "Sell";
        }

        static string Notes(Move move)
        {
            return move.Code == "CE" ? "Currency exchange" : Kind(move) + " " + N(Math.Abs(move.Quantity), "0") + " " + move.Symbol + " at " + N(move.Price);
        }

        /// <summary>ASR: the cash of currency 126 (168 True: every currency, converted) from 166 to 167.</summary>
        public static void AccountSheet(Session s, Dictionary<string, string> tags)
        {
            Market m = s.Market;
            List<Move> moves = Moves(m, s.Account);
            string currency = Handlers.Tag(tags, "126");
            bool others = Handlers.Tag(tags, "168") == "True";
            DateTime from = Date(Handlers.Tag(tags, "166")), to = Date(Handlers.Tag(tags, "167"));
            double balance = 0, debit = 0, credit = 0;
            foreach (XmlElement cash in m.All("Cash", s.Account))
                if (others || A(cash, "currency") == currency)
                    balance += OpeningCash(m, s.Account, moves, A(cash, "currency")) * Rate(m, A(cash, "currency")) / Rate(m, currency);
            List<Move> period = new List<Move>();
            foreach (Move move in moves)
            {
                if (!others && move.Currency != currency || move.Time >= to.AddDays(1))
                    continue;
                double amount = move.Cash * Rate(m, move.Currency) / Rate(m, currency);
                if (move.Time < from)
                    balance += amount;
                else
                    period.Add(move);
            }
            Line(s, "ASR", "1", from, "", "", "", 0, 0, balance, "Opening balance");
            foreach (Move move in period)
            {
                double amount = move.Cash * Rate(m, move.Currency) / Rate(m, currency);
                balance += amount;
                debit += Math.Max(-amount, 0);
                credit += Math.Max(amount, 0);
                Line(s, "ASR", "1", move.Time, move.Code, move.Voucher, Kind(move), Math.Max(-amount, 0), Math.Max(amount, 0), balance, Notes(move) + (move.Currency != currency ? " (" + move.Currency + ")" : ""));
            }
            Total(s, "ASR", to, debit, credit, balance);
        }

        /// <summary>SSR: the shares of symbol 14 (all symbols when empty) from 166 to 167; bought is debit, sold credit.</summary>
        public static void ShareSheet(Session s, Dictionary<string, string> tags)
        {
            Market m = s.Market;
            List<Move> moves = Moves(m, s.Account);
            string symbol = Handlers.Tag(tags, "14");
            DateTime from = Date(Handlers.Tag(tags, "166")), to = Date(Handlers.Tag(tags, "167"));
            double balance = 0, debit = 0, credit = 0, cost;
            foreach (XmlElement e in m.All("Symbol"))
                if (symbol == "" || A(e, "symbol") == symbol)
                    balance += OpeningShares(m, s.Account, moves, A(e, "symbol"), out cost);
            List<Move> period = moves.FindAll(move => move.Symbol != "" && (symbol == "" || move.Symbol == symbol) && move.Time < to.AddDays(1));
            foreach (Move move in period)
                if (move.Time < from)
                    balance += move.Quantity;
            Line(s, "SSR", "1", from, "", "", "", 0, 0, balance, "Opening balance");
            foreach (Move move in period)
            {
                if (move.Time < from)
                    continue;
                balance += move.Quantity;
                debit += Math.Max(move.Quantity, 0);
                credit += Math.Max(-move.Quantity, 0);
                Line(s, "SSR", "1", move.Time, move.Code, move.Voucher, Kind(move), Math.Max(move.Quantity, 0), Math.Max(-move.Quantity, 0), balance, Notes(move));
            }
            Total(s, "SSR", to, debit, credit, balance);
        }

        /// <summary>
        /// PTR (currency 126, 168 every currency) and PDR (symbol 14): the realized profit of the
        /// executions from 166 to 167, a loss as debit and a profit as credit, the balance adding up.
        /// </summary>
        static void Profit(Session s, Dictionary<string, string> tags, string type)
        {
            Market m = s.Market;
            List<Move> moves = Moves(m, s.Account);
            string currency = Handlers.Tag(tags, "126"), symbol = Handlers.Tag(tags, "14");
            bool others = Handlers.Tag(tags, "168") == "True";
            DateTime from = Date(Handlers.Tag(tags, "166")), to = Date(Handlers.Tag(tags, "167"));
            Dictionary<Move, double> profits = new Dictionary<Move, double>();
            double cost, realized, balance = 0, debit = 0, credit = 0;
            foreach (XmlElement e in m.All("Symbol"))
                Replay(m, s.Account, moves, A(e, "symbol"), to, out cost, out realized, profits);
            foreach (Move move in moves)
            {
                if (!profits.ContainsKey(move) || move.Time < from || (type == "PDR" ? move.Symbol != symbol : !others && move.Currency != currency))
                    continue;
                if (type == "PTR" && move.Quantity > 0)
                    continue;
                double profit = type == "PTR" ? profits[move] * Rate(m, move.Currency) / Rate(m, currency) : profits[move];
                balance += profit;
                debit += Math.Max(-profit, 0);
                credit += Math.Max(profit, 0);
                Line(s, type, "1", move.Time, move.Code, move.Voucher, Kind(move), Math.Max(-profit, 0), Math.Max(profit, 0), balance, Notes(move));
            }
            Total(s, type, to, debit, credit, balance);
        }

        public static void ProfitTotal(Session s, Dictionary<string, string> tags) { Profit(s, tags, "PTR"); }

        public static void ProfitDetails(Session s, Dictionary<string, string> tags) { Profit(s, tags, "PDR"); }

        /// <summary>
        /// PR: the holdings at the end of day 167 in currency 126 (168 True: every currency,
        /// converted) of market 169, valued at the current prices, then the three summary lines
        /// (portfolio, cash available, total).
        /// </summary>
        public static void Portfolio(Session s, Dictionary<string, string> tags)
        {
            Market m = s.Market;
            List<Move> moves = Moves(m, s.Account);
            string currency = Handlers.Tag(tags, "126"), market = Handlers.Tag(tags, "169");
            bool others = Handlers.Tag(tags, "168") == "True";
            DateTime till = Date(Handlers.Tag(tags, "167"));
            List<double[]> lines = new List<double[]>();
            List<string> symbols = new List<string>();
            double totalCost = 0, totalValue = 0, totalRealized = 0, cash = 0;
            foreach (XmlElement e in m.All("Symbol"))
            {
                double cost, realized;
                double quantity = Replay(m, s.Account, moves, A(e, "symbol"), till, out cost, out realized, null);
                double rate = Rate(m, A(e, "currency")) / Rate(m, currency);
                if (!others && A(e, "currency") != currency || m.Find("Market", "id", market) != null && A(e, "market") != market)
                    continue;
                totalRealized += realized * rate;
                if (quantity <= 0)
                    continue;
                double price = D(e, "last") * rate;
                cost *= rate;
                lines.Add(new[] { quantity, cost, quantity * cost, price, quantity * price, realized * rate });
                symbols.Add(A(e, "symbol"));
                totalCost += quantity * cost;
                totalValue += quantity * price;
            }
            foreach (XmlElement c in m.All("Cash", s.Account))
                if (others || A(c, "currency") == currency)
                {
                    double amount = OpeningCash(m, s.Account, moves, A(c, "currency"));
                    foreach (Move move in moves)
                        if (move.Currency == A(c, "currency") && move.Time < till.Date.AddDays(1))
                            amount += move.Cash;
                    cash += amount * Rate(m, A(c, "currency")) / Rate(m, currency);
                }
            for (int i = 0; i < lines.Count; i++)
            {
                double[] l = lines[i];
                s.Send("PR", m.Builder.MarketWatch_Portfolio(new[] { (i + 1).ToString(), symbols[i], N(l[0], "0"), N(l[1], "0.000"), N(l[2]), N(totalCost == 0 ? 0 : l[2] / totalCost * 100),
                    N(l[1], "0.000"), N(l[3]), N(l[4]), N(totalValue == 0 ? 0 : l[4] / totalValue * 100), N(l[4] - l[2]), N(l[5]) }));
            }
            s.Send("PR", m.Builder.MarketWatch_Portfolio(new[] { "P", "", "", "", N(totalCost), "", "", "", N(totalValue), "", N(totalValue - totalCost), N(totalRealized) }));
            s.Send("PR", m.Builder.MarketWatch_Portfolio(new[] { "CA", "", "", "", "", "", "", "", N(cash), "", "", "" }));
            s.Send("PR", m.Builder.MarketWatch_Portfolio(new[] { "T", "", "", "", N(totalCost), "", "", "", N(totalValue + cash), "", N(totalValue - totalCost), N(totalRealized) }));
            s.Send("END", m.Builder.Message_End("PR"));
        }

        /// <summary>
        /// OBR: the bill of order 279 (its executions summed, the commission split by the market's
        /// ratios), then with 284 True one ticket per execution.
        /// </summary>
        public static void Bill(Session s, Dictionary<string, string> tags)
        {
            Market m = s.Market;
            string voucher = Handlers.Tag(tags, "279");
            List<Move> moves = Moves(m, s.Account).FindAll(move => move.Voucher == voucher && move.Code != "CE");
            if (moves.Count > 0)
            {
                XmlElement symbol = m.Find("Symbol", "symbol", moves[0].Symbol);
                XmlElement market = m.Find("Market", "id", A(symbol, "market")) ?? m.Root;
                double quantity = 0, value = 0, commission = 0, net = 0;
                foreach (Move move in moves)
                {
                    quantity += Math.Abs(move.Quantity);
                    value += Math.Abs(move.Quantity) * move.Price;
                    commission += move.Commission;
                    net += Math.Abs(move.Cash);
                }
                // The discount: the value times the discount of the customer commission rule whose
                // range holds it (0 without one).
                XmlElement rule = m.All("Commission").Find(e => A(e, "kind") == "customer" && D(e, "from") <= value && value <= D(e, "to"));
                double discount = rule == null ? 0 : value * D(rule, "discount");
                double[] parts = { D(market, "marketRatio"), D(market, "authorityRatio"), D(market, "brokerRatio"), 0 };
                parts[3] = (parts[0] + parts[2]) * D(market, "vat");
                double sum = parts[0] + parts[1] + parts[2] + parts[3];
                for (int i = 0; i < 4; i++)
                    parts[i] = sum == 0 ? 0 : Math.Round(commission * parts[i] / sum, 2);
                s.Send("OBR", m.Builder.MarketWatch_Bill(new[] { voucher, voucher, moves[0].Side, Day(moves[0].Time), moves[0].Currency, A(s.Account, "number"), A(s.Account, "number"),
                    A(s.Account, "englishName"), A(symbol, "englishName"), moves[0].Symbol, A(market, "englishName"), N(quantity, "0"), N(value / quantity, "0.000"), N(value),
                    N(parts[0]), N(parts[1]), N(parts[2]), N(discount), N(parts[3]), N(net), A(s.Account, "branch"), A(s.Account, "arabicBranch"),
                    A(s.Account, "poBox"), A(s.Account, "street"), A(s.Account, "fax"), A(s.Account, "city") }));
                if (Handlers.Tag(tags, "284") == "True")
                    foreach (Move move in moves)
                        s.Send("OBR", m.Builder.MarketWatch_Bill_Tickets(new[] { voucher, N(move.Price), N(Math.Abs(move.Quantity), "0"), N(Math.Abs(move.Quantity) * move.Price) }));
            }
            s.Send("END", m.Builder.Message_End("OBR"));
        }

        /// <summary>
        /// CE: 140 of currency 136 become 140 x 138 / 139 of currency 137 (rates in the base
        /// currency), refused past the available balance (amount less pending buy); both balances
        /// go back to the client.
        /// </summary>
        public static void Exchange(Session s, Dictionary<string, string> tags)
        {
            Market m = s.Market;
            string from = Handlers.Tag(tags, "136"), to = Handlers.Tag(tags, "137");
            double amount = Number(Handlers.Tag(tags, "140")), destinationRate = Number(Handlers.Tag(tags, "139"));
            XmlElement source = m.All("Cash", s.Account).Find(c => A(c, "currency") == from);
            if (source == null || from == to || amount <= 0 || destinationRate <= 0 || amount > D(source, "amount") - D(source, "pendingBuy"))
            {
                s.Send("CF", m.Builder.MarketWatch_Confirmation(new[] { "CE", "Currency exchange refused: not enough balance" }));
                return;
            }
            double converted = Math.Round(amount * Number(Handlers.Tag(tags, "138")) / destinationRate, 2);
            XmlElement destination = m.All("Cash", s.Account).Find(c => A(c, "currency") == to);
            if (destination == null)
            {
                destination = (XmlElement)s.Account.AppendChild(m.Data.CreateElement("Cash"));
                destination.SetAttribute("currency", to);
            }
            source.SetAttribute("amount", N(D(source, "amount") - amount));
            destination.SetAttribute("amount", N(D(destination, "amount") + converted));
            XmlElement exchange = (XmlElement)s.Account.AppendChild(m.Data.CreateElement("Exchange"));
            exchange.SetAttribute("id", (++nextExchange).ToString());
            exchange.SetAttribute("time", Market.Now());
            exchange.SetAttribute("from", from);
            exchange.SetAttribute("to", to);
            exchange.SetAttribute("fromAmount", N(amount));
            exchange.SetAttribute("toAmount", N(converted));
            foreach (XmlElement c in new[] { source, destination })
                s.Send("FB", m.Builder.MarketWatch_FinancialBalance(new[] { A(c, "currency"), A(c, "amount", "0"), A(c, "pendingBuy", "0"), A(c, "filledSell", "0") }));
            s.Send("CF", m.Builder.MarketWatch_Confirmation(new[] { "CE", "Currency exchange done" }));
        }
    }
}
