#region Using Directives

using System;
using System.Collections;
using System.Text;
using System.Net.Sockets;
using System.Net;

#endregion

namespace windowsGenericDLL
{
    #region Stuctures

    /// <summary>
    /// One stored outgoing message kept for resending. ProcessResendRequest matches
    /// outcomeSequenceNumber against tag 9 as a string, so "7" and "07" do not match.
    /// </summary>
    public struct messagesStructure
    {
        public string message;
        public string outcomeSequenceNumber;        
    }

    #endregion

    #region Message Verification Methods

    /// <summary>
    /// Builds outgoing messages in the shape
    /// 1=&lt;length&gt;&lt;SOH&gt;&lt;body&gt;7=&lt;checksum&gt;&lt;STX&gt;. The length counts only
    /// the body, and the checksum covers the length field plus the body.
    /// </summary>
    public class WindowsGenericDLL
    {
        public WindowsGenericDLL()
        {
        }

        #region Program Public Methods

        // Append message checksum(Tag:7)
        public string Checksum(string message)
        {
            string fullMessage = message;
            string checksumData = "";
            string calculatedChecksum = "";
            checksumData = GetCheckSum(fullMessage);
            // The checksum field ends with char 2 instead of the char 1 separator used elsewhere,
            // which marks the end of the message.
            calculatedChecksum = fullMessage + "7=" + checksumData + ((char)(2));
            return calculatedChecksum;
        }

        // Resend Request Message
        public string ResendRequest(string StandardHeader, int startSequenceNumber, int finalSequenceNumber)
        {
            StringBuilder fullResendRequestMessage = new StringBuilder();
            string resendRequestBody = "";
            resendRequestBody = StandardHeader;
            resendRequestBody += "9=" + startSequenceNumber.ToString() + ((char)(1));
            resendRequestBody += "201=" + finalSequenceNumber.ToString() + ((char)(1));

            //Calculate messge length and append it to the start of the message
            string lengthMessage = GetMessageLength(resendRequestBody);
            fullResendRequestMessage.Append(lengthMessage);

            //Now append message to the string builder object
            fullResendRequestMessage.Append(resendRequestBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullResendRequestMessage.ToString());

            return calculatedMessage;
        }

        // Calculate Message Length(Tag:1)
        public string GetMessageLength(string message)
        {
            int messageSize;

            //calculate message length
            messageSize = message.Length;

            return "1=" + messageSize.ToString() + ((char)(1));
        }

        // Standard header
        public string GenerateStandardHeader(int outgoingSequenceNumber, string messageType,
                                                Socket connectedClientSocket, string clientAccountNumber)
        {

            StringBuilder standardHeader = new StringBuilder();
            Socket IncomingSocket = connectedClientSocket;
            // Tag 5 carries the socket's local port. LocalEndPoint must be an IPEndPoint, and the
            // socket must be bound, or this throws.
            string localEndian = (((IPEndPoint)(IncomingSocket.LocalEndPoint)).Port).ToString();

            string remoteEndian = (((IPEndPoint)(IncomingSocket.LocalEndPoint)).Address).ToString();
            // Header field order is 2 sequence, 3 type, 4 address, 5 port, 6 account. Builders
            // append their own body tags after it.
            standardHeader.Append("2=" + outgoingSequenceNumber + ((char)(1)));
            standardHeader.Append("3=" + messageType + ((char)(1)));
            // This overload always sends a fixed placeholder address in tag 4. The overload below
            // sends the caller's IPAddress.
            standardHeader.Append("4=000.000.000.000" + ((char)(1)));
            standardHeader.Append("5=" + localEndian + ((char)(1)));
            standardHeader.Append("6=" + clientAccountNumber + ((char)(1)));

            return standardHeader.ToString();

        }

