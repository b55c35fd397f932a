using System;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        /// <summary>
        /// Joins the second channel after a login: ConnectionClass connects to the server's address
        /// at SecondPort and authenticates. conClassDLL_newLog marks the answer SR=STATUS_F, then
        /// timerSecondSocket takes the socket over (startSecondarySockets) and
        /// MessageTimerSecondSocket hands its messages to MessageProcessSecondSocket. A channel that
        /// can't be opened is reported to the server (RSST).
        /// </summary>
        private void ConnectSecondChannel()
        {
            int port;
            authenticated = false;
            if (!int.TryParse(SecondPort, out port) || !conClassDLL.ConnectToServer(port, serverIPAddress))
            {
                SendSecondarySocketCheckMsg();
                return;
            }
            conClassDLL.TIMW_Authinticate_CustomerUse(AccountNumber, userName, Password);
            timerSecondSocket.Start();
            MessageTimerSecondSocket.Start();
            WatchTimer.Start();
        }
    }
}
