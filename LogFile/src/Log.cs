/*
 * Appends one text record per business event to LogFile.txt in a folder chosen at construction,
 * and makes sure a LogFile.bin file exists in that folder. A constructor sets the folder prefix in
 * filePath. Each public method then builds a record that starts with an event tag, passes it to
 * WriteToFile, which opens the text file in append mode and closes it again, and then calls
 * WriteSpecialCharacter, which has an empty body. Nothing is written between records, so they
 * follow one another directly in the file. Every method returns true, and file errors propagate as
 * exceptions.
 */
using System;
using System.IO;

namespace LogFile
{
    public class Log
    {
        /// <summary>
        /// Folder prefix that is joined to the file names by plain concatenation, so it must end in
        /// a path separator for the files to land inside the folder.
        /// </summary>
        private string filePath;

        public Log(string filePath)
        {
            this.filePath = filePath;
            // Creates the folder and any missing parents, and does nothing if it already exists.
            // Because the file names are simply appended to filePath, a value of C:\logs without a
            // trailing backslash creates C:\logs but puts the file at C:\logsLogFile.bin.
            Directory.CreateDirectory(filePath);

            System.IO.FileInfo file = new System.IO.FileInfo(filePath + "LogFile.bin");
            if (!file.Exists)
            {
                FileStream fileStream = new FileStream(filePath + "LogFile.bin", FileMode.Create);
                BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                // BinaryWriter writes a string with a length prefix, so a new file holds the byte
                // 1 followed by the single UTF-8 byte of '*'. An existing file is left untouched.
                binaryWriter.Write("*");
                binaryWriter.Close();
                fileStream.Close();
            }
        }

        public Log()
        {
            // Uses the process's current directory as it is at construction time. Later changes to
            // the current directory do not move the log.
            filePath = Environment.CurrentDirectory + @"\";

            System.IO.FileInfo file = new System.IO.FileInfo(filePath + "LogFile.bin");
            if (!file.Exists)
            {
                FileStream fileStream = new FileStream(filePath + "LogFile.bin", FileMode.Create);
                BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                binaryWriter.Write("*");
                binaryWriter.Close();
                fileStream.Close();
            }
        }

        /// <summary>
        /// Writes an order record whose fields are separated by '|'. The 15 values follow the tag
        /// in parameter order. A null string argument becomes an empty field, so the field count
        /// stays fixed. Numbers go through ToString with the current culture, so a price of 1234.5
        /// can appear as 1234,5 under a comma-decimal culture.
        /// </summary>
        public bool WriteToLogFile(string customerIDMarket, string shareID, string OSTID, string OSID, string dateTime, string OTID, string GTDDate, double price, long volume, string OPID, long RVolume, long EVolume, string ticketID, string posted, string minfill)
        {
            string text = "Transaction_Orders|" + customerIDMarket + "|" + shareID + "|" + OSTID + "|" + OSID + "|" + dateTime + "|" + OTID + "|" + GTDDate + "|" + price.ToString() + "|" + volume.ToString() + "|" + OPID + "|" + RVolume.ToString() + "|" + EVolume.ToString() + "|" + ticketID + "|" + posted + "|" + minfill;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;

        }

        /// <summary>
        /// Like the overload above, this uses '|', while every other record uses the character
        /// U+0001. A reader therefore has to choose the separator by tag. Eleven fields follow the
        /// tag, and the doubles are formatted with the current culture.
        /// </summary>
        public bool WriteToLogFile(string orderID,double price, long volume, string OSTID, string formatedDateTime, double mratio, double aratio, double bratio, double vat, string posted,string postedVoucherID)
        {
            string text = "Transaction|" + orderID + "|" + price.ToString() + "|" + volume.ToString() + "|" + OSTID + "|" + formatedDateTime + "|" + mratio.ToString() + "|" + aratio.ToString() +"|" +bratio.ToString() + "|" + vat.ToString() + "|" + posted + "|" + postedVoucherID;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true; 
        }

        /// <summary>
        /// Overload resolution among the (string, string, double), (string, string, long) and
        /// (string, string, string) forms depends on the third argument. An int such as 5 picks the
        /// long overload, because int to long is a better conversion than int to double. A float
        /// such as 2.5f picks this double overload.
        /// </summary>
        public bool WriteToLogFile(string customerIDMarket, string currencyID, double grantTotal)
        {
            string text = "Buy_Transaction_Balances" + '\x0001' + customerIDMarket + '\x0001' + currencyID + '\x0001' + grantTotal.ToString();
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }


        public bool WriteToLogFile(string customerIDMarket, string shareID, long shareVolume)
        {
            string text = "Sell_Transaction_Share_Balances" + '\x0001' + customerIDMarket + '\x0001' + shareID + '\x0001' + shareVolume.ToString();
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;

        }

        /// <summary>
        /// Shares its tag with WriteToLogFileCancel, which omits the status field.
        /// Cancel_Transaction_Orders records can therefore carry either two or three fields after
        /// the tag.
        /// </summary>
        public bool WriteToLogFile(string customerIDMarket, string orderID, string OST_ID)
        {
            string text = "Cancel_Transaction_Orders" + '\x0001' + customerIDMarket + '\x0001' + orderID + '\x0001' + OST_ID;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;

        }
        
        /// <summary>
        /// After orderID, the fields are written as price, priceType, orderType. The Buy and Sell
        /// operations instead put orderType before priceType. Calling gtdDate.ToString() on a null
        /// gtdDate throws NullReferenceException, while other null arguments simply become empty
        /// fields. The record ends with the local time at the moment of writing, formatted by the
        /// current culture.
        /// </summary>
        public bool WriteToLogFileUpdate(string customerIDMarket, string orderID, string price, string priceType, string orderType, string quantity, string gtdDate)
        {
            string text = "Update_Transaction" + '\x0001' + customerIDMarket + '\x0001' + orderID + '\x0001' + price + '\x0001' + priceType + '\x0001' + orderType + '\x0001' + quantity + '\x0001' + gtdDate.ToString() + '\x0001' + DateTime.Now.ToString();
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFileCancel(string customerIDMarket, string orderID)
        {
            string text = "Cancel_Transaction_Orders" + '\x0001' + customerIDMarket + '\x0001' + orderID;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFileCancelPendingBuy(string customerIDMarket, string currency, double valueToBeSubstracted)
        {
            string text = "Cancel_Transaction_Pending_Buy" + '\x0001' + customerIDMarket + '\x0001' + currency + '\x0001' + valueToBeSubstracted.ToString();
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFileCancelPendingSell(string customerIDMarket, string shareID, long valueToBeSubstracted)
        {
            string text = "Cancel_Transaction_Pending_Sell" + '\x0001' + customerIDMarket + '\x0001' + shareID + '\x0001' + valueToBeSubstracted.ToString();
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        /// <summary>
        /// Seven fields follow the tag. The arity keeps this overload apart from the four-argument
        /// pending-balance overloads.
        /// </summary>
        public bool WriteToLogFile(string customerIDMarket, string orderID, long totalQuantity, long RVolume, double price, string OP_ID, string OT_ID)
        {
            string text = "Update_Transaction_Orders" + '\x0001' + customerIDMarket + '\x0001' + orderID + '\x0001' + totalQuantity.ToString() + '\x0001' + RVolume.ToString() + '\x0001' + price.ToString() + '\x0001' + OP_ID + '\x0001' + OT_ID;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;

        }

        public bool WriteToLogFile(string orderID, string OST_ID)
        {
            string text = "Update_Order_Status" + '\x0001' + orderID + '\x0001' + OST_ID;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;

        }

        /// <summary>
        /// Pairs with the overload below: a double third argument selects this Pending_Buy record,
        /// and an int or long one selects Pending_Sell.
        /// </summary>
        public bool WriteToLogFile(string customerIDMarket, string currency, double valueToBeSubstracted, double valueToBeAdded)
        {
            string text = "Update_Transaction_Pending_Buy" + '\x0001' + customerIDMarket + '\x0001' + currency + '\x0001' + valueToBeSubstracted.ToString() + '\x0001' + valueToBeAdded.ToString();
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFile(string customerIDMarket, string shareID, long RVolumeToBeSubstracted, long RVolumeToBeAdded)
        {
            string text = "Update_Transaction_Pending_Sell" + '\x0001' + customerIDMarket + '\x0001' + shareID + '\x0001' + RVolumeToBeSubstracted.ToString() + '\x0001' + RVolumeToBeAdded.ToString();
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFileSetLanguagePreference(string customerIDMarket, string languagePreferenceID)
        {
            string text = "Update_Language_Preference" + '\x0001' + customerIDMarket + '\x0001' + languagePreferenceID;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFileChangePassword(string customerIDMarket, string password)
        {
            string text = "Update_Password" + '\x0001' + customerIDMarket + '\x0001' + password;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFileUpdateTheme(string customerIDMarket, string themeID)
        {
            string text = "Update_Theme" + '\x0001' + customerIDMarket + '\x0001' + themeID;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFileChangeLogin(string customerIDMarket, string userName)
        {
            string text = "Update_UserName" + '\x0001' + customerIDMarket + '\x0001' + userName;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFileAddNotification(string customerIDMarket, string notification, DateTime notificationDateTime)
        {
            // Builds the timestamp by hand as month/day/year hours:minutes:00, with no zero
            // padding and with seconds always set to 00, so the current culture has no effect. For
            // example, month 3, day 7 at 09:05:47 is written as 3/7/, then the year, then 9:5:00.
            string time = notificationDateTime.TimeOfDay.Hours.ToString() + ":" + notificationDateTime.TimeOfDay.Minutes.ToString() + ":" + "00";
            string dateTimeStr = notificationDateTime.Month.ToString() + "/" + notificationDateTime.Day.ToString() + "/" + notificationDateTime.Year.ToString() + " " + time;
            string text = "Insert_Notification" + '\x0001' + customerIDMarket + '\x0001' + notification + '\x0001' + dateTimeStr;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFileAddNews(string customerIDMarket, string news, bool byBroker, DateTime newsDateTime)
        {
            string time = newsDateTime.TimeOfDay.Hours.ToString() + ":" + newsDateTime.TimeOfDay.Minutes.ToString() + ":" + "00";
            string dateTimeStr = newsDateTime.Month.ToString() + "/" + newsDateTime.Day.ToString() + "/" + newsDateTime.Year.ToString() + " " + time;
            // Uses the same hand-built timestamp as notifications. bool.ToString writes byBroker
            // as True or False.
            string text = "Insert_News" + '\x0001' + customerIDMarket + '\x0001' + news + '\x0001' + byBroker.ToString() + '\x0001' + dateTimeStr;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFileBuy(string customerIDMarket, string symbol, string sideID, string priceType, string orderType, string price, string quantity, string minFill, string GTDDate)
        {
            // Fields are written as price, orderType, priceType, which is not the parameter order
            // priceType, orderType, price, so a reader must follow the written order. The current
            // local time comes last.
            string text = "Buy_Operation" + '\x0001' + customerIDMarket + '\x0001' + symbol + '\x0001' + sideID + '\x0001' + price + '\x0001' + orderType + '\x0001' + priceType + '\x0001' + quantity + '\x0001' + minFill + '\x0001' + GTDDate + '\x0001' + DateTime.Now.ToString();
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }
        
        public bool WriteToLogFileBrokerBuy(string customerIDMarket, string symbol, string sideID, string priceType, string orderType, string price, string quantity, string minFill, string GTDDate,string sendToMarket, string broker_ID)
        {
            // Uses the Buy_Operation layout with sendToMarket and broker_ID inserted before the
            // timestamp.
            string text = "BrokerBuy_Operation" + '\x0001' + customerIDMarket + '\x0001' + symbol + '\x0001' + sideID + '\x0001' + price + '\x0001' + orderType + '\x0001' + priceType + '\x0001' + quantity + '\x0001' + minFill + '\x0001' + GTDDate + '\x0001'+sendToMarket+'\x0001'+broker_ID+'\x0001'+ DateTime.Now.ToString();
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFileSell(string customerIDMarket, string symbol, string sideID, string priceType, string orderType, string price, string quantity, string minFill, string GTDDate, string netValue)
        {
            // Uses the Buy_Operation layout with netValue inserted before the timestamp.
            string text = "Sell_Operation" + '\x0001' + customerIDMarket + '\x0001' + symbol + '\x0001' + sideID + '\x0001' + price + '\x0001' + orderType + '\x0001' + priceType + '\x0001' + quantity + '\x0001' + minFill + '\x0001' + GTDDate + '\x0001' + netValue + '\x0001' + DateTime.Now.ToString();
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }
        
        public bool WriteToLogFileBrokerSell(string customerIDMarket, string symbol, string sideID, string priceType, string orderType, string price, string quantity, string minFill, string GTDDate, string netValue,string sendToMarket, string broker_ID)
        {
            // Uses the Sell_Operation layout with sendToMarket and broker_ID placed between
            // netValue and the timestamp.
            string text = "BrokerSell_Operation" + '\x0001' + customerIDMarket + '\x0001' + symbol + '\x0001' + sideID + '\x0001' + price + '\x0001' + orderType + '\x0001' + priceType + '\x0001' + quantity + '\x0001' + minFill + '\x0001' + GTDDate + '\x0001' + netValue + '\x0001' + sendToMarket + '\x0001' + broker_ID + '\x0001' + DateTime.Now.ToString();
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }
        
        public bool WriteToLogFileUpdateSendingOptionID(string customerIDMarket, string sendingOptionID)
        {
            string text = "Update_SendingOptionID" + '\x0001' + customerIDMarket + '\x0001' + sendingOptionID;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFileInsertCustCategories(string customerIDMarket, string CategoryID)
        {
            string text = "Insert_Category" +'\x0001' + customerIDMarket +'\x0001' + CategoryID;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }

        public bool WriteToLogFileDeleteCustCategories(string customerIDMarket, string CategoryID)
        {
            string text = "Delete_Category"+'\x0001' + customerIDMarket +'\x0001' + CategoryID;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }
        
        public bool WriteToLogFileInsertCustomization(string customerIDMarket, string customizationName, string isDefault, string symbolNames)
        {
            // Values are inserted without escaping. A symbolNames string that contains U+0001
            // therefore adds fields when the record is split.
            string text = "Customize_MarketWatch" +'\x0001'+ customerIDMarket +'\x0001'+ customizationName+'\x0001'+ isDefault +'\x0001'+ symbolNames;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }
        
        public bool WriteToLogFileDeleteCustomization(string customerIDMarket, string customizationName)
        {
            string text = "Delete_Customization_MarketWatch"+'\x0001'+customerIDMarket +'\x0001'+customizationName;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }
        
        public bool WriteToLogFileMoneyExchangeUpdate(string customerIDMarket, float valueToBeSubstracted, string currencyIDToBeSubstractedFrom, float valueToBeAdded, string currencyIDToBeAddedTo)
        {
            // float.ToString formats the amounts under the current culture. The layout matches the
            // Money_Exchange_Insert_Operation record below, and only the tag differs.
            string text = "Money_Exchange_Update_Operation"+'\x0001'+customerIDMarket+'\x0001'+valueToBeSubstracted.ToString()+'\x0001'+ currencyIDToBeSubstractedFrom +'\x0001'+ valueToBeAdded.ToString()+'\x0001'+ currencyIDToBeAddedTo;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }
        
        public bool WriteToLogFileMoneyExchangeNewBalance(string customerIDMarket, float valueToBeSubstracted, string currencyIDToBeSubstractedFrom, float valueToBeAdded, string currencyIDToBeAddedTo)
        {
            string text = "Money_Exchange_Insert_Operation"+'\x0001'+customerIDMarket+'\x0001'+ valueToBeSubstracted.ToString()+'\x0001'+currencyIDToBeSubstractedFrom +'\x0001'+ valueToBeAdded.ToString()+'\x0001'+currencyIDToBeAddedTo;
            WriteToFile(text);
            WriteSpecialCharacter();
            return true;
        }
        
        /// <summary>
        /// Opens, writes and closes LogFile.txt for each record, so nothing stays buffered between
        /// calls. If the file cannot be opened, the resulting IOException reaches the public
        /// caller.
        /// </summary>
        private void WriteToFile(string text)
        {
            // FileMode.Append creates the file if it is missing and starts writing at its end, so
            // earlier records are kept. The StreamWriter encodes the text as UTF-8 without a byte
            // order mark.
            FileStream fileStream = new FileStream(filePath + "LogFile.txt", FileMode.Append);
            StreamWriter sw = new StreamWriter(fileStream);
            sw.Write(text);
            // Closing the writer flushes its buffer and also closes fileStream. The following
            // Close call then has no further effect.
            sw.Close();
            fileStream.Close();
        }

        private void WriteSpecialCharacter()
        {
        }

    }
}