        public string GenerateStandardHeader(int outgoingSequenceNumber, string messageType,
                                                Socket connectedClientSocket, string clientAccountNumber, string IPAddress)
        {
            StringBuilder standardHeader = new StringBuilder();
            Socket IncomingSocket = connectedClientSocket;
            string localEndian = (((IPEndPoint)(IncomingSocket.LocalEndPoint)).Port).ToString();

            string remoteEndian = (((IPEndPoint)(IncomingSocket.LocalEndPoint)).Address).ToString();
            standardHeader.Append("2=" + outgoingSequenceNumber + ((char)(1)));
            standardHeader.Append("3=" + messageType + ((char)(1)));
            standardHeader.Append("4=" + IPAddress + ((char)(1)));
            standardHeader.Append("5=" + localEndian + ((char)(1)));
            standardHeader.Append("6=" + clientAccountNumber + ((char)(1)));

            return standardHeader.ToString();

        }

        // Heart Beat Request
        public string Heartbeat(string StandardHeader, int heartBeatInterval, string requestFlag)
        {
            StringBuilder fullHeartBeatMessage = new StringBuilder();
            string heartBeatBody = "";
            heartBeatBody = StandardHeader;
            heartBeatBody += "8=" + heartBeatInterval + ((char)(1));
            heartBeatBody += "223=" + requestFlag + ((char)(1));

            //Calculate messge length and append it to the start of the message
            string lengthMessage = GetMessageLength(heartBeatBody);
            fullHeartBeatMessage.Append(lengthMessage);

            //Now append message to the string builder object
            fullHeartBeatMessage.Append(heartBeatBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullHeartBeatMessage.ToString());

            return calculatedMessage;
        }

        // Login
        public string LogOn(string StandardHeader, string HBI, string loginID, string password,
                                string userNameEn, string userNameAr, string languagePreference, string Theme, 
                                string logonType, bool disconnected)
        {
            StringBuilder loginMessage = new StringBuilder();
            StringBuilder fullLoginMessage = new StringBuilder();

            loginMessage.Append(StandardHeader);            
            loginMessage.Append("8=" + HBI + ((char)(1)));
            loginMessage.Append("10=" + loginID + ((char)(1)));
            loginMessage.Append("11=" + password + ((char)(1)));
            loginMessage.Append("246=" + userNameEn + ((char)(1)));
            loginMessage.Append("259=" + userNameAr + ((char)(1)));
            loginMessage.Append("12=" + languagePreference + ((char)(1)));
            loginMessage.Append("234=" + Theme + ((char)(1)));
            loginMessage.Append("244=" + logonType + ((char)(1)));
            // bool.ToString() gives "True" or "False", capitalised.
            loginMessage.Append("416=" + disconnected.ToString() + ((char)(1)));

            //Calculate messge length and append it to the start of the login message
            string lengthMessage = GetMessageLength(loginMessage.ToString());
            fullLoginMessage.Append(lengthMessage);

            //Now append login message to the string builder object
            fullLoginMessage.Append(loginMessage.ToString());

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullLoginMessage.ToString());

            return calculatedMessage;


        }

        // Log Out
        public string Logout(string StandardHeader, string userName, string password, 
                                string UserType)
        {
            StringBuilder fullLogoutMessage = new StringBuilder();

            //For outgoing logout message
            string logoutBody = "";
            //build the logout body
            logoutBody = StandardHeader;
            logoutBody += "10=" + userName + ((char)(1));
            logoutBody += "11=" + password + ((char)(1));
            logoutBody += "244=" + UserType + ((char)(1));

            //Calculate messge length and append it to the start of the logout message
            string lengthMessage = GetMessageLength(logoutBody);
            fullLogoutMessage.Append(lengthMessage);

            //Now append logout message to the string builder object
            fullLogoutMessage.Append(logoutBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullLogoutMessage.ToString());

            return calculatedMessage;

        }

