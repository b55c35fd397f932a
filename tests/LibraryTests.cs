/*
 * Checks the client's support libraries one at a time, each without a running client. It covers
 * the connection settings file, Blowfish and RSA encryption, the framing of messages with length
 * and checksum, amounts written in Arabic and English words, saved form placement, and the cancel
 * log. Tests that write files use their own new folder under the temp path, and the connection
 * test puts the working directory back when it finishes.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        private static string NewFolder()
        {
            // The GUID in N format is 32 hex digits with no hyphens, so each call gets a distinct
            // folder name that is safe to use as a path.
            string dir = Path.Combine(Path.GetTempPath(), "lib-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ConnectionSettingsWrittenAreReadBack()
        {
            // The old working directory is kept so that the finally block can restore it for the
            // tests that follow, even if an assert fails.
            string old = Environment.CurrentDirectory;
            Environment.CurrentDirectory = NewFolder();
            try
            {
                ConnectionDLL.Connection connection = new ConnectionDLL.Connection(Environment.CurrentDirectory);
                connection.SetConnectionSettings("127.0.0.1", "stand-in", "trader", "s3cret");
                // The file is read back as a fresh process reads it: with the static cache of the
                // first read (which other calls in this process may have filled) empty.
                typeof(ConnectionDLL.Connection).GetField("connectionStringOnFailer1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, "");
                ConnectionDLL.Connection reader = new ConnectionDLL.Connection(Environment.CurrentDirectory);
                // The expected text joins the server and instance with a backslash and takes OMS,
                // the catalog name passed in, as the Initial Catalog.
                Assert.Equal("Data Source=127.0.0.1\\stand-in;Initial Catalog=OMS;Integrated Security=False;UID=trader;PWD=s3cret",
                    reader.GetConnectionString("OMS"));
            }
            finally
            {
                Environment.CurrentDirectory = old;
            }
        }

        [Fact]
        public void MessageSurvivesBlowfishAndRsa()
        {
            BlowfishRSAEncr.BlowfishAndRsa sender = new BlowfishRSAEncr.BlowfishAndRsa();
            string message = "1=20\u00012=1\u00013=L\u0001160=شركة\u00017=123\u0002";
            // Encrypt returns two strings. The first goes to Decrypt as its first argument and the
            // second is the encrypted text.
            string[] wire = sender.Encrypt(sender.GenerateRandomKey(), message);
            // Char 1, char 2 and '=' are the separators of the message format, so the encrypted
            // text must not contain any of them.
            Assert.DoesNotContain("\u0001", wire[1]);
            Assert.DoesNotContain("\u0002", wire[1]);
            Assert.DoesNotContain("=", wire[1]);

            // A new instance decrypts, so no state carried over from the sender helps the round
            // trip.
            string[] plain = new BlowfishRSAEncr.BlowfishAndRsa().Decrypt(wire[0], wire[1]);
            Assert.Equal(message, plain[1]);
            // The "RSA" step alone (the second channel's MEDIUM mode) keeps the Arabic letters too.
            Assert.Equal(message, new BlowfishRSAEncr.BlowfishAndRsa().Decrypt_RSA(sender.Encrypt_RSA(message)));
        }

        [Fact]
        public void FramedMessageIsVerifiedAndCorruptionRejected()
        {
            windowsGenericDLL.WindowsGenericDLL dll = new windowsGenericDLL.WindowsGenericDLL();
            string body;
            using (System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp))
            {
                // Port 0 lets the operating system pick a free loopback port. The socket is
                // disposed once the header has been built.
                socket.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 0));
                body = dll.GenerateStandardHeader(5, "CUST", socket, "100200") + "251=Main\u0001";
            }
            string framed = dll.Checksum(dll.GetMessageLength(body) + body);
            // The frame starts with the body length. A 40-character body gives a frame that begins
            // "1=40" followed by char 1.
            Assert.StartsWith("1=" + body.Length + "\u0001", framed);

            string calculated, incoming;
            // Trimmed of char 2 and split on char 1, the same way incoming frames are split before
            // they are checked.
            string[] fields = framed.TrimEnd('\u0002').Split('\u0001');
            Assert.True(dll.VerifyChecksum(fields, out calculated, out incoming));
            Assert.True(dll.VerifyLength(fields, out calculated, out incoming));

            // One letter is changed for another, so the length stays the same and only the
            // checksum can detect the change.
            string[] corrupted = framed.Replace("251=Main", "251=Mbin").TrimEnd('\u0002').Split('\u0001');
            Assert.False(dll.VerifyChecksum(corrupted, out calculated, out incoming));
        }

        [Fact]
        public void AmountInArabicWords()
        {
            string words = new GetNumberInChar.GetNumber().GetNumberInChar("5296.25", "ريال", "هللة");
            Assert.Equal("خمسة أللآف و مئتين و ستة و تسعون ريال و خمسة و عشرون هللة",
                string.Join(" ", words.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)));
            // A total written with one fraction digit, as 994.3 is, means 30 sub-units.
            Assert.Equal(new GetNumberInChar.GetNumber().GetNumberInChar("994.30", "ريال", "هللة"),
                new GetNumberInChar.GetNumber().GetNumberInChar("994.3", "ريال", "هللة"));
        }

        [Fact]
        public void AmountInEnglishWordsWithTheCurrencyNames()
        {
            DataTable currencies = new DataTable();
            currencies.Columns.Add("CurrencySymbol");
            currencies.Columns.Add("EnglishName");
            currencies.Columns.Add("DivisionEnglishName");
            // One row that gives SAR its English unit name and sub-unit name.
            currencies.Rows.Add("SAR", "Riyals", "Halalas");

            Client.Client client = new Client.Client();
            Assert.Equal("One Million Two Hundred Thousand Three Hundred Forty-Five Riyals and Fifty Halalas",
                client.getNumberInText("1200345.50", "SAR", currencies));
            // USD has no row in the table, so only the number words come back, with no currency
            // names.
            Assert.Equal("Twelve", client.getNumberInText("12", "USD", currencies));
        }

        [Fact]
        public void FormPlacementIsSavedAndRestored()
        {
            string dir = NewFolder();
            // Manual start position keeps the Location set in code instead of letting Windows
            // place the form.
            using (Form form = new Form { Name = "OrderWindow", StartPosition = FormStartPosition.Manual })
            {
                form.Location = new System.Drawing.Point(40, 50);
                form.Size = new System.Drawing.Size(300, 200);
                FormStayle.Style style = new FormStayle.Style(dir);
                // The first save only creates the file; the second writes the placement.
                style.Serialisation(form);
                style.Serialisation(form);
            }
            using (Form again = new Form { Name = "OrderWindow", StartPosition = FormStartPosition.Manual })
            {
                // A new Style over the same folder restores the placement onto a new form that has
                // the same Name.
                new FormStayle.Style(dir).DeSerialisation(again);
                Assert.Equal(new System.Drawing.Point(40, 50), again.Location);
                Assert.Equal(new System.Drawing.Size(300, 200), again.Size);
            }
        }

        [Fact]
        public void LogWritesARecordAndCreatesItsFolder()
        {
            // The logs subfolder does not exist yet, and the path ends in a backslash.
            string dir = Path.Combine(NewFolder(), "logs") + "\\";
            LogFile.Log log = new LogFile.Log(dir);
            Assert.True(log.WriteToLogFileCancel("C100", "O42"));
            // The trailing backslash is trimmed before the file name is added to the path.
            string text = File.ReadAllText(Path.Combine(dir.TrimEnd('\\'), "LogFile.txt"));
            Assert.Contains("C100", text);
            Assert.Contains("O42", text);
        }
    }
}
