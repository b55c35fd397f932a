// Stand-in for the trading server's second channel (the client's secondport) and its mail-notice
// service, which can't be had. ConnectionClassDLL.ConnectionClass connects here: the channel
// announces its security mode (SCM=HIGH, MEDIUM or LOW; data.xml attribute secondSecurity) asking
// for authentication (SR=STATUS_K), checks AUTH's "RSA"-encrypted login (UN) and password (UP)
// against the account UMID and answers SR=STATUS_F, or SR=STATUS_I for a wrong pair (the client
// sends AUTH again; the third refusal closes the channel). Once authenticated the client reads the
// socket as it reads the main one, so the account's live messages go out framed and encrypted as on
// the main channel. Mail notices (SendMailMessage_*: KIND \x01 KEY \x02 value \x01 ... |) are
// written, one line of fields each, to outbox.txt beside the program instead of being mailed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using BlowfishRSAEncr;

namespace TradingServer
{
    class SecondChannel
    {
        static readonly List<SecondChannel> authenticated = new List<SecondChannel>();
        public static readonly string Outbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outbox.txt");
        readonly Socket socket;
        readonly Market market;
        readonly string mode;
        XmlElement account;
        int sequenceNumber = 1;

        SecondChannel(Socket socket, Market market)
        {
            this.socket = socket;
            this.market = market;
            mode = Market.A(market.Root, "secondSecurity", "HIGH").ToUpper();
        }

        public static void Listen(Market market, string ip, string port)
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(ip), int.Parse(port));
            try
            {
                listener.Start();
            }
            catch (SocketException ex)
            {
                // The main channel serves on without it.
                Console.WriteLine("TradingServer: no second channel on " + ip + ":" + port + ": " + ex.Message);
                return;
            }
            Console.WriteLine("TradingServer: second channel on " + ip + ":" + port);
            new Thread(() =>
            {
                while (true)
                    new Thread(new SecondChannel(listener.AcceptSocket(), market).Run) { IsBackground = true }.Start();
            }) { IsBackground = true }.Start();
        }

        /// <summary>RSST's 262: "1" while the account has an authenticated second channel.</summary>
        public static string State(XmlElement account)
        {
            lock (authenticated)
                return authenticated.Exists(c => c.account == account) ? "1" : "0";
        }

        /// <summary>The account's live messages (order status, balances) go out on its second channels too.</summary>
        public static void Send(XmlElement account, string type, string body)
        {
            if (account == null || type != "OS" && type != "FB" && type != "SB")
                return;
            lock (authenticated)
                foreach (SecondChannel c in authenticated.FindAll(c => c.account == account))
                {
                    BlowfishAndRsa security = new BlowfishAndRsa();
                    security.Encrypt(security.GenerateRandomKey(), c.market.Builder.MarketWatch_FinalRecord(c.sequenceNumber++, type, body));
                    c.Write(security.EncryptedKey + (char)1 + security.EncryptedMessage + (char)2);
                }
        }

        void Run()
        {
            Console.WriteLine("second channel connected " + socket.RemoteEndPoint);
            Reply("SR=STATUS_K");
            byte[] buffer = new byte[65536];
            string text = "";
            int count, refused = 0;
            try
            {
                while (refused < 3 && (count = socket.Receive(buffer)) > 0)
                {
                    text += Encoding.UTF8.GetString(buffer, 0, count);
                    // \x02 payload \x02 is a TIMW message, anything else a mail record ending with '|'.
                    int end;
                    while (text != "" && (end = text[0] == '\x02' ? text.IndexOf('\x02', 1) : text.IndexOf('|')) >= 0)
                    {
                        string piece = text[0] == '\x02' ? text.Substring(1, end - 1) : text.Substring(0, end);
                        bool mail = text[0] != '\x02';
                        text = text.Substring(end + 1);
                        if (mail)
                            Mail(piece);
                        else if (piece != "" && account == null && !Authenticate(piece))
                            refused++;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("second channel: " + ex.Message);
            }
            lock (authenticated)
                authenticated.Remove(this);
            Console.WriteLine("second channel disconnected");
            socket.Close();
        }

        /// <summary>AUTH in the announced mode; answers STATUS_F or STATUS_I.</summary>
        bool Authenticate(string payload)
        {
            BlowfishAndRsa security = new BlowfishAndRsa();
            string message = mode == "HIGH" ? security.Decrypt(payload.Split('\x01')[0], payload.Split('\x01')[1])[1]
                : mode == "MEDIUM" ? security.Decrypt_RSA(payload) : payload;
            Dictionary<string, string> tags = new Dictionary<string, string>();
            foreach (string field in message.Split('\x01'))
                if (field.IndexOf('=') > 0)
                    tags[field.Substring(0, field.IndexOf('='))] = field.Substring(field.IndexOf('=') + 1);
            XmlElement found;
            lock (market)
                found = market.All("Account").Find(a => a.GetAttribute("number") == Handlers.Tag(tags, "UMID")
                    && a.GetAttribute("login") == security.Decrypt_RSA(Handlers.Tag(tags, "UN")) && a.GetAttribute("password") == security.Decrypt_RSA(Handlers.Tag(tags, "UP")));
            Console.WriteLine("second channel <- " + Handlers.Tag(tags, "3") + " " + Handlers.Tag(tags, "UMID") + (found != null ? " accepted" : " refused"));
            if (Handlers.Tag(tags, "3") != "AUTH" || found == null)
            {
                Reply("SR=STATUS_I");
                return false;
            }
            Reply("SR=STATUS_F");
            account = found;
            lock (authenticated)
                authenticated.Add(this);
            return true;
        }

        /// <summary>A message of ConnectionClass's kind: SCM=mode with the body as the mode carries it.</summary>
        void Reply(string body)
        {
            BlowfishAndRsa security = new BlowfishAndRsa();
            if (mode == "HIGH")
            {
                security.Encrypt(security.GenerateRandomKey(), body);
                Write("\x02SCM=HIGH\x01H1=" + security.EncryptedKey + "\x01H2=" + security.EncryptedMessage + "\x02");
            }
            else if (mode == "MEDIUM")
                Write("\x02SCM=MEDIUM\x01M1=" + security.Encrypt_RSA(body) + "\x02");
            else
                Write("SCM=LOW\x01" + body + "\x01");
        }

        /// <summary>One outbox line: time, kind, then KEY=value per field.</summary>
        void Mail(string record)
        {
            string[] fields = record.Split('\x01');
            StringBuilder line = new StringBuilder(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + fields[0]);
            for (int i = 1; i < fields.Length; i++)
                if (fields[i] != "")
                    line.Append("\t" + fields[i].Replace('\x02', '='));
            lock (Outbox)
                File.AppendAllText(Outbox, line + Environment.NewLine);
            Console.WriteLine("second channel <- mail " + fields[0]);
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
                Console.WriteLine("second channel send failed: " + ex.Message);
            }
        }
    }
}