        // Process resend request
        public ArrayList ProcessResendRequest(string[] dataToProcess, ArrayList outgoingMessages)
        {
            ArrayList preparedMessageToResend = new ArrayList();
            // Both bounds stay "-1" when the request lacks tag 9 or 201. An end of "-1" matches
            // no stored message, giving a negative bound and no messages.
            string incomingBeginSeqNum = "-1";
            string incomingEndSeqNum = "-1"; //if esqno = 0, then it means infinity
            int i = 0;
            //Get Sequence beginning and ending sequence number to resend
            for (i = 0; i < dataToProcess.Length; i++)
            {
                // A field without '=' yields a one-element array, and indexing [1] then throws
                // IndexOutOfRangeException.
                string[] resendRangeSeqNumbers = dataToProcess[i].Split('=');

                if (resendRangeSeqNumbers[0].Equals("9"))
                {
                    incomingBeginSeqNum = resendRangeSeqNumbers[1];
                }
                if (resendRangeSeqNumbers[0].Equals("201"))
                {
                    incomingEndSeqNum = resendRangeSeqNumbers[1];
                }
            }

            int numberOfMessagesToResend;

            //look in the outgoing list of messages until the sequence numbers are the same as that requested
            for (i = 0; i < outgoingMessages.Count; i++)
            {
                // Every element of outgoingMessages must be a boxed messagesStructure, or the cast
                // throws InvalidCastException.
                messagesStructure outgoingMessage = (messagesStructure)outgoingMessages[i];
                if (outgoingMessage.outcomeSequenceNumber == incomingBeginSeqNum)
                {
                    break;
                }
            }

            //resend the messages
            if (incomingEndSeqNum == "0")
            {
                // An end value of "0" means resend through the last stored message. Count - 1 is
                // the last valid index.
                numberOfMessagesToResend = outgoingMessages.Count - 1;
            }
            else
            {
                // Tag 201 is matched against stored sequence numbers, and the bound is the list
                // index of that message. No match gives a negative bound and no messages.
                numberOfMessagesToResend = -1;
                for (int j = 0; j < outgoingMessages.Count; j++)
                {
                    if (((messagesStructure)outgoingMessages[j]).outcomeSequenceNumber == incomingEndSeqNum)
                    {
                        numberOfMessagesToResend = j;
                        break;
                    }
                }
            }

            //never go past the last stored outgoing message
            numberOfMessagesToResend = Math.Min(numberOfMessagesToResend, outgoingMessages.Count - 1);

            // Resending starts from the index where tag 9 matched. If no stored message has that
            // sequence number, i equals Count, the loop adds nothing and an empty list is
            // returned.
            for (; i <= numberOfMessagesToResend; i++)
            {
                preparedMessageToResend.Add(outgoingMessages[i]);
            }

            return preparedMessageToResend;
        }

        // Check sum Verification
        public bool VerifyChecksum(string[] messageData, out string calculatedChecksum,
                                    out string incomingChecksum)
        {
            bool bChecksumResult;

            string checksumData = "";
            int tagLSeqNumIndex = FindTagIndex("7", messageData);

            // The fields are assumed to have been split on char 1. Each is re-joined with char 1
            // so the sum matches what Checksum hashed, which includes the length field. Only tag 7
            // is left out.
            for (int i = 0; i < messageData.Length; i++)
            {
                //Skip the checksum Tag
                if (tagLSeqNumIndex == i)
                {
                }
                else
                {
                    checksumData = checksumData + messageData[i].ToString() + ((char)(1));
                }
            }

            //Extract checksum from the message end, and calculate it from the message body
            incomingChecksum = GetTagData(messageData[tagLSeqNumIndex]);
            calculatedChecksum = GetCheckSum(checksumData);

            //Compare the two checksums
            if ((int.Parse(incomingChecksum)) == (int.Parse(calculatedChecksum)))
            {
                bChecksumResult = true;
            }
            else
            {
                bChecksumResult = false;
            }

            return bChecksumResult;
        }

