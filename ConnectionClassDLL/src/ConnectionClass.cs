/*
 * Keeps one TCP client connection to a server, runs a background loop that reads and decodes its
 * packets, and builds mail and authentication packets that are either written to the socket or
 * stored as a row through a SQL stored procedure. ConnectToServer opens the socket and starts
 * Receive on its own thread. Receive passes each read to GetMessageData, then reports the raw text
 * and decoded fields through the newLog event and connection changes through
 * ConnectionStatusChanged. GetMessageData also sets the _H/_M/_L level flags, which
 * SendTIMWMessage reads later. So a TIMW authentication can only go out after the server has
 * announced a level. The socket, the receive thread and the connected flag are shared by the two
 * threads without locking.
 */
#region Include Namspaces
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Threading;
//FOR DATABASE
using System.Data;
using System.Data.SqlClient;
//USED DLL REFERENCES
using ConnectionDLL;
using BlowfishRSAEncr;
#endregion

namespace ConnectionClassDLL
{
    /// <summary>
    /// Its public members are the connect and disconnect calls, the mail packet builders and the
    /// TIMW authentication senders. The receive thread and the caller's thread both write the
    /// connected flag and raise events.
    /// </summary>
    public class ConnectionClass
    {
        #region Private Variables
        //If always use High encryption
        private bool _H = false;
        //If always use Medium encryption
        private bool _M = false;
        //If always use Low encryption
        private bool _L = false;
        /// <summary>
        /// Used only in the constructor, to look up the database connection string that
        /// InsertIntoMailLog uses.
        /// </summary>
        private Connection connectionDLL;
        private ArrayList receivedData;
        /// <summary>
        /// The single client socket used by the receive loop, by every socket send and by
        /// DisconnectFromServer. Each ConnectToServer call replaces it with a new socket, and it
        /// stays null until the first connect attempt.
        /// </summary>
        private System.Net.Sockets.Socket sendingSocket;
        /// <summary>
        /// Bound to Receive once in the constructor and reused for every new receive thread that a
        /// connect creates.
        /// </summary>
        private System.Threading.ThreadStart sendingThreadStart;
        /// <summary>
        /// The thread running Receive. It is aborted and replaced on each successful connect,
        /// aborted on disconnect, and set to null by CloseThreads.
        /// </summary>
        private System.Threading.Thread sendingThread;
        /// <summary>
        /// Receive allocates this again at 65536 bytes on every pass of its loop, so no data
        /// carries over from one read to the next.
        /// </summary>
        private byte[] buffer;
        /// <summary>
        /// Holds the text of the latest read after its zero and space padding has been trimmed off.
        /// </summary>
        private string receivedMessage;
        /// <summary>
        /// Target address for the parameterless ConnectToServer. It is set by SetServerIPAddress or
        /// by the two-argument overload, and a connect attempt while it is null fails.
        /// </summary>
        public System.Net.IPAddress serverIPAddress;
        #endregion
        //Main DataBase Connection String
        private string connectionStringDemo;
        #region Public Events
        /// <summary>
        /// Raised with the raw received text and its decoded fields. The class also uses it for its
        /// own status texts, "CONSTAT|LOST" and "S_ERROR|..." with a one-element empty array, so
        /// handlers must accept both kinds.
        /// </summary>
        public event loggerDelegate newLog;
        /// <summary>
        /// Raised for each step from Connecting through Disconnected. When the receive thread
        /// raises it, the handler runs on that thread, not on the caller's.
        /// </summary>
        public event ConnectionStatusDelegate ConnectionStatusChanged;
        #endregion
        /// <summary>
        /// Seperate the diffrent messages recived
        /// </summary>
        public string socketMessageSeparator = "|";
        /// <summary>
        /// The connection state
        /// </summary>
        public bool connected = false;
        /// <summary>
        /// Port used by the parameterless ConnectToServer; it stays 0 until a setter or the
        /// two-argument overload assigns it.
        /// </summary>
        public int portNum = 0;
        /// <summary>
        /// Application folder passed to the Connection object, which resolves connection strings
        /// from it.
        /// </summary>
        private string rootPath = "";
        /// <summary>
        /// Log folder under the application path, created at construction if it does not already
        /// exist.
        /// </summary>
        private string logFilesPath = "";
        /// <summary>
        /// The main constructor to the class
        /// </summary>
        public ConnectionClass(string applicationPath)
        {
            // Any exception in the steps below is swallowed. A failure in an early step skips the
            // later ones, which can leave the ThreadStart or the connection string unset while the
            // object still looks built.
            try
            {
                #region Initialize Files
                // The path is joined with a backslash, so a value that already ends in a backslash
                // produces a doubled separator in logFilesPath.
                rootPath = applicationPath;
                //Stores the path of the current directory+ log folder
                logFilesPath = applicationPath + @"\Logfiles";
                //Check and create the log directory if not available
                if (!Directory.Exists(logFilesPath))
                {
                    // Only the directory is created here; no files are written to it.
                    Directory.CreateDirectory(logFilesPath);
                }
                #endregion
                #region Inisialize Socket Connection Objects
                // Receive reads sendingSocket, so the thread built from this start may only be
                // launched after a socket exists and has connected, which is how ConnectToServer
                // orders it.
                sendingThreadStart = new ThreadStart(Receive);
                receivedData = new ArrayList();
                #endregion
                #region Initialize Connection DLL
                // The "DEMO-ETRADE" entry is the only connection string fetched. InsertIntoMailLog
                // uses it for every WEB_Save call.
                connectionDLL = new Connection(rootPath);
                //GetConnectionStrings
                connectionStringDemo = connectionDLL.GetConnectionString("DEMO-ETRADE");
                #endregion
            }
            catch (Exception exx)
            {
            }
        }
        #region Client Functions
        /// <summary>
        /// Connects to a remote server by using the given IP Address and Port
        /// </summary>
        /// <returns>Returns true if the connection has been established</returns>
        public bool ConnectToServer(int connectionPort, IPAddress IPAddress)
        {
            // Connecting is raised before any socket work, so a subscriber always sees Connecting
            // and then either Connected or Disconnected, unless the failure leaves the socket
            // connected.
            SetConnectionStatusEvent(ZALNEBEXConnectionStatus.Connecting);
            // Storing both values lets a later parameterless ConnectToServer reconnect to the same
            // endpoint.
            portNum = connectionPort;
            serverIPAddress = IPAddress;
            // The socket is IPv4 TCP, and a failed attempt still leaves the new, unconnected
            // socket in sendingSocket.
            try
            {
                // Create a TCP/IP client socket.
                sendingSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                #region If connection is sucessful
                //Connect
                sendingSocket.Connect(new IPEndPoint(serverIPAddress, portNum));
                //Aborts the thread if found
                if (sendingThread != null) sendingThread.Abort();
                //Make the thread again
                sendingThread = new System.Threading.Thread(sendingThreadStart);
                // The receive thread starts only after Connect has returned, so its loop
                // condition, sendingSocket.Connected, is true on entry. Any earlier receive thread
                // is aborted just above, so only one loop reads the socket.
                sendingThread.Start();
                //Set connected satus to true
                connected = true;
                // Here the event fires after connected is set to true, so handlers that read the
                // flag see true.
                SetConnectionStatusEvent(ZALNEBEXConnectionStatus.Connected);
                #endregion
            }
            catch (SocketException ee)
            {
                // The fallback runs only when the socket did not end up connected. For example, a
                // refused connection raises Disconnected and sets the flag to false, while an
                // error after a good connect leaves both untouched.
                if (sendingSocket.Connected == false)
                {
                    SetConnectionStatusEvent(ZALNEBEXConnectionStatus.Disconnected);
                    connected = false;
                }
            }
            catch (System.Exception ex)
            {
                if (sendingSocket.Connected == false)
                {
                    SetConnectionStatusEvent(ZALNEBEXConnectionStatus.Disconnected);
                    connected = false;
                }
            }
            // Returns the shared flag rather than a local result, so the value reflects this
            // attempt only when the attempt changed it.
            return connected;
        }
        /// <summary>
        /// SET THE SPRECIFIED PORT
        /// </summary>
        /// <param name="port"> for given port</param>
        public void SetServerPortNumber(int port)
        {
            // Takes effect only at the next parameterless ConnectToServer; an open connection is
            // not affected.
            portNum = port;
        }
        /// <summary>
        /// SET THE SPRECIFIED IP ADDRESS
        /// </summary>
        /// <param name="IPAddress">for given IP</param>
        public void SetServerIPAddress(IPAddress IPAddress)
        {
            // Like the port setter, this does not touch an existing connection.
            serverIPAddress = IPAddress;
        }
        /// <summary>
        /// After seting the server IP and port. Connects to the connecting server by using the port and IP saved
        /// </summary>
        public bool ConnectToServer()
        {
            // Same sequence as the two-argument overload but uses the stored address and port.
            // With serverIPAddress still null, the IPEndPoint constructor throws and the general
            // catch reports Disconnected and returns false.
            SetConnectionStatusEvent(ZALNEBEXConnectionStatus.Connecting);
            // Every exception is handled inside this try, so the method reports failure through
            // its return value and never throws.
            try
            {
                // Create a TCP/IP client socket.
                sendingSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                #region If connection is sucessful
                //Connect
                sendingSocket.Connect(new IPEndPoint(serverIPAddress, portNum));
                //Aborts the thread if found
                if (sendingThread != null) sendingThread.Abort();
                //Make the thread again
                sendingThread = new System.Threading.Thread(sendingThreadStart);
                // As in the other overload, the receive thread starts only after a connect that
                // succeeded, and the old thread has already been aborted.
                sendingThread.Start();
                //Set connected satus to true
                connected = true;
                #endregion
                // Unlike the two-argument overload, here and in the catch blocks below the flag is
                // set before the event is raised. Handlers therefore always see the updated value.
                SetConnectionStatusEvent(ZALNEBEXConnectionStatus.Connected);
            }
            catch (SocketException ee)
            {
                // An exception thrown after the socket connected leaves connected and the status
                // unchanged, so the method can then return an earlier true.
                if (sendingSocket.Connected == false)
                {
                    // The flag is cleared before the event so a handler that checks connected sees
                    // false.
                    connected = false;
                    // Raised only when the socket failed to connect.
                    SetConnectionStatusEvent(ZALNEBEXConnectionStatus.Disconnected);
                }
            }
            catch (System.Exception ex)
            {
                // Non-socket failures, such as the null-address case, reach here and follow the
                // same connected check.
                if (sendingSocket.Connected == false)
                {
                    // Cleared before the event, as in the socket-error branch.
                    connected = false;
                    // Same Disconnected report as the socket-error branch.
                    SetConnectionStatusEvent(ZALNEBEXConnectionStatus.Disconnected);
                }
            }

            // The caller gets the shared flag's current value after the attempt.
            return connected;
        }
        /// <summary>
        /// Disconnect from the Connected server. Disconnect and ready for reconnection.
        /// </summary>
        public void DisconnectFromServer()
        {
            // Disconnecting is raised first and Disconnected always last, even when there was
            // never a connection.
            SetConnectionStatusEvent(ZALNEBEXConnectionStatus.Disconnecting);
            // Every exception is handled somewhere inside this try, so DisconnectFromServer never
            // throws.
            try
            {
                // Each step has its own try so that a failure, such as a null thread or socket
                // before any connect, does not skip the later steps.
                try
                {
                    // The receive loop is stopped first so it does not report a lost connection
                    // for a close that was requested.
                    sendingThread.Abort();
                }
                catch
                {
                }
                // Its own try block keeps a null socket from skipping the steps after it.
                try
                {
                    // Releases the socket. After this, a new ConnectToServer call is needed to
                    // send or receive again.
                    sendingSocket.Close();
                }
                catch
                {
                }
                // This has its own try block as well, so anything thrown here cannot skip the flag
                // reset or the final event.
                try
                {
                    sendingSocket.Shutdown(SocketShutdown.Both);
                }
                catch
                {
                }
                // Reset here rather than in the receive loop, because the aborted loop cannot
                // report the change.
                connected = false;
            }
            catch
            {
            }
            // Raised outside the try, so subscribers are told in every case.
            SetConnectionStatusEvent(ZALNEBEXConnectionStatus.Disconnected);
        }
        /// <summary>
        /// This loop is used to receive the messages from the connected server
        /// </summary>
        public void Receive()
        {
            // Runs on the receive thread that ConnectToServer starts, and keeps reading until the
            // socket reports it is no longer connected or a read returns zero bytes.
            string[] tmpMessage;
            // The outer try catches errors the inner one cannot, such as a null sendingSocket when
            // the loop condition is checked.
            try
            {
                // The condition is checked again after each read, so the loop ends once a failure
                // leaves the socket disconnected.
                while (sendingSocket.Connected)
                {
                    //65536 is the max size can be received
                    buffer = new byte[65536];
                    try
                    {
                        // Blocks until data arrives. A single read may hold part of a packet or
                        // several packets, and nothing here joins or splits reads beyond what
                        // GetMessageData does.
                        int bytesRead = sendingSocket.Receive(buffer);
                        // Zero bytes means the server closed the connection: the loop reports
                        // "CONSTAT|LOST", raises Disconnected and exits, so a reconnect has to
                        // start a new thread.
                        if (bytesRead == 0)
                        {
                            connected = false;
                            SetNewLog("CONSTAT|LOST", new string[] { "" });
                            SetConnectionStatusEvent(ZALNEBEXConnectionStatus.Disconnected);
                            break;
                        }
                        // The whole 65536-byte buffer is decoded, not just bytesRead bytes. For a
                        // 10-byte read the other 65526 zero bytes become '\0' characters, which
                        // the next line trims away.
                        receivedMessage = Encoding.UTF8.GetString(buffer);
                        #region Message handling
                        //Remove the empty characters coming from the buffer
                        this.receivedMessage = ((this.receivedMessage.Trim(new char[] { '\0' }))).Trim(new Char[] { ' ' });
                        // Decoding also sets the encryption-level flags that later TIMW sends
                        // depend on, and returns null when no SCM tag with a known level is found.
                        tmpMessage = GetMessageData(receivedMessage);
                        // Subscribers get both the trimmed text and the decoded fields, so a
                        // handler must allow a null field array.
                        SetNewLog(receivedMessage, tmpMessage);
                        #endregion
                        // A good read marks the connection live again, even after a send failure
                        // has cleared the flag.
                        connected = true;
                    }
                    catch (SocketException)
                    {
                        // A socket error while still connected is ignored and the loop tries
                        // again. Only a socket that has dropped is reported, and the loop
                        // condition then ends it.
                        if (sendingSocket.Connected == false)
                        {
                            // The flag, log entry and event below are the same steps as in the
                            // zero-byte branch.
                            connected = false;
                            // Status log texts go with a one-element empty array instead of
                            // decoded fields.
                            string[] tmpStr = new string[] { "" };
                            // "CONSTAT|LOST" is the same text the zero-byte branch reports.
                            SetNewLog("CONSTAT|LOST", tmpStr);
                            // The loop then ends at its next condition check, because the socket
                            // reports it is no longer connected.
                            SetConnectionStatusEvent(ZALNEBEXConnectionStatus.Disconnected);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Other errors, such as a decoding or decryption failure inside
                        // GetMessageData, are logged and the loop keeps reading.
                        SetNewLog("S_ERROR|" + ex.Message, new string[] { "" });
                    }
                }
            }
            //READING EXCEPTION
            catch (System.Net.Sockets.SocketException sockE)
            {
                // Reaching here means the loop has ended, so the receive thread stops after this
                // report.
                string[] tmpStr = new string[] { "" };
                // "S_ERROR|DISCONNECT" is the fixed text used for this case.
                SetNewLog("S_ERROR|DISCONNECT", tmpStr);
                // Raised without changing connected, so the flag can still be true after this
                // event.
                SetConnectionStatusEvent(ZALNEBEXConnectionStatus.Disconnected);
            }
            catch (Exception ex)
            {
                // Any other failure outside the read, for example a null socket, ends the thread
                // with only a log entry and no status event.
                string[] tmpStr = new string[] { "" };
                // The exception message follows the "S_ERROR|" prefix, the same form the inner
                // catch uses.
                SetNewLog("S_ERROR|" + ex.Message, tmpStr);
            }
        }
        #endregion
        #region Function for altering inter class events
        //Used to watch update in the log from the class private to public
        public void SetNewLog(string receivedMessage, string[] tagedMessage)
        {
            // The null check lets the class run with no subscriber. Handlers run on whichever
            // thread calls this, often the receive thread.
            if (newLog != null)
            {
                // Forwards both arguments unchanged.
                newLog(receivedMessage, tagedMessage);
            }
        }
        //Used to watch update in the log from the class private to public
        public void SetConnectionStatusEvent(ZALNEBEXConnectionStatus status)
        {
            // Same pattern as SetNewLog; without a subscriber, status changes are silently
            // dropped.
            if (ConnectionStatusChanged != null)
            {
                // Handlers for status changes from the receive loop run on that background thread.
                ConnectionStatusChanged(status);
            }
        }
        #endregion
        #region Public Message Function
        #region Email Structure messages
        /// <summary>
        /// Packets follow one layout: a type code, char 1, then fields written as KEY, char 2,
        /// value, char 1, ending with socketMessageSeparator. For example,
        /// SendMailMessage_Rejected("u","e") sends "D_REJECTED", char 1, "UN", char 2, "u", char 1,
        /// "TO", char 2, "e", char 1, "|".
        /// </summary>
        public SendToServerStatus SendMailMessage_Accepted(string userName, string userEmailAddress, string userNewLoginID, string userNewPassword)
        {
            // Values are placed in the packet as given. A value containing char 1, char 2 or the
            // separator changes how the packet splits.
            StringBuilder dataPacket = new StringBuilder();
            // The D_ACCEPTED fields carry the user name, destination address, new login and new
            // password, in that order.
            dataPacket.Append("D_ACCEPTED" +
                                    (char)1 +
                                        "UN" + (char)2 + userName + (char)1 +
                                        "TO" + (char)2 + userEmailAddress + (char)1 +
                                        "LOGIN" + (char)2 + userNewLoginID + (char)1 +
                                        "PASS" + (char)2 + userNewPassword + (char)1 +
                                    "" + socketMessageSeparator);
            // Assumed successful unless one of the branches below overwrites it.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Any exception below, including a null sendingSocket, is caught, so every socket send
            // method in this class returns a status instead of throwing.
            try
            {
                // Before any ConnectToServer, sendingSocket is null. The NullReferenceException is
                // caught below and the result is FaieldToSend.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // The array sent is exactly the UTF-8 encoding of the packet, so its length
                    // follows the text, not 65536.
                    data = System.Text.Encoding.UTF8.GetBytes(dataPacket.ToString());
                    try
                    {
                        // One Send call per packet; the method does not check the byte count that
                        // Send returns.
                        this.sendingSocket.Send(data);
                        // A good send marks the connection live; a failed send clears the flag but
                        // raises no status event.
                        connected = true;
                    }
                    catch
                    {
                        // Only the flag and the return value record the failure; nothing is
                        // logged.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // A socket that is not connected yields failure without changing the connected
                    // flag.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Reached when the socket is null or the Connected check itself fails.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Callers must check this value, since failures are never thrown.
            return stts;
        }
        /// <summary>
        /// Same as the four-argument overload plus an SJT field holding the email subject.
        /// </summary>
        public SendToServerStatus SendMailMessage_Accepted(string userName, string userEmailAddress, string userNewLoginID, string userNewPassword, string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // The SJT subject goes last, after PASS.
            dataPacket.Append("D_ACCEPTED" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "LOGIN" + (char)2 + userNewLoginID + (char)1 +
                                    "PASS" + (char)2 + userNewPassword + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1 +
                                "" + socketMessageSeparator);
            // Send handling is the same as in the first overload: connected check, one Send,
            // failure status returned.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            try
            {
                // A null socket goes to the general catch below.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // The sent length is the encoded length of the packet.
                    data = System.Text.Encoding.UTF8.GetBytes(dataPacket.ToString());
                    try
                    {
                        // Sends the full packet in one call.
                        this.sendingSocket.Send(data);
                        connected = true;
                    }
                    catch
                    {
                        // Failure clears the flag without an event.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // No attempt is made when not connected.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Same failure status as the branches above.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Returns the send status.
            return stts;
        }
        /// <summary>
        /// Same layout as the D_ACCEPTED subject overload, but with the type code A_ACCEPTED.
        /// </summary>
        public SendToServerStatus SendMailMessage_Accepted_ActualAccount(string userName, string userEmailAddress, string userNewLoginID, string userNewPassword, string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // Only the type code differs from the D_ACCEPTED packet with a subject.
            dataPacket.Append("A_ACCEPTED" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "LOGIN" + (char)2 + userNewLoginID + (char)1 +
                                    "PASS" + (char)2 + userNewPassword + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1 +
                                "" + socketMessageSeparator);
            // The send steps below are the same as in the other mail senders.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            try
            {
                // A null socket goes to the general catch.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // Only the packet's own bytes are sent.
                    data = System.Text.Encoding.UTF8.GetBytes(dataPacket.ToString());
                    try
                    {
                        // One Send call.
                        this.sendingSocket.Send(data);
                        connected = true;
                    }
                    catch
                    {
                        // Failure clears the flag.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // Not connected gives FaieldToSend.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Same failure status.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Returns the status.
            return stts;
        }
        /// <summary>
        /// Without a subject: A_ACCEPTED followed by the UN, TO, LOGIN and PASS fields.
        /// </summary>
        public SendToServerStatus SendMailMessage_Accepted_ActualAccount(string userName, string userEmailAddress, string userNewLoginID, string userNewPassword)
        {
            StringBuilder dataPacket = new StringBuilder();
            // Same fields as the first D_ACCEPTED overload, under the A_ACCEPTED code.
            dataPacket.Append("A_ACCEPTED" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "LOGIN" + (char)2 + userNewLoginID + (char)1 +
                                    "PASS" + (char)2 + userNewPassword + (char)1 +
                                "" + socketMessageSeparator);
            // Success is assumed until a branch fails.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            try
            {
                // Connection check before sending.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // The encoded packet replaces the preallocated array.
                    data = System.Text.Encoding.UTF8.GetBytes(dataPacket.ToString());
                    try
                    {
                        // Single Send call.
                        this.sendingSocket.Send(data);
                        connected = true;
                    }
                    catch
                    {
                        // Failure sets the flag false.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // Not connected gives failure.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions give failure.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Returns the status.
            return stts;
        }
        /// <summary>
        /// Builds D_CONFIRMATION with seven fields: UN, TO, ID, PH, MO, ADD (filled from the
        /// country argument) and CIT.
        /// </summary>
        public SendToServerStatus SendMailMessage_Confirm(string userName, string userEmailAddress, string demoAccountID, string phoneNumber, string mobileNumber, string country, string city)
        {
            StringBuilder dataPacket = new StringBuilder();
            // The country value is sent under the ADD key and the city under CIT.
            dataPacket.Append("D_CONFIRMATION" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "ID" + (char)2 + demoAccountID + (char)1 +
                                    "PH" + (char)2 + phoneNumber + (char)1 +
                                    "MO" + (char)2 + mobileNumber + (char)1 +
                                    "ADD" + (char)2 + country + (char)1 +
                                    "CIT" + (char)2 + city + (char)1 +
                                    "" + socketMessageSeparator);
            // Same send steps as the other socket senders.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            try
            {
                // A null socket falls to the general catch.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // UTF-8 bytes of the packet.
                    data = System.Text.Encoding.UTF8.GetBytes(dataPacket.ToString());
                    try
                    {
                        // One Send.
                        this.sendingSocket.Send(data);
                        connected = true;
                    }
                    catch
                    {
                        // Flag cleared on failure.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // Not connected gives failure.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions give failure.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Returns the status.
            return stts;
        }
        /// <summary>
        /// Adds a PLang field after CIT. The language is normalised first, and a null language
        /// throws from Trim before any send is attempted, since that step is outside the try.
        /// </summary>
        public SendToServerStatus SendMailMessage_Confirm(string userName, string userEmailAddress, string demoAccountID, string phoneNumber, string mobileNumber, string country, string city, string language)
        {
            StringBuilder dataPacket = new StringBuilder();

            // Normalisation rule: an empty string becomes "AR"; otherwise the value is trimmed and
            // upper-cased, and anything other than "AR" or "EN" becomes "ER".
            if (language == "")
                language = "AR";
            else
            {
                // For example, " en " becomes "EN" and is kept, while "fr" becomes "FR" and then
                // "ER".
                language = language.Trim().ToUpper();
                // Only the exact codes "AR" and "EN" survive; every other non-empty value becomes
                // "ER".
                if (language != "AR" && language != "EN")
                    language = "ER";
            }

            // PLang follows CIT, and the normalised language code is its value.
            dataPacket.Append("D_CONFIRMATION" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "ID" + (char)2 + demoAccountID + (char)1 +
                                    "PH" + (char)2 + phoneNumber + (char)1 +
                                    "MO" + (char)2 + mobileNumber + (char)1 +
                                    "ADD" + (char)2 + country + (char)1 +
                                    "CIT" + (char)2 + city + (char)1 +
                                    "PLang" + (char)2 + language + (char)1 +
                                    "" + socketMessageSeparator);
            // Same send steps as the other socket senders.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            try
            {
                // A null socket falls to the general catch.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // The packet's UTF-8 bytes are sent.
                    data = System.Text.Encoding.UTF8.GetBytes(dataPacket.ToString());
                    try
                    {
                        // One Send.
                        this.sendingSocket.Send(data);
                        connected = true;
                    }
                    catch
                    {
                        // Failure clears the flag.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // Not connected gives failure.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions give failure.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Returns the status.
            return stts;
        }
        /// <summary>
        /// Same seven confirmation fields plus SJT. It has no language field, which is why its name
        /// differs from the overload with a language.
        /// </summary>
        public SendToServerStatus SendMailMessage_Confirm_Subject(string userName, string userEmailAddress, string demoAccountID, string phoneNumber, string mobileNumber, string country, string city, string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // SJT follows CIT.
            dataPacket.Append("D_CONFIRMATION" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "ID" + (char)2 + demoAccountID + (char)1 +
                                    "PH" + (char)2 + phoneNumber + (char)1 +
                                    "MO" + (char)2 + mobileNumber + (char)1 +
                                    "ADD" + (char)2 + country + (char)1 +
                                    "CIT" + (char)2 + city + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1 +
                                    "" + socketMessageSeparator);
            // Same send steps as the other socket senders.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            try
            {
                // A null socket falls to the general catch.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // UTF-8 bytes of the packet.
                    data = System.Text.Encoding.UTF8.GetBytes(dataPacket.ToString());
                    try
                    {
                        // One Send.
                        this.sendingSocket.Send(data);
                        connected = true;
                    }
                    catch
                    {
                        // Flag cleared on failure.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // Not connected gives failure.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions give failure.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Returns the status.
            return stts;
        }
        /// <summary>
        /// Confirmation with both language and subject. The language is normalised as in the
        /// eight-argument Confirm overload, including the throw on null.
        /// </summary>
        public SendToServerStatus SendMailMessage_Confirm_Subject(string userName, string userEmailAddress, string demoAccountID, string phoneNumber, string mobileNumber, string country, string city, string language, string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();

            // Empty gives "AR"; otherwise the value is trimmed and upper-cased, and anything but
            // "AR" or "EN" becomes "ER".
            if (language == "")
                language = "AR";
            else
            {
                // The value is trimmed and upper-cased before it is compared.
                language = language.Trim().ToUpper();
                // Any other non-empty value becomes "ER".
                if (language != "AR" && language != "EN")
                    language = "ER";
            }

            // PLang comes before SJT in this packet.
            dataPacket.Append("D_CONFIRMATION" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "ID" + (char)2 + demoAccountID + (char)1 +
                                    "PH" + (char)2 + phoneNumber + (char)1 +
                                    "MO" + (char)2 + mobileNumber + (char)1 +
                                    "ADD" + (char)2 + country + (char)1 +
                                    "CIT" + (char)2 + city + (char)1 +
                                    "PLang" + (char)2 + language + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1 +
                                    "" + socketMessageSeparator);
            // Same send steps as the other socket senders.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            try
            {
                // A null socket falls to the general catch.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // UTF-8 bytes of the packet.
                    data = System.Text.Encoding.UTF8.GetBytes(dataPacket.ToString());
                    try
                    {
                        // One Send.
                        this.sendingSocket.Send(data);
                        connected = true;
                    }
                    catch
                    {
                        // Flag cleared on failure.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // Not connected gives failure.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions give failure.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Returns the status.
            return stts;
        }
        /// <summary>
        /// The smallest mail packet: D_REJECTED with only the UN and TO fields.
        /// </summary>
        public SendToServerStatus SendMailMessage_Rejected(string userName, string userEmailAddress)
        {
            StringBuilder dataPacket = new StringBuilder();
            // With user "u" and address "e", the packet is D_REJECTED, char 1, UN, char 2, u, char
            // 1, TO, char 2, e, char 1, then the separator.
            dataPacket.Append("D_REJECTED" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                "" + socketMessageSeparator);
            // Same send steps as the other socket senders.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            try
            {
                // A null socket falls to the general catch.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // UTF-8 bytes of the packet.
                    data = System.Text.Encoding.UTF8.GetBytes(dataPacket.ToString());
                    try
                    {
                        // One Send.
                        this.sendingSocket.Send(data);
                        connected = true;
                    }
                    catch
                    {
                        // Flag cleared on failure.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // Not connected gives failure.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions give failure.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Returns the status.
            return stts;
        }
        /// <summary>
        /// D_REJECTED with an SJT subject after TO.
        /// </summary>
        public SendToServerStatus SendMailMessage_Rejected(string userName, string userEmailAddress, string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // The subject is the third field.
            dataPacket.Append("D_REJECTED" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1 +
                                "" + socketMessageSeparator);
            // Same send steps as the other socket senders.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            try
            {
                // A null socket falls to the general catch.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // UTF-8 bytes of the packet.
                    data = System.Text.Encoding.UTF8.GetBytes(dataPacket.ToString());
                    try
                    {
                        // One Send.
                        this.sendingSocket.Send(data);
                        connected = true;
                    }
                    catch
                    {
                        // Flag cleared on failure.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // Not connected gives failure.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions give failure.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Returns the status.
            return stts;
        }
        /// <summary>
        /// A_REJECTED variant with only UN and TO.
        /// </summary>
        public SendToServerStatus SendMailMessage_Rejected_ActualAccount(string userName, string userEmailAddress)
        {
            StringBuilder dataPacket = new StringBuilder();
            // Only the type code differs from the D_REJECTED packet.
            dataPacket.Append("A_REJECTED" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                "" + socketMessageSeparator);
            // Same send steps as the other socket senders.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            try
            {
                // A null socket falls to the general catch.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // UTF-8 bytes of the packet.
                    data = System.Text.Encoding.UTF8.GetBytes(dataPacket.ToString());
                    try
                    {
                        // One Send.
                        this.sendingSocket.Send(data);
                        connected = true;
                    }
                    catch
                    {
                        // Flag cleared on failure.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // Not connected gives failure.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions give failure.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Returns the status.
            return stts;
        }
        /// <summary>
        /// A_REJECTED with an SJT subject.
        /// </summary>
        public SendToServerStatus SendMailMessage_Rejected_ActualAccount(string userName, string userEmailAddress, string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // SJT is the third field.
            dataPacket.Append("A_REJECTED" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1 +
                                "" + socketMessageSeparator);
            // Same send steps as the other socket senders.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            try
            {
                // A null socket falls to the general catch.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // UTF-8 bytes of the packet.
                    data = System.Text.Encoding.UTF8.GetBytes(dataPacket.ToString());
                    try
                    {
                        // One Send.
                        this.sendingSocket.Send(data);
                        connected = true;
                    }
                    catch
                    {
                        // Flag cleared on failure.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // Not connected gives failure.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions give failure.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Returns the status.
            return stts;
        }
        /// <summary>
        /// D_OTHER carries free text under the MSG key. Because the text is inserted as given, any
        /// char 1, char 2 or "|" in it changes how the packet splits.
        /// </summary>
        public SendToServerStatus SendMailMessage_Other(string userName, string userEmailAddress, string message)
        {
            StringBuilder dataPacket = new StringBuilder();
            // MSG is the third field.
            dataPacket.Append("D_OTHER" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "MSG" + (char)2 + message + (char)1 +
                                "" + socketMessageSeparator);
            // Same send steps as the other socket senders.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            try
            {
                // A null socket falls to the general catch.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // UTF-8 bytes of the packet.
                    data = System.Text.Encoding.UTF8.GetBytes(dataPacket.ToString());
                    try
                    {
                        // One Send.
                        this.sendingSocket.Send(data);
                        connected = true;
                    }
                    catch
                    {
                        // Flag cleared on failure.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // Not connected gives failure.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions give failure.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Returns the status.
            return stts;
        }
        
        /// <summary>
        /// Same D_ACCEPTED fields as the socket version but with no trailing separator. The text is
        /// stored through InsertIntoMailLog, so it works with no socket and succeeds or throws
        /// rather than returning a failure status.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Accepted(string userName, string userEmailAddress, string userNewLoginID, string userNewPassword)
        {
            StringBuilder dataPacket = new StringBuilder();
            // The packet ends at the last char 1 and has no "|" separator, because it is stored
            // rather than streamed.
            dataPacket.Append("D_ACCEPTED" +
                                    (char)1 +
                                        "UN" + (char)2 + userName + (char)1 +
                                        "TO" + (char)2 + userEmailAddress + (char)1 +
                                        "LOGIN" + (char)2 + userNewLoginID + (char)1 +
                                        "PASS" + (char)2 + userNewPassword + (char)1);
            // The initial value is always replaced by InsertIntoMailLog's result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // A database failure surfaces here as an exception, not as FaieldToSend.
            stts=InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Stored A_ACCEPTED packet; like every WEB_Save method it depends on connectionStringDemo
        /// from the constructor.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Accepted_ActualAccount(string userName, string userEmailAddress, string userNewLoginID, string userNewPassword)
        {
            StringBuilder dataPacket = new StringBuilder();
            // Same fields as the D_ACCEPTED record, under A_ACCEPTED.
            dataPacket.Append("A_ACCEPTED" +
                                    (char)1 +
                                        "UN" + (char)2 + userName + (char)1 +
                                        "TO" + (char)2 + userEmailAddress + (char)1 +
                                        "LOGIN" + (char)2 + userNewLoginID + (char)1 +
                                        "PASS" + (char)2 + userNewPassword + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Stored D_CONFIRMATION with the same seven fields as the socket version.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Confirm(string userName, string userEmailAddress, string demoAccountID, string phoneNumber, string mobileNumber, string country, string city)
        {
            StringBuilder dataPacket = new StringBuilder();
            // The record ends with char 1 and has no separator.
            dataPacket.Append("D_CONFIRMATION" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "ID" + (char)2 + demoAccountID + (char)1 +
                                    "PH" + (char)2 + phoneNumber + (char)1 +
                                    "MO" + (char)2 + mobileNumber + (char)1 +
                                    "ADD" + (char)2 + country + (char)1 +
                                    "CIT" + (char)2 + city + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Stored confirmation with PLang. Language normalisation matches the socket version, and a
        /// null language throws.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Confirm(string userName, string userEmailAddress, string demoAccountID, string phoneNumber, string mobileNumber, string country, string city, string language)
        {
            StringBuilder dataPacket = new StringBuilder();

            // Empty gives "AR"; otherwise the value is trimmed and upper-cased.
            if (language == "")
                language = "AR";
            else
            {
                // Trim and upper-case before comparing.
                language = language.Trim().ToUpper();
                // Anything other than "AR" or "EN" becomes "ER".
                if (language != "AR" && language != "EN")
                    language = "ER";
            }

            // PLang is the last field.
            dataPacket.Append("D_CONFIRMATION" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "ID" + (char)2 + demoAccountID + (char)1 +
                                    "PH" + (char)2 + phoneNumber + (char)1 +
                                    "MO" + (char)2 + mobileNumber + (char)1 +
                                    "ADD" + (char)2 + country + (char)1 +
                                    "CIT" + (char)2 + city + (char)1 +
                                    "PLang" + (char)2 + language + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Stored D_REJECTED with UN and TO only.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Rejected(string userName, string userEmailAddress)
        {
            StringBuilder dataPacket = new StringBuilder();
            // The record has no separator.
            dataPacket.Append("D_REJECTED" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Stored A_REJECTED with UN and TO only.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Rejected_ActualAccount(string userName, string userEmailAddress)
        {
            StringBuilder dataPacket = new StringBuilder();
            // Only the type code differs from the stored D_REJECTED record.
            dataPacket.Append("A_REJECTED" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Stored D_OTHER with the MSG free text.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Other(string userName, string userEmailAddress, string message)
        {
            StringBuilder dataPacket = new StringBuilder();
            // MSG is the third field.
            dataPacket.Append("D_OTHER" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "MSG" + (char)2 + message + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        #endregion
        #region TIMW Messages
        /// <summary>
        /// Builds an authentication request of key=value fields joined by char 1, unlike the KEY,
        /// char 2, value form of the mail packets. The login and password are each RSA-encrypted on
        /// their own before SendTIMWMessage applies the current level's wrapping.
        /// </summary>
        public SendToServerStatus TIMW_Authinticate_CustomerUse(string customerIDMarket, string loginID, string password)
        {
            // A fresh crypto object is made per call; only its RSA encryption is used here.
            BlowfishAndRsa blowfishAndRsa_function = new BlowfishAndRsa();
            // Field order: "3=AUTH", then UN, UP, UT=CUSTOMER and UMID holding the market customer
            // ID, with no trailing char 1.
            string tmpString = "3=AUTH" + (char)1 + "UN=" + blowfishAndRsa_function.Encrypt_RSA(loginID) +
                    ((char)1).ToString() + "UP=" + blowfishAndRsa_function.Encrypt_RSA(password) + ((char)1).ToString() +
                    "UT=CUSTOMER" + ((char)1).ToString() + "UMID=" + customerIDMarket;

            // Returns FaieldToSend without sending while no SCM level has yet been received from
            // the server.
            return SendTIMWMessage(tmpString);
        }
        /// <summary>
        /// Same request as the customer variant, but with UT=BROKER and UMID holding the broker ID.
        /// </summary>
        public SendToServerStatus TIMW_Authinticate_BrokerUse(string brokerID, string loginID, string password)
        {
            // A new crypto object per call.
            BlowfishAndRsa blowfishAndRsa_function = new BlowfishAndRsa();
            // Only the UT and UMID values differ from the customer form.
            string tmpString = "3=AUTH" + (char)1 + "UN=" + blowfishAndRsa_function.Encrypt_RSA(loginID) +
                    ((char)1).ToString() + "UP=" + blowfishAndRsa_function.Encrypt_RSA(password) + ((char)1).ToString() +
                    "UT=BROKER" + ((char)1).ToString() + "UMID=" + brokerID;

            // Sent through the same level-dependent wrapper.
            return SendTIMWMessage(tmpString);
        }
        #endregion
        #region Webstuff
        /// <summary>
        /// Stored D_ACCEPTED record with an SJT subject after PASS.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Accepted(string userName, string userEmailAddress, string userNewLoginID, string userNewPassword,string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // The record has no separator.
            dataPacket.Append("D_ACCEPTED" +
                                    (char)1 +
                                        "UN" + (char)2 + userName + (char)1 +
                                        "TO" + (char)2 + userEmailAddress + (char)1 +
                                        "LOGIN" + (char)2 + userNewLoginID + (char)1 +
                                        "PASS" + (char)2 + userNewPassword + (char)1 +
                                        "SJT" + (char)2 + emailSubject + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Stored A_ACCEPTED record with a subject.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Accepted_ActualAccount(string userName, string userEmailAddress, string userNewLoginID, string userNewPassword, string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // SJT comes last.
            dataPacket.Append("A_ACCEPTED" +
                                    (char)1 +
                                        "UN" + (char)2 + userName + (char)1 +
                                        "TO" + (char)2 + userEmailAddress + (char)1 +
                                        "LOGIN" + (char)2 + userNewLoginID + (char)1 +
                                        "PASS" + (char)2 + userNewPassword + (char)1 +
                                        "SJT" + (char)2 + emailSubject + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Stored confirmation with a subject but no language field.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Confirm_Subject(string userName, string userEmailAddress, string demoAccountID, string phoneNumber, string mobileNumber, string country, string city,string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // SJT follows CIT.
            dataPacket.Append("D_CONFIRMATION" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "ID" + (char)2 + demoAccountID + (char)1 +
                                    "PH" + (char)2 + phoneNumber + (char)1 +
                                    "MO" + (char)2 + mobileNumber + (char)1 +
                                    "ADD" + (char)2 + country + (char)1 +
                                    "CIT" + (char)2 + city + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Stored confirmation with both language and subject; a null language throws from Trim.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Confirm_Subject(string userName, string userEmailAddress, string demoAccountID, string phoneNumber, string mobileNumber, string country, string city, string language, string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();

            // Empty gives "AR".
            if (language == "")
                language = "AR";
            else
            {
                // The value is trimmed and upper-cased.
                language = language.Trim().ToUpper();
                // Non-AR and non-EN values become "ER".
                if (language != "AR" && language != "EN")
                    language = "ER";
            }

            // PLang comes before SJT.
            dataPacket.Append("D_CONFIRMATION" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "ID" + (char)2 + demoAccountID + (char)1 +
                                    "PH" + (char)2 + phoneNumber + (char)1 +
                                    "MO" + (char)2 + mobileNumber + (char)1 +
                                    "ADD" + (char)2 + country + (char)1 +
                                    "CIT" + (char)2 + city + (char)1 +
                                    "PLang" + (char)2 + language + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Stored D_REJECTED with a subject.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Rejected(string userName, string userEmailAddress,string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // SJT is the last field.
            dataPacket.Append("D_REJECTED" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
       
        /// <summary>
        /// Stored D_REJECTED with a subject and a reason. The reason goes under the MSG key after
        /// SJT.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Rejected(string userName, string userEmailAddress, string reason, string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // Field order is UN, TO, SJT, MSG.
            dataPacket.Append("D_REJECTED" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1 +
                                    "MSG" + (char)2 + reason + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Stored A_REJECTED with a subject.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Rejected_ActualAccount(string userName, string userEmailAddress, string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // SJT is the last field.
            dataPacket.Append("A_REJECTED" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Stored A_REJECTED with a subject and a reason, in the same field order as the D_REJECTED
        /// overload.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Rejected_ActualAccount(string userName, string userEmailAddress, string reason, string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // The MSG reason comes after SJT.
            dataPacket.Append("A_REJECTED" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1 +
                                    "MSG" + (char)2 + reason + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Stored D_OTHER with a subject. Here MSG comes before SJT, the reverse of the
        /// rejection-with-reason records.
        /// </summary>
        public SendToServerStatus WEB_SaveMailMessage_Other(string userName, string userEmailAddress, string message, string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // MSG comes third and SJT fourth.
            dataPacket.Append("D_OTHER" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "MSG" + (char)2 + message + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1);
            // Replaced by the insert result.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            // Database failures throw from here.
            stts = InsertIntoMailLog(userName, userEmailAddress, dataPacket.ToString());
            return stts;
        }
        /// <summary>
        /// Builds the same D_OTHER plus subject packet and, unlike the other socket builders, hands
        /// it to SendToServer instead of repeating the send steps inline.
        /// </summary>
        public SendToServerStatus SendMailMessage_Other(string userName, string userEmailAddress, string message, string emailSubject)
        {
            StringBuilder dataPacket = new StringBuilder();
            // This packet ends with the separator because it goes over the socket.
            dataPacket.Append("D_OTHER" +
                                (char)1 +
                                    "UN" + (char)2 + userName + (char)1 +
                                    "TO" + (char)2 + userEmailAddress + (char)1 +
                                    "MSG" + (char)2 + message + (char)1 +
                                    "SJT" + (char)2 + emailSubject + (char)1 +
                                "" + socketMessageSeparator);            
            // The returned status comes straight from SendToServer.
            return SendToServer(dataPacket.ToString());
        }
        /// <summary>
        /// Shared send path for prebuilt text, also used by SendTIMWMessage. It encodes as UTF-8,
        /// sends once, and maps every failure to FaieldToSend.
        /// </summary>
        public SendToServerStatus SendToServer(string messageToSend)
        {
            // Success is assumed until a branch fails.
            SendToServerStatus stts = SendToServerStatus.SentSuccessfully;
            try
            {
                // A null socket, before any connect, goes to the general catch.
                if (sendingSocket.Connected)
                {
                    //65536 is the maximum bytes of data that can be send
                    byte[] data = new byte[65536];
                    // Only the encoded text is sent.
                    data = System.Text.Encoding.UTF8.GetBytes(messageToSend);
                    try
                    {
                        // One Send call; the byte count it returns is not checked.
                        this.sendingSocket.Send(data);
                        // A good send marks the connection live.
                        connected = true;
                    }
                    catch
                    {
                        // Failure clears the flag but raises no status event.
                        stts = SendToServerStatus.FaieldToSend;
                        connected = false;
                    }
                }
                else
                {
                    // Not connected gives failure without changing the flag.
                    stts = SendToServerStatus.FaieldToSend;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception gives failure.
                stts = SendToServerStatus.FaieldToSend;
            }
            // Callers learn of failure only through this value.
            return stts;
        }
        #region Mail Log
        /// <summary>
        /// Writes one row through the "InsertIntoLog" stored procedure on a connection opened and
        /// closed within the call. The row holds the recipient name and address, the packet text,
        /// Sent=false and the local time.
        /// </summary>
        public SendToServerStatus InsertIntoMailLog(string userName,string userEmail, string message)
        {
            // Uses the connection string from the constructor. If that lookup failed, the string
            // is unset and Open below throws.
            SqlConnection conn = new SqlConnection(connectionStringDemo);
            try
            {

                // The only value this method returns; failures leave by exception instead.
                SendToServerStatus stts = SendToServerStatus.SentSuccessfully;

                // A new connection is opened for every call.
                conn.Open();
                // Runs the "InsertIntoLog" stored procedure by name.
                SqlCommand cmd = new SqlCommand("InsertIntoLog", conn);
                // The parameter names below must match the stored procedure's own parameter names.
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ToName", userName);
                cmd.Parameters.AddWithValue("@ToEMail", userEmail);
                cmd.Parameters.AddWithValue("@Data", message);
                // Always false here, so every row starts in its not-sent state.
                cmd.Parameters.AddWithValue("@Sent", false);
                // Local time, not UTC.
                cmd.Parameters.AddWithValue("@Add_Date", DateTime.Now);
                // The scalar must be convertible to a number. A null result or non-numeric text
                // throws, which goes to the catch and is rethrown even though the row may already
                // be written.
                double num = double.Parse(cmd.ExecuteScalar().ToString());
                // Closing here ends the connection's use on the success path.
                conn.Close();
                // Always SentSuccessfully when this point is reached.
                return stts;
            }
            catch (Exception ex)
            {
                // The connection is closed on the failure path as well.
                conn.Close();
                // Callers receive a plain Exception whose message holds the full text of the
                // original, including its type and stack trace.
                throw new Exception(ex.ToString());
            }
        }
        #endregion
        #endregion
        #endregion
        #region Private Message Functtion
        /// <summary>
        /// Wraps a TIMW message between two char 2 markers, using the encryption level the server
        /// last announced in an SCM tag. _H takes precedence over _M, and _M over _L, and no level
        /// at all means nothing is sent.
        /// </summary>
        private SendToServerStatus SendTIMWMessage(string message)
        {
            // A fresh object per call, so key material does not carry over between messages.
            BlowfishAndRsa blowfishAndRsa_object = new BlowfishAndRsa();
            //Generating the String
            System.Text.StringBuilder dataPacket = new System.Text.StringBuilder();
            // Opening char 2; GetMessageData on the receiving side splits packets on this
            // character.
            dataPacket.Append((char)2);

            // The level flags are written by the receive thread in GetMessageData, so the level
            // can change between two sends.
            if (_H)
            {
                // A new random key for each message.
                string key = blowfishAndRsa_object.GenerateRandomKey();
                // Encrypt fills the EncryptedKey and EncryptedMessage properties that are read on
                // the next lines.
                blowfishAndRsa_object.Encrypt(key, message);
                // The encrypted key comes first, so the key and body order must match what the
                // server expects.
                dataPacket.Append(blowfishAndRsa_object.EncryptedKey);
                // A char 1 separates the encrypted key from the encrypted body.
                dataPacket.Append((char)1);
                // The encrypted body follows the separator.
                dataPacket.Append(blowfishAndRsa_object.EncryptedMessage);
            }
            else if (_M)
            {
                // Medium level: the whole message is RSA-encrypted with no separate key.
                dataPacket.Append(blowfishAndRsa_object.Encrypt_RSA(message));
            }
            else if (_L)
            {
                // Low level: the message is sent as plain text.
                dataPacket.Append(message);
            }
            else
            {
                // Reached before any SCM level has arrived; FaieldToSend is returned without
                // touching the socket.
                return SendToServerStatus.FaieldToSend;
            }
            // Closing char 2. No "|" separator is added, unlike the mail packets.
            dataPacket.Append((char)2);

            // Failure handling comes from SendToServer.
            return SendToServer(dataPacket.ToString());
        }
        #endregion
        /// <summary>
        /// Stops the receive loop and hands out the live socket so that another owner can read from
        /// it. The socket stays open and the connected flag is not changed.
        /// </summary>
        public Socket GetMySocket()
        {
            // The loop is stopped first so it does not compete with the new owner for incoming
            // data.
            CloseThreads();
            // The same socket object is returned, not a copy; a later DisconnectFromServer still
            // closes it.
            Socket tmpSocket = sendingSocket;
            return tmpSocket;
        }

        /// <summary>
        /// ANALYZING MESSAGE
        /// Finds the SCM tag of the received message and reads it by its value:
        /// PING (heartbeat), HIGH (Blowfish and RSA, tags H1 and H2), MEDIUM (RSA, tag M1) or LOW (plain)
        /// </summary>
        /// <param name="message">Data to interpet</param>
        /// <returns>The splitted message data</returns>
        private string[] GetMessageData(string message)
        {
            // Splits a received text into char 2 delimited packets, finds the SCM field in each,
            // and decodes the packet at that level. It returns the decoded fields of the last
            // packet with a recognised level, or null when there is none.
            BlowfishRSAEncr.BlowfishAndRsa blowfishAndRsa = new BlowfishRSAEncr.BlowfishAndRsa();
            // Holds the char 1 fields of the packet currently being scanned.
            string[] splittedMessage = null;
            // Stays null unless a packet carries a recognised SCM level, so callers must accept
            // null.
            string[] message2 = null;
            string tagData = "";
            string tmpMSGCode = "";
            //CHECK IF THE SERVER ACTION
            string fullMessage = message;
            // For "\x02SCM=LOW\x01A=1\x02" this gives "", "SCM=LOW\x01A=1" and "". The empty and
            // whitespace parts are skipped below.
            string[] splitBegin = fullMessage.Split((char)2);
            // Every packet in the read is examined, and a later one overwrites message2 from an
            // earlier one.
            for (int k = 0; k < splitBegin.Length; k++)
            {
                //Message exists in the first splitted part
                if (splitBegin[k].Trim() != "")
                {
                    // Example: "SCM=LOW\x01A=1" splits into the fields "SCM=LOW" and "A=1".
                    splittedMessage = (splitBegin[k]).Split((char)1);
                    // Reset for each packet; it stops the field scan once an SCM field has been
                    // handled.
                    bool found = false;
                    // Scans the fields in order until the first SCM field is reached.
                    for (int i = 0; i < splittedMessage.Length; i++)
                    {
                        // Fields without "=" yield an empty code and are passed over.
                        tagData = GetTagData(splittedMessage[i], out tmpMSGCode);
                        #region MSGCODE=SCM
                        //EXECUTING A TASK -> PING/MSG TO CLIENT
                        if (tmpMSGCode == "SCM")
                        {
                            // Set for any SCM field, even an unknown value, so only the first SCM
                            // field in a packet is looked at.
                            found = true;
                            // The value is matched case-insensitively and with surrounding spaces
                            // ignored, so " high " selects the HIGH case.
                            switch (tagData.Trim().ToUpper())
                            {
                                #region Case: Ping=
                                //SERVER -> CLIENT
                                //HEARTBEAT REQUEST
                                case "PING":
                                    // A heartbeat is recognised but decodes nothing; message2
                                    // keeps any value from an earlier packet.
                                    found = true;
                                    break;
                                #endregion

                                #region Case: H=
                                //SERVER -> CLIENT
                                //STREAMING MESSAGE
                                case "HIGH":
                                    found = true;
                                    // Switching the flags here also decides how the next outgoing
                                    // TIMW message is encrypted.
                                    _H = true;//HiGH
                                    _M = false;
                                    _L = false;
                                    string tagTitleH2 = "";
                                    string tagDataH2 = "";
                                    string encryptedMessageKeyH2 = "";
                                    string encryptedMessageH2 = "";
                                    // Scans the whole packet, before and after the SCM field, for
                                    // H1 (encrypted key) and H2 (encrypted body). If a tag
                                    // repeats, the last one wins.
                                    for (int i2 = 0; i2 < splittedMessage.Length; i2++)
                                    {
                                        // Each field's code decides which variable receives its
                                        // trimmed value.
                                        tagDataH2 = GetTagData(splittedMessage[i2], out tagTitleH2);
                                        // Codes are matched exactly and are case-sensitive.
                                        switch (tagTitleH2)
                                        {
                                            // H1 carries the encrypted key.
                                            case "H1":
                                                encryptedMessageKeyH2 = tagDataH2.Trim();
                                                break;
                                            // H2 carries the encrypted body.
                                            case "H2":
                                                encryptedMessageH2 = tagDataH2.Trim();
                                                break;
                                        }
                                    }
                                    // A missing H1 or H2 reaches Decrypt as an empty string. Any
                                    // exception from decryption goes up to Receive's inner catch
                                    // as an S_ERROR log.
                                    blowfishAndRsa.Decrypt(encryptedMessageKeyH2, encryptedMessageH2);
                                    // The decrypted text is expected to use the same char 1 field
                                    // layout.
                                    message2 = blowfishAndRsa.DecryptedMessage.Split((char)1);
                                    break;
                                #endregion
                                #region Case: M=
                                //SERVER -> CLIENT
                                //STREAMING MESSAGE
                                case "MEDIUM":
                                    // The medium level is recorded for later sends.
                                    found = true;
                                    _H = false;
                                    // Only the medium flag stays set.
                                    _M = true;//MEDIUM
                                    _L = false;
                                    string tagTitleM1 = "";
                                    string tagDataM1 = "";
                                    string encryptedMessageKeyM1 = "";
                                    // Looks for the M1 field anywhere in the packet; a repeated M1
                                    // keeps the last value.
                                    for (int i2 = 0; i2 < splittedMessage.Length; i2++)
                                    {
                                        // Same code and value split as the HIGH scan.
                                        tagDataM1 = GetTagData(splittedMessage[i2], out tagTitleM1);
                                        switch (tagTitleM1)
                                        {
                                            // M1 holds the RSA-encrypted body.
                                            case "M1":
                                                encryptedMessageKeyM1 = tagDataM1.Trim();
                                                break;
                                        }
                                    }
                                    // A missing M1 is decrypted as an empty string, and the result
                                    // is split on char 1.
                                    message2 = blowfishAndRsa.Decrypt_RSA(encryptedMessageKeyM1).Split((char)1);
                                    break;
                                #endregion
                                #region Case: L=
                                //SERVER -> CLIENT
                                //STREAMING MESSAGE
                                case "LOW":
                                    // The low level is recorded for later sends.
                                    found = true;
                                    _H = false;
                                    _M = false;//LOW
                                    // Only the low flag stays set.
                                    _L = true;
                                    // The plain packet's own fields are returned, including the
                                    // SCM field. For the example above: "SCM=LOW" and "A=1".
                                    message2 = splitBegin[k].Split((char)1);
                                    break;
                                #endregion
                                #region Default
                                // An unknown level changes no flags and decodes nothing, but still
                                // stops the scan of this packet.
                                default:
                                    break;
                                #endregion
                            }
                        }
                        #endregion
                        // Stops after the first SCM field, whatever its value.
                        if (found) break;
                        
                    }
                }
            }
            // Null when no packet in the read had a recognised level, ping included.
            return message2;
        }
        
        /// <summary>
        /// analyze the tag received
        /// Split with "=" and return the tag data and the tagID from the given tag
        /// </summary>
        /// <param name="tag">Tag to return</param>
        /// <param name="tagID">ID of the tag</param>
        /// <returns>Data inserted in the tag</returns>
        private string GetTagData(string tag, out string tagID)
        {
            // Any failure below gives an empty code and an empty value instead of an exception.
            try
            {
                // Splits on every "=", so only the text between the first and second "=" is
                // returned. For example, "K=v=w" gives code "K" and value "v".
                string[] tmpString = tag.Split(('='));
                // Everything before the first "=" is the code; it is not trimmed.
                tagID = tmpString[0];
                // A field with no "=" has only one part, so this index throws and the catch takes
                // over.
                return tmpString[1];
            }
            catch
            {
                // For example, "PING" with no "=" gives an empty code and an empty value.
                tagID = "";
                return "";
            }
        }
        
        /// <summary>
        /// This function aborts the threads if found and set the to null
        /// </summary>
        private void CloseThreads()
        {
            // Aborts the receive thread. When there is no thread yet, the null reference is caught
            // below.
            try
            {
                // After the abort the receive loop sends no further events or logs.
                sendingThread.Abort();
            }
            catch
            {
            }
            // Clearing the reference makes a later ConnectToServer skip its abort step and simply
            // start a new thread.
            try
            {
                // Only the reference is cleared; the socket is left open.
                sendingThread = null;
            }
            catch
            {
            }
        }
    }
}
