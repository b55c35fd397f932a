/*
 * Tests for the client's second channel, each driving the client form through a ClientSession.
 * Each test first logs in and waits until the second socket's status label reads "Connected". The
 * first test stops the message timer, sends an order and waits for a new order-list row. The
 * second sets a wrong password, reruns the private connect method and gathers the connection
 * object's log fields. The third sends a confirmation mail request and reads the matching line
 * from the trading server's outbox.txt file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClientWindowsApplication;
using ConnectionClassDLL;
using windowsGenericDLL;
using Xunit;

namespace Tests
{
    public class SecondChannelTests
    {
        /// <summary>
        /// Shared precondition for every test: the second channel must be up before any test acts.
        /// </summary>
        private static void Connected(ClientSession session)
        {
            session.LogIn("Trader01", "Passw0rd!");
            session.Until(form => session.Get<Label>("labelSecondSocket").Text == "Connected");
        }

        [Fact]
        public void AfterLoginTheSecondChannelCarriesTheOrderStatus()
        {
            using (ClientSession session = new ClientSession())
            {
                Connected(session);
                // The row count before the order; the final wait needs exactly one more row than
                // this.
                int orders = session.Read(form => form.OrderListTable.Rows.Count);
                session.Do(form =>
                {
                    // From here on only the second channel's messages reach the dispatcher.
                    session.Get<System.Windows.Forms.Timer>("MessagesTimer").Stop();
                    // The header takes the form's static outgoing sequence number, server socket
                    // and account number.
                    string header = new WindowsGenericDLL().GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "NBS", ClientForm.serverSocket, ClientForm.AccountNumber);
                    form.SendToServer(new Client.Client().NewOrder(header, "ABC", "Buy", "1", 10, 1, "1", ""), ClientForm.serverSocket);
                });
                // Passes only once the order's status has come back and added a row to the order
                // list.
                session.Until(form => form.OrderListTable.Rows.Count == orders + 1);
            }
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            using (ClientSession session = new ClientSession())
            {
                Connected(session);
                List<string> answers = new List<string>();
                // Every field of every log entry is collected, and a null field array adds
                // nothing; the lock is shared with the polling check below, which reads the list
                // while this handler may still be adding to it.
                session.Get<ConnectionClass>("conClassDLL").newLog += (log, fields) => { lock (answers) answers.AddRange(fields ?? new string[0]); };
                session.Do(form =>
                {
                    form.Password = "Wrong0ne!";
                    // The method is private, so it is found by reflection as a non-public instance
                    // method and invoked with no arguments.
                    typeof(ClientForm).GetMethod("ConnectSecondChannel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                });
                // The client sends AUTH again on each refusal; the third ends the channel.
                session.Until(form => { lock (answers) return answers.Contains("SR=STATUS_I"); });
                // The extra two seconds give a late success answer time to arrive before its
                // absence is asserted.
                Thread.Sleep(2000);
                Assert.DoesNotContain("SR=STATUS_F", answers);
                // The form's private "authenticated" flag must still be false after the refusals.
                Assert.False(session.Get<bool>("authenticated"));
            }
        }

        [Fact]
        public void AConfirmationNoticeReachesTheOutbox()
        {
            using (ClientSession session = new ClientSession())
            {
                Connected(session);
                // The "N" format gives 32 hex digits without hyphens, so the outbox line can be
                // told apart from any earlier run.
                string id = Guid.NewGuid().ToString("N");
                Assert.Equal(SendToServerStatus.SentSuccessfully, session.Get<ConnectionClass>("conClassDLL").SendMailMessage_Confirm("Ahmad Samir", "ahmad@example.com", id, "02-555", "010-555", "Egypt", "Cairo"));
                // Climbs four folders up from the test assembly's folder, then down into the
                // trading server's Debug net48 build output.
                string outbox = Path.Combine(Path.GetDirectoryName(typeof(SecondChannelTests).Assembly.Location), "..", "..", "..", "..", "stubs", "TradingServer", "bin", "Debug", "net48", "outbox.txt");
                string line = null;
                // The assignment inside the lambda keeps the last line holding this ID, so it is
                // available for the assertion once the polling succeeds.
                session.Until(form => File.Exists(outbox) && (line = File.ReadAllLines(outbox).LastOrDefault(l => l.Contains("ID=" + id))) != null);
                // The outbox line is tab-separated; its first field is skipped and the rest must
                // match these fields in this order.
                Assert.Equal(new[] { "D_CONFIRMATION", "UN=Ahmad Samir", "TO=ahmad@example.com", "ID=" + id, "PH=02-555", "MO=010-555", "ADD=Egypt", "CIT=Cairo" }, line.Split('\t').Skip(1));
            }
        }
    }
}