        // Message Length Verification
        public bool VerifyLength(string[] messageBody, out string calculatedLength,
                                    out string incomingLength)
        {
            string msgToCalcLength = "";
            try
            {
                // Both the length (1) and checksum (7) fields are left out, so the recomputed
                // value covers only the body, just as the builders measured it.
                int[] tagLSeqNumIndex = FindTagIndex(new string[] { "1", "7" }, messageBody);

                for (int i = 0; i < messageBody.Length; i++)
                {
                    //Skip the length and checksum Tags
                    if (i == tagLSeqNumIndex[0] || i == tagLSeqNumIndex[1])
                    {
                    }
                    else
                    {
                        msgToCalcLength = msgToCalcLength + messageBody[i] + ((char)(1));
                    }
                }

                //Extract length from the message, and calculate it from the message body
                incomingLength = GetTagData(messageBody[tagLSeqNumIndex[0]]);
                string[] clcLength = GetMessageLength(msgToCalcLength).Split('=');
                clcLength[1] = clcLength[1].Replace("" + ((char)(1)), "");
                calculatedLength = clcLength[1];

                //Compare the length
                if ((int.Parse(calculatedLength)) == (int.Parse(incomingLength)))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                string allParametrsValues = "";
                for (int i = 0; i < messageBody.Length; i++)
                {
                    allParametrsValues = allParametrsValues + messageBody[i] + "  ";
                }
                allParametrsValues += "\r\n";
                throw (new Exception("Error while processing: " + allParametrsValues + " in Verify Length Method for the following reaseon" + ex.ToString()));
            }
        }

        // MsgSeqNum
        public int VerifySequenceNumber(string[] messageBody, string expectedSequenceNumber,
                                        out string incomingSequenceNumber)
        {

            // A message without tag 2 makes the index equal messageBody.Length, and the next line
            // throws.
            int seqNumIndex = FindTagIndex("2", messageBody);

            incomingSequenceNumber = GetTagData(messageBody[seqNumIndex]);

            //Check if the received message is what is expected (equal sequence number comes)
            if ((int.Parse(incomingSequenceNumber)) == (int.Parse(expectedSequenceNumber)))
            {
                return 0;
            }
            else if ((int.Parse(incomingSequenceNumber)) > (int.Parse(expectedSequenceNumber)))
            {
                return 1;
            }
            else if ((int.Parse(incomingSequenceNumber)) < (int.Parse(expectedSequenceNumber)))
            {
                return -1;
            }
            else
            { 
                return -1;
            }
        }

        #region Request Side: Reject Message (MsgType:3)
        // Business Rejection Message
        public string Business_RejectMessage(string standardHeader, string rejectedMessageSequenceNumber,
                                                string rejectedMessageType, string rejectionReason)
        {
            StringBuilder fullRejectionMessage = new StringBuilder();

            //For outgoing rejection message
            string rejectMessageBody = "";

            //build the rejection message body
            rejectMessageBody = standardHeader;
            rejectMessageBody += "207=" + rejectedMessageSequenceNumber + ((char)(1));
            rejectMessageBody += "208=" + rejectedMessageType + ((char)(1));
            rejectMessageBody += "209=" + rejectionReason + ((char)(1));


            //Calculate messge length and append it to the start of the client rejection message
            string lengthMessage = GetMessageLength(rejectMessageBody);
            fullRejectionMessage.Append(lengthMessage);

            //Now append client rejection message to the string builder object
            fullRejectionMessage.Append(rejectMessageBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullRejectionMessage.ToString());

            return calculatedMessage;


        }

