// Stand-in for the trading server, which can't be had: one client connection. Client frames are
// EncryptedKey \x01 EncryptedMessage \x02 (ClientForm.SendToServer); replies are framed with
// MarketWatch_FinalRecord and sent the same way, ticker frames (247=TIC) in the clear.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using BlowfishRSAEncr;

namespace TradingServer
{
    class Session
    {
        readonly Socket socket;
        public readonly Market Market;
        int sequenceNumber = 1;
        /// <summary>The logged-in account of the data file, null before a login succeeds.</summary>
        public XmlElement Account;
        public string Language = "English";

        public Session(Socket socket, Market market)
        {
            this.socket = socket;
            Market = market;
        }

        public void Run()
        {
            Console.WriteLine("connected " + socket.RemoteEndPoint);
            byte[] buffer = new byte[65536];
            string rest = "";
            try
            {
                int count;
                while ((count = socket.Receive(buffer)) > 0)
                {
                    string[] frames = (rest + Encoding.UTF8.GetString(buffer, 0, count)).Split('\x02');
                    rest = frames[frames.Length - 1];
                    for (int i = 0; i < frames.Length - 1; i++)
                        if (frames[i] != "")
                            Handle(frames[i]);
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            Console.WriteLine("disconnected");
            Market.Remove(this);
            socket.Close();
        }

        void Handle(string frame)
        {
            try
            {
                string[] parts = frame.Split('\x01');
                string message = new BlowfishAndRsa().Decrypt(parts[0], parts[1])[1];
                Dictionary<string, string> tags = new Dictionary<string, string>();
                foreach (string field in message.TrimEnd('\x02').Split('\x01'))
                {
                    int equal = field.IndexOf('=');
                    if (equal > 0)
                        tags[field.Substring(0, equal)] = field.Substring(equal + 1);
                }
                string type = Handlers.Tag(tags, "3");
                Action<Session, Dictionary<string, string>> handler;
                if (Handlers.ByType.TryGetValue(type, out handler))
                {
                    Console.WriteLine("<- " + type + (Account != null ? " " + Account.GetAttribute("number") : ""));
                    lock (Market)
                        handler(this, tags);
                }
                else
                    Console.WriteLine("<- " + type + " (ignored)");
            }
            catch (Exception ex)
            {
                Console.WriteLine("bad frame: " + ex.Message);
            }
        }

        /// <summary>Frames a reply (tags 1, 2, 3, body, 7) and sends it encrypted.</summary>
        public void Send(string type, string body)
        {
            lock (socket)
                SendEncrypted(Market.Builder.MarketWatch_FinalRecord(sequenceNumber++, type, body));
            SecondChannel.Send(Account, type, body);
        }

        /// <summary>The same with tags 4, 5 and 6 (client address, port, account) after tag 3.</summary>
        public void Send(string type, string accountNumber, string body)
        {
            lock (socket)
                SendEncrypted(Market.Builder.MarketWatch_FinalRecord(sequenceNumber++, type,
                    socket.RemoteEndPoint.ToString().Split(':')[0], socket.RemoteEndPoint.ToString().Split(':')[1], accountNumber, body));
        }

        public void SendTicker(string body)
        {
            Write(Market.Builder.MarketWatch_FinalRecord("TIC", body));
        }

        void SendEncrypted(string message)
        {
            BlowfishAndRsa security = new BlowfishAndRsa();
            security.Encrypt(security.GenerateRandomKey(), message);
            Write(security.EncryptedKey + (char)1 + security.EncryptedMessage + (char)2);
        }

        void Write(string text)
        {
            try
            {
                lock (socket)
                    socket.Send(Encoding.UTF8.GetBytes(text));
            }
            catch (Exception ex)
            {
                Console.WriteLine("send failed: " + ex.Message);
            }
        }
    }
}
