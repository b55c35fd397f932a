// Stand-in for the trading server, which can't be had: news and notifications. They come from the
// data file's <News> and <Notification> elements and go out after login (NW, NT); one added while
// the server runs goes to every logged-in client. To add one, append a line to inbox.txt in the
// folder of the Connection.xml given (else of data.xml):
//   news Title|Full text      or      notification Text
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;

namespace TradingServer
{
    static class News
    {
        static int lastId;
        static Timer inbox;

        /// <summary>NW: 233 id, 232 read flag, 133 date, 413 market, 414 on the ticker, 415 breaking, 125 title.</summary>
        static string NewsBody(Market m, XmlElement e)
        {
            return m.Builder.MarketWatch_News(new[] { Market.A(e, "id"), "0", Market.A(e, "date", Market.Now()), Market.A(m.All("Market")[0], "id"), Market.A(e, "rotator", "True"), "False" })
                + "125=" + Market.A(e, "title") + (char)1;
        }

        /// <summary>NT: 231 text, 232 read flag, 133 date.</summary>
        static string NotificationBody(Market m, XmlElement e)
        {
            return m.Builder.MarketWatch_Notification(new[] { Market.A(e, "text"), "0", Market.A(e, "date", Market.Now()) });
        }

        /// <summary>After login: all news and notifications, inside the login batch.</summary>
        public static void SendAll(Session s, List<string> sent)
        {
            foreach (XmlElement e in s.Market.All("News"))
                s.Send("NW", NewsBody(s.Market, e));
            foreach (XmlElement e in s.Market.All("Notification"))
                s.Send("NT", NotificationBody(s.Market, e));
            sent.AddRange(new[] { "NW", "NT" });
        }

        /// <summary>NEWsDet (245 news id): the id (NewsDetail) and the full text in 125.</summary>
        public static void Details(Session s, Dictionary<string, string> tags)
        {
            XmlElement e = s.Market.Find("News", "id", Handlers.Tag(tags, "245"));
            if (e != null)
                s.Send("NEWsDet", s.Market.Builder.NewsDetail(new[] { Market.A(e, "id") }) + "125=" + Market.A(e, "text") + (char)1);
        }

        /// <summary>Adds an item from a line ("news Title|Text" or "notification Text") and sends it to every logged-in client.</summary>
        public static void Add(Market m, string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            if (words.Length < 2)
                return;
            lock (m)
            {
                bool news = words[0].ToLower() == "news";
                XmlElement e = m.Data.CreateElement(news ? "News" : "Notification");
                e.SetAttribute("date", Market.Now());
                if (news)
                {
                    foreach (XmlElement old in m.All("News"))
                        lastId = Math.Max(lastId, (int)Market.D(old, "id"));
                    string[] parts = words[1].Split(new[] { '|' }, 2);
                    e.SetAttribute("id", (++lastId).ToString());
                    e.SetAttribute("title", parts[0]);
                    e.SetAttribute("text", parts.Length > 1 ? parts[1] : parts[0]);
                }
                else if (words[0].ToLower() == "notification")
                    e.SetAttribute("text", words[1]);
                else
                    return;
                m.Root.AppendChild(e);
                Console.WriteLine("added " + e.Name);
                foreach (Session s in m.Sessions())
                    if (s.Account != null)
                        s.Send(news ? "NW" : "NT", news ? NewsBody(m, e) : NotificationBody(m, e));
            }
        }

        /// <summary>Adds the lines appended to inbox.txt in the folder, looking once a second.</summary>
        public static void Watch(Market m, string folder)
        {
            string path = Path.Combine(folder, "inbox.txt");
            int done = File.Exists(path) ? File.ReadAllLines(path).Length : 0;
            inbox = new Timer(unused =>
            {
                try
                {
                    string[] lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
                    for (; done < lines.Length; done++)
                        Add(m, lines[done]);
                }
                catch (IOException) { }
            }, null, 1000, 1000);
        }
    }
}