        // Reject Message
        public string RejectMessage(string standardHeader, string rejectedMessageSequenceNumber,
                                        string rejectedMessageType, string rejectionReason)
        {

            StringBuilder fullRejectionMessage = new StringBuilder();

            //For outgoing rejection message
            string rejectMessageBody = "";

            //build the rejection message body
            rejectMessageBody = standardHeader;
            rejectMessageBody += "207=" + rejectedMessageSequenceNumber + ((char)(1));
            rejectMessageBody += "208=" + rejectedMessageType + ((char)(1));
            rejectMessageBody += "209=" + rejectionReason + ((char)(1));


            //Calculate messge length and append it to the start of the client rejection message
            string lengthMessage = GetMessageLength(rejectMessageBody);
            fullRejectionMessage.Append(lengthMessage);

            //Now append client rejection message to the string builder object
            fullRejectionMessage.Append(rejectMessageBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullRejectionMessage.ToString());

            return calculatedMessage;


        }

        // Allow Confirmations
        public string Allow_Confirmations(string StandardHeader, string allowConfirmation, string UserType)
        {

            StringBuilder fullMessage = new StringBuilder();

            //For outgoing message
            string messageBody = "";
            //build the message body
            messageBody = StandardHeader;
            messageBody += "243=" + allowConfirmation + ((char)(1));
            messageBody += "244=" + UserType + ((char)(1));

            //Calculate messge length and append it to the start of the message
            string lengthMessage = GetMessageLength(messageBody);
            fullMessage.Append(lengthMessage);

            //Now append message to the string builder object
            fullMessage.Append(messageBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullMessage.ToString());

            return calculatedMessage;

        }

        // Allow Confirmations
        public string Allow_dept_Confirmations(string StandardHeader, string allowConfirmation)
        {

            StringBuilder fullMessage = new StringBuilder();

            //For outgoing message
            string messageBody = "";
            //build the message body
            messageBody = StandardHeader;
            messageBody += "243=" + allowConfirmation + ((char)(1));

            //Calculate messge length and append it to the start of the message
            string lengthMessage = GetMessageLength(messageBody);
            fullMessage.Append(lengthMessage);

            //Now append message to the string builder object
            fullMessage.Append(messageBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullMessage.ToString());

            return calculatedMessage;

        }

        // Send Confirmations
        public string Send_dept_Confirmations(string StandardHeader, string CurrencyExchangeMode, string creaditLimit)
        {

            StringBuilder fullMessage = new StringBuilder();

            //For outgoing message
            string messageBody = "";
            //build the message body
            messageBody = StandardHeader;
            messageBody += "275=" + CurrencyExchangeMode + ((char)(1));
            messageBody += "276=" + creaditLimit + ((char)(1));

            //Calculate messge length and append it to the start of the message
            string lengthMessage = GetMessageLength(messageBody);
            fullMessage.Append(lengthMessage);

            //Now append message to the string builder object
            fullMessage.Append(messageBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullMessage.ToString());

            return calculatedMessage;

        }
        #endregion

        #endregion

        #region Private Methods

        // Calculate Checksum
        private string GetCheckSum(string message)
        {
            byte[] messageArray;
            int messageSum = 0;

            //change the message chars into bytes, and then calculate the sum of the body
            messageArray = Encoding.ASCII.GetBytes(message);
            for (int i = 0; i < messageArray.Length; i++)
                messageSum += messageArray[i];

            // Byte sum modulo 256, zero-padded to three digits. Bytes summing to 1034 give 1034 %
            // 256 = 10, sent as "010".
            messageSum %= 256;

            string strMessageSum = "";
            if (messageSum < 10)
            {
                strMessageSum = "00" + messageSum.ToString();
            }
            else if (messageSum >= 10 && messageSum < 100)
            {
                strMessageSum = "0" + messageSum.ToString();
            }
            else
            {
                strMessageSum = messageSum.ToString(); ;
            }

            return strMessageSum;
        }

