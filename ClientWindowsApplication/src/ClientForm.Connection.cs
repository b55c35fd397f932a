/*
 * Connects to the server, sends framed encrypted messages, logs on and tears the connection down,
 * all working on the form's shared socket, thread, timer and sequence-number state.
 * ConnectToServer reads the address from Connection.xml and opens the primary socket. It then
 * starts the receiving thread and sends the logon or re-logon message, which SendLogOnMessage and
 * SendReLogOnMessage number with OutGowingSequenceNumber and keep in OutGowingMessages.
 * DisconnectFromServer closes both sockets and resets those counters and lists to their starting
 * values. CloseForm calls it, clears the screen data and opens the reconnect dialog.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Client;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Kjs.AppLife.Update.Controller;
using windowsGenericDLL;
using GetNumberInChar;

using ChartDisplayer;
using FormStayle;
using BlowfishRSAEncr;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Xml.Serialization;



using System.Data.SqlClient;
using Telerik.Reporting;

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        #region Functions
        /// <summary>
        /// Each message gets a new security object and a new random key, so no key is shared
        /// between messages.
        /// </summary>
        public void SendToServer(string message, Socket serverSocket)
        {
            BlowfishAndRsa securityObject = new BlowfishAndRsa();
            string Key = securityObject.GenerateRandomKey();
            securityObject.Encrypt(Key, message);
            string SendMsg = securityObject.EncryptedKey + (char)1 + securityObject.EncryptedMessage + (char)2;
            try
            {
                serverSocket.Send(Encoding.UTF8.GetBytes(SendMsg));
            }
            catch (Exception)
            {
                // Any send failure tears down the whole connection, including the secondary
                // socket, instead of returning an error to the caller.
                DisconnectFromServer();
            }
        }

      

        public bool ConnectToServer(string UserName, string Password, string LanguagePref, bool showConnErrMsg)
        {

            // Credentials are stored on the form even when the connection attempt below fails.
            userName = UserName; this.Password = Password;

            try
            {
                // Any failure in this block, such as a missing file or attribute, is only logged.
                // The method then goes on with whatever IP, Port, SecondPort and DNS already hold.
                FileStream vStream = new FileStream(FolderPath + "\\Connection.xml", FileMode.Open);
                XmlDocument vXMLDocument = new XmlDocument();

                vXMLDocument.Load(vStream);
                vStream.Close();

                foreach (XmlNode vXmlNode in vXMLDocument)
                {
                    // Each child element of each top-level node overwrites the four fields, so
                    // when several elements are present the last one read wins.
                    foreach (XmlElement vXmlElement in vXmlNode)
                    {
                        IP = (string)vXmlElement.Attributes["ip"].Value;
                        Port = (string)vXmlElement.Attributes["port"].Value;
                        SecondPort = (string)vXmlElement.Attributes["secondport"].Value;
                        DNS = (string)vXmlElement.Attributes["dns"].Value;
                    }
                }
            }
            catch (Exception ex)
            { WriteToLogFile("Connect To Server", ex.ToString()); }


            try
            {
                // The delegates are bound to the form's handlers before the receiving thread
                // exists, so they are ready when it starts.
                receivingDelegateObject = new ClientForm.receivingDelegate(ReceivedFromServer);
                checkSecondSocketDelegate = new ClientForm.CheckSecondSocketDelegate(SendSecondarySocketCheckMsg);
                receivingDelegateSecondSocketObject = new ClientForm.receivingDelegateSecondSocket(ReceivedFromServerSecondSocket);
                receivingSSocketLabelDelegateObject = new ClientForm.receivingSSocketLabelDelegate(ChangeReceivingLabelSecondSocket);
                try
                {
                    if (IP != "")
                    {
                        serverIPAddress = System.Net.IPAddress.Parse(IP);
                    }

                }
                catch
                { }
                // The server is only ever the ip of Connection.xml: without a valid one this throws
                // to the outer catch, so the fixed address in ClientForm.cs is never dialled.
                serverIPAddress = System.Net.IPAddress.Parse(IP);
                // A missing or non-numeric port throws here, which reaches the outer catch and
                // makes the method return false.
                portNumber = Int32.Parse(Port);
                System.Net.IPEndPoint serverHostInfo = new System.Net.IPEndPoint(serverIPAddress, portNumber);
                // The thread is created now but started only after a successful connect, so it
                // never runs against an unconnected socket.
                this.receivingThread = new Thread(Receiving);

                ArrayList ipsArray = new ArrayList();

                serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                serverSocket.DontFragment = false;
                // When a DNS name is configured it is tried first with the same port. If that
                // connect throws, the numeric endpoint is dialled, e.g. a failed name lookup falls
                // back to IP:Port.
                if (DNS != "")
                {
                    try
                    {
                        serverSocket.Connect(DNS, Int32.Parse(Port));
                    }
                    catch
                    {
                        serverSocket.Connect(serverHostInfo);
                    }
                }
                else
                {
                    serverSocket.Connect(serverHostInfo);
                }


                if (serverSocket.Connected)
                {

                    // Resetting to 1 before the logon means the logon message always carries
                    // sequence 1 on a new connection.
                    OutGowingSequenceNumber = 1;
                    // The stream must wrap the connected socket before the receiving thread
                    // starts, because that thread reads through it.
                    receivingStream = new StreamingDataClass(serverSocket);
                    this.receivingThread.Start();
                    try
                    {
                        pictureBoxAlvaroConnection.Image = Properties.Resources.Connected;
                        // A re-logon uses the "RL" header and the first logon uses "L". Both send
                        // methods start MessagesTimer themselves.
                        if (reLogin)
                        {
                            SendReLogOnMessage(UserName, Password, LanguagePref);
                            MessagesTimer.Start();
                        }
                        else
                            SendLogOnMessage(UserName, Password, LanguagePref);

                        this.HeartBeatTimer.Enabled = true;
                        this.HeartBeatTimer.Start();
                    }
                    catch (Exception ex)
                    {
                        // A failure here leaves the socket connected and the method still returns
                        // true, even though the main panel is hidden.
                        WriteToLogFile("Connect To Server", ex.ToString());
                        MessageBox.Show(ex.ToString());
                        PanelMain.Visible = false;
                    }
                }
                else
                {
                    if (showConnErrMsg)
                    {
                        login.radTextBoxPassword.Text = "";
                        login.radTextBoxPassword.Focus();
                        login.radButtonLogin.Enabled = true;

                        PanelMain.Visible = false;

                        m = new Message(this, "", "Connection Fail,Call Your Administrator", false, language, MessageTypes.Error);
                        m.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                // With showConnErrMsg false the failure is silent and not even logged. The caller
                // only sees the false return.
                if (showConnErrMsg)
                {
                    WriteToLogFile("Connect To Server", ex.ToString());
                    login.radTextBoxPassword.Text = "";

                    login.radTextBoxPassword.Focus();
                    login.radButtonLogin.Enabled = true;

                    PanelMain.Visible = false;
                    m = new Message(this, "", "Connection Fail,Call Your Administrator", false, language, MessageTypes.Error);
                    m.ShowDialog();
                }

                return false;
            }
            return true;
        }

        public void SendLogOnMessage(string UserName, string Password, string LanguagePref)
        {
            userName = UserName; this.Password = Password;

            try
            {
                string hostName = System.Net.Dns.GetHostName();
                System.Net.IPAddress[] ipAddresses = System.Net.Dns.GetHostAddresses(hostName);
                string ip = SourceIP;
                // The header takes the current outgoing sequence number, so the stored entry and
                // the counter stay in step. Example: with counter 1 the header and stored entry
                // carry 1, and the counter becomes 2.
                string standardHeader = generic.GenerateStandardHeader((int)OutGowingSequenceNumber, "L", serverSocket, "", ip);

                // isReconnect goes into the logon payload and is cleared right after sending, so
                // only the first logon after CloseForm carries it as true.
                string recievingMessage = generic.LogOn(standardHeader, "", UserName, Password, "", "", LanguagePref, "", "Customer",isReconnect);

                // SendToServer handles socket failures itself by disconnecting. This catch
                // therefore sees failures in building or encrypting the message, or in the steps
                // after it.
                SendToServer(recievingMessage, serverSocket);

                windowsGenericDLL.messagesStructure outMessage = new messagesStructure();
                outMessage.message = recievingMessage;
                outMessage.outcomeSequenceNumber = OutGowingSequenceNumber.ToString();
                // The sent message is kept with its sequence number as a string so it can be
                // matched later. DisconnectFromServer empties this list.
                OutGowingMessages.Add(outMessage);

                OutGowingSequenceNumber += 1;
                isReconnect = false;
                MessagesTimer.Start();
            }
            catch (Exception ex)
            {
                WriteToLogFile("SendLogOnMessage", ex.ToString());
                m = new Message(this, "", "Connection with MW Server Fail", false, language, MessageTypes.Error);
                m.ShowDialog();
                login.radTextBoxPassword.Text = "";

                login.radTextBoxPassword.Focus();
                login.radButtonLogin.Enabled = true;
            }
        }

        public void SendReLogOnMessage(string UserName, string Password, string LanguagePref)
        {
            userName = UserName; this.Password = Password;

            try
            {
                string hostName = System.Net.Dns.GetHostName();
                System.Net.IPAddress[] ipAddresses = System.Net.Dns.GetHostAddresses(hostName);
                string ip = SourceIP;
                // Same steps as SendLogOnMessage except for the "RL" message type in the header.
                string standardHeader = generic.GenerateStandardHeader((int)OutGowingSequenceNumber, "RL", serverSocket, "", ip);

                string recievingMessage = generic.LogOn(standardHeader, "", UserName, Password, "", "", LanguagePref, "", "Customer",isReconnect);
               
                SendToServer(recievingMessage, serverSocket);

                windowsGenericDLL.messagesStructure outMessage = new messagesStructure();
                outMessage.message = recievingMessage;
                outMessage.outcomeSequenceNumber = OutGowingSequenceNumber.ToString();
                OutGowingMessages.Add(outMessage);

                OutGowingSequenceNumber += 1;
                isReconnect = false;
                MessagesTimer.Start();
            }
            catch (Exception ex)
            {
                WriteToLogFile("SendReLogOnMessage", ex.ToString());
                m = new Message(this, "", "Connection with MW Server Fail", false, language, MessageTypes.Error);
                m.ShowDialog();
                login.radTextBoxPassword.Text = "";

                login.radTextBoxPassword.Focus();
                login.radButtonLogin.Enabled = true;
            }
        }

        private void DisconnectFromServer()
        {
            try
            {
                #region Secondary Socket
                // Each secondary-socket step has its own empty catch, so a failure in one does not
                // skip the others or the primary teardown.
                try
                {
                    if (secondaryThread != null)
                        if (secondaryThread.IsAlive)
                            secondaryThread.Abort();
                }
                catch { }

                try
                {
                    if (secondarySocket != null)
                        if (secondarySocket.Connected)
                            secondarySocket.Shutdown(SocketShutdown.Both);
                }
                catch { }

                try
                {
                    if (secondarySocket != null)
                        if (secondarySocket.Connected)
                            secondarySocket.Close();
                }
                catch { }
                #endregion
                #region Primary Socket
                // Both sequence numbers go back to 1 and both message stores are emptied, so a
                // later ConnectToServer starts numbering afresh.
                RecievedMessagesQueue.Clear();
                IncomingSequenceNumber = 1;
                // All primary steps share one try. If one throws, for example when the stream was
                // never created, the remaining steps are skipped and only the log records it.
                receivingStream.Close();
                conClassDLL.DisconnectFromServer();
                SessionExpiredTimer.Stop();
                LogOutTimer.Stop();
                HeartBeatTimer.Stop();
                OutGowingMessages.Clear();
                OutGowingSequenceNumber = 1;
                OSFirstTime = true;
                // The receiving thread is stopped before the socket is shut down and closed.
                receivingThread.Abort();
                serverSocket.Shutdown(SocketShutdown.Both);
                serverSocket.Close();
                #endregion
            }
            catch (Exception ex)
            {
                WriteToLogFile("Disconect From Server", ex.ToString());

            }
            // This runs whether or not the teardown succeeded, so a second close still closes the
            // form.
            if (isSecondClose)
            {
                try
                {
                    this.Close();
                }
                catch
                { }
            }

        }

        public void CloseForm()
        {

            try
            {
                // The dialog text follows the form's language setting: Arabic texts for "Arabic",
                // English otherwise.
                if (language == "Arabic")
                {
                    m = new Message(this, "خطأ في الإتصال", "الأتصال قطع ، حاول الدخول مرة أخرى", false, language, MessageTypes.Error);


                }
                else
                    m = new Message(this, "Connection Error", "Server Disconnected,Try To Log In Again!!", false, language, MessageTypes.Error);

                // Both connection icons switch to Disconnected even when teardown is skipped
                // below.
                pictureBoxAlvaroConnection.Image = Properties.Resources.Disconnected;
                pictureBoxMarketConnection.Image = Properties.Resources.Disconnected;
            }
            catch { }
            // A user logout or second close skips all of this, because those paths handle their
            // own teardown.
            if (!isLogOutClick && !isSecondClose)
            {
                DisconnectFromServer();
                // reLogin and LoginEnd are cleared and the data and info tables emptied, so
                // nothing from the old session stays on screen.
                reLogin = false;
                LoginEnd = false;
                ClearDataTabels();
                ClearInfoTabels();
                PanelMain.Visible = false;
                rotatorNews.Rotator_ClearItems();
                // Setting isReconnect makes the next logon message carry the reconnect flag once.
                isReconnect = true;
                // The reconnect dialog is modal, so CloseForm returns only after the user closes
                // it.
                ReconnectDialog dlg = new ReconnectDialog(this, "");
                dlg.ShowDialog();
            }

        }

        #endregion
    }
}
