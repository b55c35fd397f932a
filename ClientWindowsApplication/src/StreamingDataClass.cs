/*
 * Carries text over a connected socket: Send writes a string plus a line break and flushes, while
 * Receive splits incoming text on the \x02 character. Text after the last \x02 is held in
 * RecentMessage and prefixed to the next read, so messages split across reads come back whole.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.IO;

namespace ClientWindowsApplication
{
    public class StreamingDataClass
    {
        private NetworkStream stream_in = null;
        private NetworkStream stream_out = null;

        private StreamReader textReader = null;
        private StreamWriter textWriter = null;

        private string LastString = "\x02";

        public StreamingDataClass(Socket socket)
        {
            // With false, closing these streams leaves the socket open.
            stream_in = new NetworkStream(socket, FileAccess.Read, false);
            stream_out = new NetworkStream(socket, FileAccess.Write, false);

            textReader = new StreamReader(stream_in);
            textWriter = new StreamWriter(stream_out, new UTF8Encoding()); // We will talk in UTF8

            RecentMessage = "";
        }

        string RecentMessage; // 2017Jul13 - For fixing half-messages

        public String[] Receive()
        {
            // 2017Jul13 - For fixing half-messages
            char[] buffer = new char[4096];
            // A zero-length read returns no messages and keeps the held tail unchanged.
            int count = textReader.Read(buffer, 0, buffer.Length);
            string Messages = new string(buffer, 0, count);

            string[] individual_messages = Messages.Split(new char[] { '\x02' });

            individual_messages[0] = RecentMessage + individual_messages[0];
            // Example: held "x" and read "a\x02b\x02c" give parts "xa","b","c"; "c" is held and
            // "xa","b" are returned.
            RecentMessage = individual_messages[individual_messages.Length - 1];

            string[] complete_messages = new string[individual_messages.Length - 1];
            Array.Copy(individual_messages, complete_messages, complete_messages.Length);
            return complete_messages;


        }

        public void Send(string toSend)
        {
            this.textWriter.Write(toSend);
            this.textWriter.WriteLine();
            
            textWriter.Flush();
        }

        public void Close()
        {
            try
            {
                // Separate try blocks let the reader close even if the writer fails.
                textWriter.Close();
            }
            catch { }
            
            try
            {
                textReader.Close();
            }
            catch { }
        }
    }
}