        // Find message tag index
        private int FindTagIndex(string tagID, string[] messageValues)
        {
            int i;

            //Get index to the tag
            for (i = 0; i < messageValues.Length; i++)
            {
                string tagValue = "";

                // A field with no '=' throws inside GetTagData, so one malformed field fails the
                // whole search.
                GetTagData(messageValues[i], out tagValue);
                if (tagValue == tagID)
                { break; }
            }
            return i;
        }
        // Find message tag index
        private int[] FindTagIndex(string[] tagsIDs, string[] messageValues)
        {
            int[] tagsIndices = new int[tagsIDs.Length];
            for (int j = 0; j < tagsIDs.Length; j++)
            {
                int i;
                //Get index to the tag
                for (i = 0; i < messageValues.Length; i++)
                {
                    string tagValue = "";

                    GetTagData(messageValues[i], out tagValue);
                    if (tagsIDs[j] == tagValue)
                    { break; }
                }
                tagsIndices[j] = i;
            }
            return tagsIndices;
        }

        // Get tag value
        private string GetTagData(string tag)
        {
            // Split on every '=' means a value that contains '=' is cut at its first '='. Only the
            // part before it is returned.
            string[] tagValue = tag.Split('=');
            return tagValue[1];
        }

        // Get tag value with id
        private string GetTagData(string tag, out string tagID)
        {
            string[] tagValue = tag.Split('=');
            tagID = tagValue[0];
            return tagValue[1];
        }

        public string NumberFormattedDotAndComma(string amount)
        {
            string formattednumber = "";

            try
            {
                // Double.Parse and ToString follow the current culture. Under a culture whose
                // decimal separator is ',', the '.' checks below fail, and the result can be wrong
                // or the call fails and returns "".
                double formattedNumber = Double.Parse(amount);
                string strSigned = "";
                if (formattedNumber < 0.0)
                    strSigned = "-";

                formattedNumber = Math.Abs(formattedNumber);

                // round nicely
                formattedNumber = (long)((formattedNumber + .005) * 100.0);
                formattedNumber = formattedNumber / 100.0;


                formattednumber = formattedNumber.ToString();

                // Pads to two decimals: "5" becomes "5.00" and "5.5" becomes "5.50". Very large
                // values print in exponent form and are not padded.
                if (formattednumber.IndexOf('.') < 0)
                    formattednumber += ".00";

                if (formattednumber.IndexOf('.') == formattednumber.Length - 2)
                    formattednumber += "0";

                formattednumber = strSigned + formattednumber;

                // The sign is added before grouping. CommaFormatted parses the integer part as
                // negative and adds the '-' back, so "-1234.50" gives "-1,234.50".
                formattednumber = CommaFormatted(formattednumber);
            }
            catch
            {
                formattednumber = "";
            }

            return formattednumber;
        }

        /// <summary>
        /// Same rounding and padding as NumberFormattedDotAndComma, without thousands separators.
        /// "1234.5" gives "1234.50".
        /// </summary>
        public string NumberFormattedDotOnly(string amount)
        {
            string formattednumber = "";

            try
            {
                double formattedNumber = Double.Parse(amount);
                string strSigned = "";
                if (formattedNumber < 0.0)
                    strSigned = "-";

                formattedNumber = Math.Abs(formattedNumber);

                // round nicely
                formattedNumber = (long)((formattedNumber + .005) * 100.0);
                formattedNumber = formattedNumber / 100.0;


                formattednumber = formattedNumber.ToString();

                if (formattednumber.IndexOf('.') < 0)
                    formattednumber += ".00";

                if (formattednumber.IndexOf('.') == formattednumber.Length - 2)
                    formattednumber += "0";

                formattednumber = strSigned + formattednumber;
            }
            catch
            {
                formattednumber = "";
            }

            return formattednumber;
        }

