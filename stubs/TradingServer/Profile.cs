// Stand-in for the trading server, which can't be had: the account's own settings. Password and
// login changes (CP, CL) and the market-watch views (NCUST creates, CUST chooses; an account's
// views are <View> elements of its <Account>, sent as NCUST at login) kept in memory.
using System.Collections.Generic;
using System.Xml;

namespace TradingServer
{
    static class Profile
    {
        /// <summary>
        /// CP (163 old, 164 new) and CL (163 password, 165 new login): a wrong password is refused
        /// with CF 124=type, 58=reason; a right one changes the account and answers 124=type, 125=text.
        /// </summary>
        public static void Change(Session s, Dictionary<string, string> tags)
        {
            string type = Handlers.Tag(tags, "3");
            if (s.Account == null)
                return;
            if (s.Account.GetAttribute("password") != Handlers.Tag(tags, "163"))
            {
                s.Send("CF", "124=" + type + (char)1 + "58=Wrong password" + (char)1);
                return;
            }
            if (type == "CP")
                s.Account.SetAttribute("password", Handlers.Tag(tags, "164"));
            else
                s.Account.SetAttribute("login", Handlers.Tag(tags, "165"));
            s.Send("CF", s.Market.Builder.MarketWatch_Confirmation(new[] { type, type == "CP" ? "Password changed" : "Login changed" }));
        }

        /// <summary>NCUST: stores the view (a view of the same name is replaced).</summary>
        public static void NewView(Session s, Dictionary<string, string> tags)
        {
            if (s.Account == null)
                return;
            XmlElement view = Find(s, Handlers.Tag(tags, "251"));
            if (view == null)
                view = (XmlElement)s.Account.AppendChild(s.Account.OwnerDocument.CreateElement("View"));
            foreach (string tag in new[] { "251", "252", "253", "254" })
                view.SetAttribute("t" + tag, Handlers.Tag(tags, tag));
        }

        /// <summary>CUST: answers with the chosen view (251 only for "All").</summary>
        public static void ChooseView(Session s, Dictionary<string, string> tags)
        {
            XmlElement view = s.Account == null ? null : Find(s, Handlers.Tag(tags, "251"));
            s.Send("CUST", view == null ? "251=" + Handlers.Tag(tags, "251") + (char)1 : Body(s.Market, view));
        }

        public static string Body(Market m, XmlElement view)
        {
            return m.Builder.Customization_Message(view.GetAttribute("t251"), view.GetAttribute("t252"), view.GetAttribute("t253").Split('|'), view.GetAttribute("t254"));
        }

        static XmlElement Find(Session s, string name)
        {
            return s.Market.All("View", s.Account).Find(v => v.GetAttribute("t251") == name);
        }
    }
}