        public string CommaFormatted(string amount)
        {
            string thousandsSep = ",";
            string decimals = "";

            // Splits at the first '.' only. The decimal part is passed through unchanged, without
            // rounding or padding.
            string[] split = amount.Split(new char[] { '.' }, 2);
            if (split.Length > 1)
                decimals = split[1].ToString();
            else
                decimals = "";

            long numAmount;

            try
            {
                // Int64.Parse on the integer part. A non-numeric or empty part, such as ".5",
                // returns "".
                numAmount = Int64.Parse(split[0]);
            }
            catch
            {
                return "";
            }

            // sign
            string strSigned = "";
            // A "-0.50" input parses its integer part as 0, so the sign is also taken from the
            // text.
            if (numAmount < 0 || split[0].StartsWith("-"))
                strSigned = "-";


            // Math.Abs(long.MinValue) throws OverflowException, and it is not caught here.
            numAmount = Math.Abs(numAmount);

            string strNum = numAmount.ToString();
            ArrayList parsingarray = new ArrayList();

            // split number into 3-digit parts
            while (strNum.Length > 3)
            {
                string sub = strNum.Substring(strNum.Length - 3);

                parsingarray.Add(sub);

                strNum = strNum.Substring(0, strNum.Length - 3);

            }

            if (strNum.Length > 0)
                parsingarray.Add(strNum);

            // A trailing '.' with no digits ("12.") gives an empty decimal part, so the '.' is
            // dropped and "12" is returned.
            if(decimals.Length>=1)
            {
                amount = "";
                for (int l = parsingarray.Count - 1; l >= 0; l--)
                {
                    if (l != 0)
                        amount += parsingarray[l].ToString() + thousandsSep;
                    else
                        amount += parsingarray[l].ToString();
                }
                amount += '.' + decimals;
            }
            else
            {
                amount = "";
                for (int l = parsingarray.Count - 1; l >= 0; l--)
                {
                    if (l != 0)
                        amount += parsingarray[l].ToString() + thousandsSep;
                    else
                        amount += parsingarray[l].ToString();
                }
            }

            // prepend '-' and return
            amount = strSigned + amount;
            return amount;
        }

        #endregion

        #region GUI Message
               

        // Theme Message
        public string ThemeMessage(string StandardHeader, string Theme)
        {

            StringBuilder fullMessage = new StringBuilder();

            //For outgoing message
            string messageBody = "";
            //build the message body
            messageBody = StandardHeader;
            messageBody += "234=" + Theme + ((char)(1));


            //Calculate messge length and append it to the start of the message
            string lengthMessage = GetMessageLength(messageBody);
            fullMessage.Append(lengthMessage);

            //Now append message to the string builder object
            fullMessage.Append(messageBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullMessage.ToString());

            return calculatedMessage;

        }

        // Rotator speed message
        public string RotatorSpeed(string StandardHeader, string Speed, string userType)
        {

            StringBuilder fullMessage = new StringBuilder();

            //For outgoing message
            string messageBody = "";
            //build the message body
            messageBody = StandardHeader;
            messageBody += "250=" + Speed + ((char)(1));
            messageBody += "244=" + userType + ((char)(1));

            //Calculate messge length and append it to the start of the message
            string lengthMessage = GetMessageLength(messageBody);
            fullMessage.Append(lengthMessage);

            //Now append message to the string builder object
            fullMessage.Append(messageBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullMessage.ToString());

            return calculatedMessage;

        }

        // Customization Message
        public string Customization_Message(string standardHeader, string customizationName, string customizationString,
                                            string[] customizationSymbols, string customizationIsDefault)
        {
            StringBuilder fullMessage = new StringBuilder();

            string messageBody = "";
            //build the message body
            messageBody = standardHeader;
            messageBody += "251=" + customizationName + ((char)(1));
            messageBody += "252=" + customizationString + ((char)(1));
            // Symbols are joined with '|', with no trailing '|'. An empty array sends "253=" with
            // an empty value. Symbols containing '|' or char 1 are not escaped.
            messageBody += "253=";
            for (int i = 0; i < customizationSymbols.Length; i++)
            {
                if (i + 1 == customizationSymbols.Length)
                    messageBody += customizationSymbols[i];
                else
                    messageBody += customizationSymbols[i] + "|";
            }
            messageBody += ((char)(1));
            messageBody += "254=" + customizationIsDefault + ((char)(1));

            //Calculate messge length and append it to the start of the message
            string lengthMessage = GetMessageLength(messageBody);
            fullMessage.Append(lengthMessage);

            //Now append message to the string builder object
            fullMessage.Append(messageBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullMessage.ToString());

            return calculatedMessage;
        }

        #endregion
        #region Sending message from one to another client
        public string Conversation_Message(string standardHeader, string receiverID, string senderID,
                                            string messageToSend, string dateOfMessage)
        {
            StringBuilder fullMessage = new StringBuilder();
            string messageBody = "";
            //build the message body
            messageBody = standardHeader;
            messageBody += "263=" + senderID + ((char)(1));
            messageBody += "264=" + receiverID + ((char)(1));
            // Free text goes in as is. A char 1 or '=' inside it would break how the receiver
            // splits fields. The length counts chars and the checksum counts ASCII bytes.
            messageBody += "125=" + messageToSend + ((char)(1));
            messageBody += "135=" + dateOfMessage + ((char)(1));

            //Calculate messge length and append it to the start of the message
            string lengthMessage = GetMessageLength(messageBody);
            fullMessage.Append(lengthMessage);

            //Now append message to the string builder object
            fullMessage.Append(messageBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullMessage.ToString());

            return calculatedMessage;
        }
        //KickOutClient
        public string KickOutClient_Message(string standardHeader, string userID, string kickOutReaseonMessage)
        {
            StringBuilder fullMessage = new StringBuilder();
            string messageBody = "";
            //build the message body
            messageBody = standardHeader;
            messageBody += "245=" + userID + ((char)(1));
            messageBody += "125=" + kickOutReaseonMessage + ((char)(1));

            //Calculate messge length and append it to the start of the message
            string lengthMessage = GetMessageLength(messageBody);
            fullMessage.Append(lengthMessage);

            //Now append message to the string builder object
            fullMessage.Append(messageBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullMessage.ToString());

            return calculatedMessage;

        }
        #endregion
        #region delete default
        public string Delete_Customization_Message(string standardHeader, string customizationName)
        {
            StringBuilder fullMessage = new StringBuilder();

            string messageBody = "";
            //build the message body
            messageBody = standardHeader;
            messageBody += "251=" + customizationName + ((char)(1));

            //Calculate messge length and append it to the start of the message
            string lengthMessage = GetMessageLength(messageBody);
            fullMessage.Append(lengthMessage);

            //Now append message to the string builder object
            fullMessage.Append(messageBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullMessage.ToString());

            return calculatedMessage;
        }

        public string Default_Customization_Message(string standardHeader, string customizationName)
        {
            StringBuilder fullMessage = new StringBuilder();

            string messageBody = "";
            //build the message body
            messageBody = standardHeader;
            messageBody += "251=" + customizationName + ((char)(1));

            //Calculate messge length and append it to the start of the message
            string lengthMessage = GetMessageLength(messageBody);
            fullMessage.Append(lengthMessage);

            //Now append message to the string builder object
            fullMessage.Append(messageBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullMessage.ToString());

            return calculatedMessage;
        }
        #endregion
        #region Secondary Socket Status
        /// <summary>
        /// Sends only the standard header, so the body is just the header fields, wrapped in length
        /// and checksum.
        /// </summary>
        public string Request_SecondarySocketStatus_Message(string standardHeader)
        {
            StringBuilder fullMessage = new StringBuilder();

            string messageBody = "";
            //build the message body
            messageBody = standardHeader;            

            //Calculate messge length and append it to the start of the message
            string lengthMessage = GetMessageLength(messageBody);
            fullMessage.Append(lengthMessage);

            //Now append message to the string builder object
            fullMessage.Append(messageBody);

            //Calculate the CheckSum
            string calculatedMessage = Checksum(fullMessage.ToString());

            return calculatedMessage;
        }
        #endregion

    }

    #endregion
}
