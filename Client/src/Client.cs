using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using windowsGenericDLL;
using System.Collections;
using System.IO;
using System.Xml;


namespace Client
{
    /// <summary>
    /// Builds tagged request messages for the server and loads the server's tag=value replies into
    /// caller-owned DataTables. An instance keeps counters between calls (serial,
    /// portfolioSummaryLine, profitDetailsSummaryLine), so one instance should handle one stream
    /// of replies at a time.
    /// </summary>
    public class Client
    {
        #region Declarations & Accessors

        /// <summary>
        /// Every builder and parser on this instance calls GetMessageLength, Checksum,
        /// CommaFormatted and NumberFormattedDotAndComma on this one field. The exception is
        /// TickerDetails, which creates its own local instance under the same name.
        /// </summary>
        WindowsGenericDLL wGeneric = new WindowsGenericDLL();
        /// <summary>
        /// Running row number for account-sheet lines; AcceptAccountSheet resets it to 1 when it
        /// sees a total line, so numbering restarts for each block.
        /// </summary>
        int serial = 1;
        /// <summary>
        /// Position in the three-row P / CA / T cycle that AcceptPortfolio applies to rows with an
        /// empty symbol; it carries over between calls.
        /// </summary>
        int portfolioSummaryLine = 0;
        /// <summary>
        /// Same cycle as portfolioSummaryLine, kept separate so portfolio and profit-detail replies
        /// can interleave without moving each other's position.
        /// </summary>
        int profitDetailsSummaryLine = 0;

        #endregion

        #region Messages Builders
        /// <summary>
        /// Cancel request for one order: the header, then 117 (order), 14 (symbol) and 118 (side),
        /// always in that order. Arguments are inserted as text without any check, so a null or
        /// empty argument still produces its tag with an empty value, for example "14=" followed by
        /// the delimiter.
        /// </summary>
        public string CancelOrder(string StandardHeader, string CustumerOrder, string Symbol , string Side )
        {
            
            // message ends up as the length prefix followed by the body. msgBody holds the header
            // and fields on their own, so its size can be measured before the prefix exists.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            // Holds Checksum's result, which is the only value returned. The message buffer itself
            // is not returned.
            string messageAfterCS = "";
            ////////////////////////////Order Cancel Request///////////////////////////35=q///////////////////

            msgBody.Append(StandardHeader);//Standard Header

            msgBody.Append("117=" + CustumerOrder + "\u0001"); //CustomerOrder

            // The symbol is sent as given, with no lookup against the symbol table and no
            // trimming.
            msgBody.Append("14=" + Symbol + "\u0001"); // Symbol

            // Side is passed through as a string. No mapping from words to codes happens here, so
            // the caller must pass the exact text the server uses.
            msgBody.Append("118=" + Side + "\u0001");//Side           

            // The length covers only the body. It is computed before the length text is prepended,
            // so the length never counts itself.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));

            // The body is appended after the length, giving length-then-body order. Swapping these
            // two appends would change both the framing and the text the checksum is computed
            // over.
            message.Append(msgBody.ToString());

            // The checksum is computed over the length prefix and the body together, so it has to
            // come last.
            messageAfterCS = wGeneric.Checksum(message.ToString());

            // The caller receives the checksummed text. Nothing is sent or logged here.
            return messageAfterCS;

        }
        /// <summary>
        /// Broker form of CancelOrder; the only difference is the extra 245 customer field at the
        /// end of the body.
        /// </summary>
        public string CancelOrder_Broker(string StandardHeader, string CustumerOrder, string Symbol, string Side , string CustomerID)
        {

            // Uses the same two-buffer pattern as CancelOrder: the body buffer is measured, and
            // the outer buffer receives the length and then the body.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";
            ////////////////////////////Order Cancel Request///////////////////////////35=q///////////////////

            msgBody.Append(StandardHeader);//Standard Header

            msgBody.Append("117=" + CustumerOrder + "\u0001"); //CustomerOrder

            msgBody.Append("14=" + Symbol + "\u0001"); // Symbol

            msgBody.Append("118=" + Side + "\u0001");//Side 

            // 245 is the last body field and is appended before GetMessageLength runs, so the
            // measured length includes it.
            msgBody.Append("245=" + CustomerID + "\u0001");//CustomerID

            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));

            message.Append(msgBody.ToString());

            // The checksum input includes the 245 field, because it runs over the complete
            // length-plus-body text.
            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }
        /// <summary>
        /// The body is the header plus 245 only. It is byte-for-byte the same as
        /// Share_Balance_Broker_Request, so the header is what tells the two requests apart.
        /// </summary>
        public string Financial_Balance_Broker_Request(string StandardHeader, string CustomerID)
        {
            // Outer buffer for length plus body; msgBody is built first so that it can be measured
            // on its own.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            // An empty or null CustomerID still produces "245=" followed by the delimiter. No
            // validation is done here.
            msgBody.Append("245=" + CustomerID + "\u0001");
            // The length covers the header and the 245 field together, so the header's own size
            // counts toward it.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            // Checksum runs over the length prefix and the body, in that order.
            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        /// <summary>
        /// Builds the header plus 245 and nothing else. The result depends only on the two
        /// arguments, so repeated calls with the same values return identical strings.
        /// </summary>
        public string Share_Balance_Broker_Request(string StandardHeader, string CustomerID)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            // Same single field as the financial-balance request. A caller that reuses the wrong
            // header gets the other request's bytes.
            msgBody.Append("245=" + CustomerID + "\u0001");
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// The body carries the current password (163) with the new login (165). Validate with
        /// ValidateLoginChange before building.
        /// </summary>
        public string ChangeLogin(string StandardHeader, string Password, string NewLogIn , string UserType)
        {

            // Login-change request: header, 163, 165, then 244. No check happens here;
            // ValidateLoginChange is a separate call the caller must make first.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";
            //////////////////////////////////////Change Login//////////////////////////////////////

            msgBody.Append(StandardHeader); //Standard Header

            // Tag 163 carries the password argument exactly as given. ChangePassword uses the same
            // tag for the old password.
            msgBody.Append("163=" + Password + "\u0001"); // Password

            // 165 carries the new login. Change_Customer_Settings_ChangeUserLogin sends the same
            // tag for the broker-side change.
            msgBody.Append("165=" + NewLogIn + "\u0001"); // NewLogIn
            
            // 244 (user type) is the last field. PreferenceInfo and ErroReportMessage also send
            // this tag.
            msgBody.Append("244=" + UserType + "\u0001"); // UserType

            // The length is taken after all three fields are in the body, so it includes the user
            // type.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));

            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }
        /// <summary>
        /// Validate with ValidatePasswordChange before building. This builder sends whatever it is
        /// given.
        /// </summary>
        public string ChangePassword(string StandardHeader, string OldPassword, string NewPassword, string UserType)
        {
            // Builds header, 163, 164, 244. Nothing here compares the old and new passwords or
            // checks the confirmation.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";
            //////////////////////////////////////////Change Password////////////////////////////////////

            msgBody.Append(StandardHeader); //Standard Header

            // 163 is the same tag ChangeLogin uses for the current password.
            msgBody.Append("163=" + OldPassword + "\u0001"); // OldPassword

            // 164 carries the new password; Change_Customer_Settings_ChangePassword also sends it
            // under 164.
            msgBody.Append("164=" + NewPassword + "\u0001"); // NewPassword

            // User type closes the body, as in ChangeLogin.
            msgBody.Append("244=" + UserType + "\u0001"); // UserType

            // Length over the header plus the three fields.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));

            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        /// <summary>
        /// Amounts and rates use the default ToString, which follows the current culture. On a
        /// machine whose decimal separator is a comma, the server receives values like "3,75".
        /// </summary>
        public string CurrencyExchange(string StandardHeader, DateTime ExchangeDate, string SourceCurrency, string DestinationCurrency, float SourceRate, float DestinationRate, double SourceAmount, double DestinationAmount)
        {
            // Seven fields after the header, in the fixed order 135 to 141: date, the two currency
            // ids, the two rates, then the two amounts.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";
            //////////////////////////////Currency Exchange////////////////////////////////////////

            msgBody.Append(StandardHeader); // Standard Header

            // The date is written day/month/year without zero padding, so day 5 of month 3 gives
            // "5/3/" followed by the four-digit year.
            msgBody.Append("135=" + ExchangeDate.Day.ToString() + "/" + ExchangeDate.Month.ToString() + "/" + ExchangeDate.Year.ToString() + "\u0001");   //Exchange Date

            // Currency ids are inserted as given. 136 is the source and 137 the destination,
            // matching the order of the rate and amount fields that follow.
            msgBody.Append("136=" + SourceCurrency + "\u0001");   //Source Currency ID

            // The destination id is not compared with the source, so a same-currency exchange is
            // built without complaint.
            msgBody.Append("137=" + DestinationCurrency + "\u0001");   //Destination Currency ID

            // float.ToString can switch to exponent form for very small values; 0.00001f prints as
            // 1E-05.
            msgBody.Append("138=" + SourceRate.ToString() + "\u0001");   //Source Exchange Rate

            // The destination rate is a float like the source rate, so both carry only about seven
            // significant digits into the text.
            msgBody.Append("139=" + DestinationRate.ToString() + "\u0001");   //Destination Exchange Rate

            // Amounts are doubles while rates are floats, so the amounts keep more significant
            // digits in the text.
            msgBody.Append("140=" + SourceAmount.ToString() + "\u0001");   //Source Amount

            msgBody.Append("141=" + DestinationAmount.ToString() + "\u0001");   //Destination Amount

            // The length covers all seven fields plus the header.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));

            message.Append(msgBody.ToString());

            // Checksum over length plus body, as in the other builders.
            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        /// <summary>
        /// Same as CurrencyExchange plus the 245 customer field.
        /// </summary>
        public string CurrencyExchange_Broker(string StandardHeader, DateTime ExchangeDate, string SourceCurrency, string DestinationCurrency, float SourceRate, float DestinationRate, double SourceAmount, double DestinationAmount, string CustomerID)
        {
            // Same as CurrencyExchange, with the customer field appended last.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";
            //////////////////////////////Currency Exchange////////////////////////////////////////

            msgBody.Append(StandardHeader); // Standard Header

            // Same unpadded day/month/year layout as CurrencyExchange, so both forms send
            // identical date text for the same DateTime.
            msgBody.Append("135=" + ExchangeDate.Day.ToString() + "/" + ExchangeDate.Month.ToString() + "/" + ExchangeDate.Year.ToString() + "\u0001");   //Exchange Date

            msgBody.Append("136=" + SourceCurrency + "\u0001");   //Source Currency ID

            msgBody.Append("137=" + DestinationCurrency + "\u0001");   //Destination Currency ID

            msgBody.Append("138=" + SourceRate.ToString() + "\u0001");   //Source Exchange Rate

            msgBody.Append("139=" + DestinationRate.ToString() + "\u0001");   //Destination Exchange Rate

            msgBody.Append("140=" + SourceAmount.ToString() + "\u0001");   //Source Amount

            msgBody.Append("141=" + DestinationAmount.ToString() + "\u0001");   //Destination Amount

            // 245 sits after the amounts, so it is inside both the measured length and the
            // checksum.
            msgBody.Append("245=" + CustomerID + "\u0001");   //Customer ID

            // The length is measured once all eight fields are present.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));

            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        
        /// <summary>
        /// Unlike the other builders, this one appends the length after the header, and that length
        /// covers only the header. There is no body apart from the header.
        /// </summary>
        public string MarketWatch(string StandardHeader)
        {
            // Only one buffer is used here because there is no separate body to measure.
            StringBuilder message = new StringBuilder();
            string messageAfterCS = "";

            // The header is the entire content of this request.
            message.Append(StandardHeader); //Standard Header

            // The length is appended after the header, so the checksum input here is
            // header-then-length, the reverse of the other builders.
            message.Append(wGeneric.GetMessageLength(message.ToString()));  //Message Length

            // Checksum sees the header followed by its own length.
            messageAfterCS = wGeneric.Checksum(message.ToString());  //Checksum

            return messageAfterCS;
        }
        /// <summary>
        /// Quantity and price use the default ToString, so the price's decimal separator follows
        /// the current culture.
        /// </summary>
        public string NewOrder(string StandardHeader, string Symbol, string Side, string OrderType, long Quantity, double Price, string TimeInForce , string GTD)
        {
            // Trader order: header, 14, 118, 119, 120, 121, 122, 123. The broker variant keeps
            // this layout and appends 249 and 245.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";
            ///////////////////////////////// New Order (Trader) /////////////////////////////////

            msgBody.Append(StandardHeader); //Standard Header

            // The symbol goes first after the header in new-order messages.
            msgBody.Append("14=" + Symbol + "\u0001"); // Symbol

            // Side and order type are sent as the caller's strings, without any mapping.
            msgBody.Append("118=" + Side + "\u0001"); //Side

            // The order type is passed through unchanged; getOrderType only translates ids for
            // display and is not used here.
            msgBody.Append("119=" + OrderType + "\u0001"); //OrderType

            // long.ToString has no group separators, so a quantity of 1500 is sent as 1500.
            msgBody.Append("120=" + Quantity.ToString() + "\u0001");// Quantity

            // No fixed number of decimals is forced, so a price of 2.50 is sent as 2.5.
            msgBody.Append("121=" + Price.ToString() + "\u0001"); // OrderPrice

            // Time in force is a plain string field.
            msgBody.Append("122=" + TimeInForce + "\u0001"); // TimeInForce

            // GTD is sent even when the time in force does not use it; an empty string gives
            // "123=" followed by the delimiter.
            msgBody.Append("123=" + GTD + "\u0001"); // GTD

            // The length is measured over all eight fields plus the header.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));

            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        /// <summary>
        /// Broker order: same fields as NewOrder, plus 249 and the 245 customer.
        /// </summary>
        public string NewOrder_Broker(string StandardHeader, string Symbol, string Side, string OrderType, long Quantity, double Price, string TimeInForce, string GTD, bool SendToMarket, string CustomerID)
        {
            // Broker order: all NewOrder fields in the same order, then 249 and 245.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";
            ///////////////////////////////// New Order (Broker) /////////////////////////////////

            msgBody.Append(StandardHeader); //Standard Header

            // The field order up to 123 matches NewOrder exactly, so both messages share a prefix
            // after the header.
            msgBody.Append("14=" + Symbol + "\u0001"); // Symbol

            msgBody.Append("118=" + Side + "\u0001"); //Side

            msgBody.Append("119=" + OrderType + "\u0001"); //OrderType

            msgBody.Append("120=" + Quantity.ToString() + "\u0001");// Quantity

            msgBody.Append("121=" + Price.ToString() + "\u0001"); // OrderPrice

            msgBody.Append("122=" + TimeInForce + "\u0001"); // TimeInForce

            msgBody.Append("123=" + GTD + "\u0001"); // GTD

            // bool.ToString gives "True" or "False" with a capital first letter.
            msgBody.Append("249=" + SendToMarket.ToString() + "\u0001"); // IfSendMarket

            // The customer id is the last field, after the send-to-market flag.
            msgBody.Append("245=" + CustomerID + "\u0001"); // CustomerID

            // The length includes both broker-only fields.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));

            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        /// <summary>
        /// Amend of an existing order, identified by 117. All order fields are sent again, not only
        /// the changed ones.
        /// </summary>
        public string UpdateOrder(string StandardHeader, string CustomerOrderID, string Symbol, string Side, string OrderType, long Quantity, double Price, string TimeInForce, string GTD)
        {
            // Amend request: header, then 117, then the NewOrder field sequence from 14 to 123.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader); //Standard Header

            // 117 identifies the order being amended and comes before the symbol, as in
            // CancelOrder.
            msgBody.Append("117=" + CustomerOrderID + "\u0001"); // CustomerOrderID

            msgBody.Append("14=" + Symbol + "\u0001"); // Symbol

            msgBody.Append("118=" + Side + "\u0001"); //Side

            msgBody.Append("119=" + OrderType + "\u0001"); //OrderType

            // Quantity and price use the same default formatting as NewOrder.
            msgBody.Append("120=" + Quantity.ToString() + "\u0001"); // Quantity
            
            msgBody.Append("121=" + Price.ToString() + "\u0001"); // OrderPrice

            msgBody.Append("122=" + TimeInForce + "\u0001"); // TimeInForce

            msgBody.Append("123=" + GTD + "\u0001"); // GTD

            // Length over the header and all nine fields.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));

            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Broker amend: UpdateOrder's fields plus 245 customer and 250 update type.
        /// </summary>
        public string UpdateOrder_Broker(string StandardHeader, string CustomerOrderID, string Symbol, string Side, string OrderType, long Quantity, double Price, string TimeInForce, string GTD, string CustomerID, string UpdateType)
        {
            // Broker amend: UpdateOrder's fields, then 245 and 250, in that order.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader); //Standard Header

            msgBody.Append("117=" + CustomerOrderID + "\u0001"); // CustomerOrderID

            msgBody.Append("14=" + Symbol + "\u0001"); // Symbol

            msgBody.Append("118=" + Side + "\u0001"); //Side

            msgBody.Append("119=" + OrderType + "\u0001"); //OrderType

            msgBody.Append("120=" + Quantity.ToString() + "\u0001"); // Quantity

            msgBody.Append("121=" + Price.ToString() + "\u0001"); // OrderPrice

            msgBody.Append("122=" + TimeInForce + "\u0001"); // TimeInForce

            msgBody.Append("123=" + GTD + "\u0001"); // GTD

            // 245 comes before 250 here; the update type is the very last field.
            msgBody.Append("245=" + CustomerID + "\u0001"); // CustomerID

            // The update type is passed through as a string, with no check on its value.
            msgBody.Append("250=" + UpdateType + "\u0001"); // UpdateType

            // The length is measured after both broker fields are present.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));

            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        /// <summary>
        /// The body is the same as OrderList_LastTen_Request_Broker, so the header carries the
        /// difference.
        /// </summary>
        public string OrderList_Request_Broker(string StandardHeader, string CustomerID, string BrokerID)
        {
            // Header, 245 customer, 261 broker; three parts in fixed order.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("245=" + CustomerID + "\u0001");//CustomerID
            // 261 carries the broker id; the daily-trades and audit requests use the same tag.
            msgBody.Append("261=" + BrokerID + "\u0001");//BrokerID
            // The length covers the header and both id fields.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Returns exactly what OrderList_Request_Broker returns for the same arguments, so only
        /// StandardHeader marks this as the last-ten request.
        /// </summary>
        public string OrderList_LastTen_Request_Broker(string StandardHeader, string CustomerID, string BrokerID)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            // The customer and broker ids are placed in the same order as in
            // OrderList_Request_Broker.
            msgBody.Append("245=" + CustomerID + "\u0001");//CustomerID
            msgBody.Append("261=" + BrokerID + "\u0001");//BrokerID
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        
        /// <summary>
        /// Tags here are built as "162" + "=" and produce the same text as the other builders'
        /// "162=".
        /// </summary>
        public string PreferenceInfo(string StandardHeader, string Preference, string UserType)
        {
            // Header, 162 preference, 244 user type. The preference value is sent as one string,
            // whatever it holds.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader); //Standard Header

            // Because the tag is joined to "=" at run time, the bytes are the same as "162="
            // written as one literal.
            msgBody.Append("162" + "=" + Preference + "\u0001"); // Preference

            msgBody.Append("244" + "=" + UserType + "\u0001"); // UserType

            // Length over the header and both fields.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));

            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        
        /// <summary>
        /// Customer comes before the order id here, the reverse of CancelOrder's layout.
        /// </summary>
        public string Order_SendToFix_Request(string StandardHeader, string CustomerID, string CustomerOrderID)
        {
            // Header, then 245 and 117.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            // The customer field comes first here, so its position differs from CancelOrder, where
            // 117 leads.
            msgBody.Append("245=" + CustomerID + "\u0001");//CustomerID
            msgBody.Append("117=" + CustomerOrderID + "\u0001");//CustomerOrderID
            // Measured after both ids are appended.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        #endregion

        #region Validation
        /// <summary>
        /// The order of checks sets the reason returned: empty input first, then length below 8,
        /// then complexity. Only the first failure is reported.
        /// </summary>
        public bool ValidateLogin(string UserName, string Password, out string RejectReason)
        {
            // Each flag records one required character class. They start false and only become
            // true inside the scan.
            bool Upp = false;
            bool Cha = false;
            bool Num = false;

            // Both null and "" count as empty; the checks use && on both, so either one fails the
            // test.
            if (UserName != "" && UserName != null && Password != null && Password != "")
            {
                // Length is counted in UTF-16 chars, so a character outside the BMP counts as two.
                if (Password.Length >= 8)
                {
                    // The scan works on a char array copy of Password, one UTF-16 unit at a time.
                    char[] ch = Password.ToCharArray();
                    //Check Complex Password
                    for (int s = 0; s < ch.Length; s++)
                    {
                        // Each char counts toward only one class, the first that matches: digit,
                        // then uppercase, then symbol. Lowercase letters are allowed but not
                        // required. Example: "Abcdefg1!" passes; "abcdefg1!" fails because it has
                        // no uppercase.
                        if (Char.IsNumber(ch[s]))
                            Num = true;
                        else if (Char.IsUpper(ch[s]))
                            Upp = true;
                        else if (!Char.IsLetterOrDigit(ch[s]))
                            Cha = true;
                    }
                    // All three classes must be present, which a single pass over the chars
                    // decides.
                    if (!(Upp && Cha && Num))
                    {
                        // This reason text, including its spelling and trailing space, is exactly
                        // what the caller receives; code that compares against it must match
                        // character for character.
                        RejectReason = "Not Contain Complex Charachter ";
                        return false;
                    }
                }
                else 
                {
                    // Returned for any password of 1 to 7 chars; the complexity scan is skipped
                    // entirely.
                    RejectReason = "password Length less than Eight ";
                    return false;
                }
            }
            else
            {
                // Also returned when only the user name is empty; the user name is never checked
                // beyond that.
                RejectReason = "User Name Or Pasword is Empty";
                return false;    
            }
            // RejectReason is empty only on success; callers can test for "" instead of the return
            // value.
            RejectReason = "";
            // Reached only when the password has at least 8 chars and all three classes.
            return true;
        }
        /// <summary>
        /// Complexity and length rules apply to Password, not to the new login. The new login is
        /// only checked for non-empty input and a match with its confirmation.
        /// </summary>
        public bool ValidateLoginChange(string Password, string NewLogin, string LoginConfirmation, out string ValidationFailReason)
        {

            // Fresh flags for each call; nothing carries over from other validations.
            bool Upp = false;
            bool Cha = false;
            bool Num = false;


            // There is no user name among the inputs. NewLogin, Password and LoginConfirmation
            // must all be non-null and non-empty, or the empty-input reason is returned.
            if (NewLogin != "" && NewLogin != null && Password != null && Password != "" && LoginConfirmation != null && LoginConfirmation != "")
            {
                // Only Password's length is tested; a one-character NewLogin passes.
                if (Password.Length >= 8)
                {
                    // The complexity scan runs on Password, not on the new login.
                    char[] ch = Password.ToCharArray();
                    //Check Complex Password
                    for (int s = 0; s < ch.Length; s++)
                    {
                        // Same classification as ValidateLogin. Char.IsNumber also accepts
                        // non-ASCII numerals, so a superscript two counts as a digit.
                        if (Char.IsNumber(ch[s]))
                            Num = true;
                        else if (Char.IsUpper(ch[s]))
                            Upp = true;
                        else if (!Char.IsLetterOrDigit(ch[s]))
                            Cha = true;
                    }
                    // All three classes are required before the confirmation is compared.
                    if (!(Upp && Cha && Num))
                    {
                        // Same reason text as ValidateLogin's complexity failure.
                        ValidationFailReason = "Not Contain Complex Charachter ";
                        return false;
                    }
                    // The confirmation compare is ordinal and case-sensitive.
                    if (LoginConfirmation != NewLogin)
                    {
                        // Returned only after Password has passed length and complexity, so a weak
                        // password hides a mismatch.
                        ValidationFailReason = "Login Confirmation not match ";
                        return false;
                    }
                }
                else
                {
                    // This reason omits the word password, unlike ValidateLogin's text.
                    ValidationFailReason = "Length less than Eight ";
                    return false;
                }
            }
            else
            {
                // The text names a user name even though the inputs are a password and two logins.
                ValidationFailReason = "User Name Or Pasword is Empty";
                return false;
            }
            // Cleared only on success, as in ValidateLogin.
            ValidationFailReason = "";
            return true;


        }
        /// <summary>
        /// Both the old and the new password must each pass the same length and complexity rules.
        /// The old one is checked first, so its failure hides any problem with the new one.
        /// </summary>
        public bool ValidatePasswordChange(string OldPassword, string NewPassword, string PasswordConfirmation, out string ValidationFailReason)
        {

            // One set of flags is shared by both scans; they are cleared before the new password
            // is scanned.
            bool Upp = false;
            bool Cha = false;
            bool Num = false;

            // All three inputs must be present. The confirmation only has to be non-empty at this
            // point; it is compared later.
            if (OldPassword != "" && OldPassword != null && NewPassword != null && NewPassword != "" && PasswordConfirmation != null && PasswordConfirmation != "")
            {
                // The old password must meet the same 8-char minimum as the new one.
                if (OldPassword.Length >= 8)
                {
                    // The old password is scanned first.
                    char[] ch = OldPassword.ToCharArray();
                    //Check Complex Password
                    for (int s = 0; s < ch.Length; s++)
                    {
                        // Digit first, then uppercase, then symbol. A space is neither a letter
                        // nor a digit, so it satisfies the symbol class.
                        if (Char.IsNumber(ch[s]))
                            Num = true;
                        else if (Char.IsUpper(ch[s]))
                            Upp = true;
                        else if (!Char.IsLetterOrDigit(ch[s]))
                            Cha = true;
                    }
                    // Example: "Password 1" has P, a space and 1, so all three flags are set and
                    // the old password passes.
                    if (!(Upp && Cha && Num))
                    {
                        // The reason names the old password, so the caller can tell which one
                        // failed complexity.
                        ValidationFailReason = "OldPassword Not Contain Complex Charachter ";
                        return false;
                    }
                    // The new password's length is checked only after the old one has fully
                    // passed.
                    if (NewPassword.Length >= 8)
                    {
                        // The class flags are reset so that classes found in the old password
                        // cannot satisfy the new one.
                        Upp = false;
                        Cha = false;
                        Num = false;
                        // ch is reused for the new password.
                        ch = NewPassword.ToCharArray();
                        //Check Complex Password
                        for (int s = 0; s < ch.Length; s++)
                        {
                            // Same classification order as for the old password.
                            if (Char.IsNumber(ch[s]))
                                Num = true;
                            else if (Char.IsUpper(ch[s]))
                                Upp = true;
                            else if (!Char.IsLetterOrDigit(ch[s]))
                                Cha = true;
                        }
                        // The new password needs all three classes on its own.
                        if (!(Upp && Cha && Num))
                        {
                            // The reason names the new password.
                            ValidationFailReason = "NewPassword Not Contain Complex Charachter ";
                            return false;
                        }
                        // The confirmation is compared only after the new password passes
                        // complexity, so a weak password gets the complexity reason even when the
                        // confirmation differs.
                        if (NewPassword != PasswordConfirmation)
                        {
                            // The comparison is ordinal and case-sensitive, so "Abc1!xyz" and
                            // "abc1!xyz" do not match.
                            ValidationFailReason = "Password Confirmation not match ";
                            return false;
                        }
                    }
                    else
                    {
                        // Both length failures return the same text, so the caller cannot tell
                        // which password was short.
                        ValidationFailReason = "Length less than Eight ";
                        return false;
                    }

                }
                else
                {
                    // An old password that is too short is reported before the new password is
                    // looked at.
                    ValidationFailReason = "Length less than Eight ";
                    return false;
                }
            }
            else
            {
                // Any null or empty input of the three gives this reason.
                ValidationFailReason = "User Name Or Pasword is Empty";
                return false;
            }

            // Success clears the reason to "".
            ValidationFailReason = "";
            return true;

        }
        #endregion

        #region History

        /// <summary>
        /// Only the index id (199) is sent; the header decides the kind of history.
        /// </summary>
        public string IndexHistoryRequest(string StandardHeader, string Index)
        {
            // Builds header plus one 199 field; no date range is sent for index history.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            // 199 carries the index id as given. IndexHistorcal reads the same tag back into its
            // first column.
            msgBody.Append("199=" + Index + "\u0001");//Index
            // The length covers the header and the index field.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Dates are sent as given; no format conversion happens here.
        /// </summary>
        public string SymbolHistoryRequest(string StandardHeader, string Symbol, string StartDate, string EndDate)
        {
            // Header, 14, 166, 167, in that order.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("14=" + Symbol + "\u0001");//Symbol
            // 166 and 167 are the start and end tags also used by the account-sheet, order-list
            // and profit requests.
            msgBody.Append("166=" + StartDate + "\u0001");//Start Date
            msgBody.Append("167=" + EndDate + "\u0001");//End Date
            // Length over the header and three fields.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Produces the same field layout as SymbolHistoryRequest, so the header tells symbol
        /// history and trade history apart.
        /// </summary>
        public string TradesHistoryRequest(string StandardHeader, string Symbol, string fromDate, string toDate)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("14=" + Symbol + "\u0001");//Symbol
            // The from and to dates go in the same tags as the symbol-history dates.
            msgBody.Append("166=" + fromDate + "\u0001");//From Date
            msgBody.Append("167=" + toDate + "\u0001");//To Date
            // Measured over the header and the three fields.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        #endregion

        #region Account Sheet


		/// <summary>
		/// Fields are joined with string concatenation instead of StringBuilder; the wire layout is
		/// the same as the other builders.
		/// </summary>
		public string AccountSheetRequest(string StandardHeader, string startDate, string endDate, bool otherCurrencies, string Currency)
		{
			// Only the outer text uses a StringBuilder here; the body is built with string +=,
			// which makes a new string for each field.
			StringBuilder message = new StringBuilder();
			string msgBody = "";
			string messageAfterCS = "";
			
			// A null header makes msgBody null, but the += below still works, because
			// concatenating with null yields just the other operand.
			msgBody = StandardHeader;
			// Field order: 166, 167, 126, 168.
			msgBody += ("166=" + startDate + "\u0001"); //startDate
			msgBody += ("167=" + endDate + "\u0001"); //endDate
			msgBody += ("126=" + Currency + "\u0001"); //Currency
			// Sent as "True"/"False".
			msgBody += ("168=" + otherCurrencies.ToString() + "\u0001"); //otherCurrencies
			// The length is taken over the finished body string before anything is prepended.
			string length = wGeneric.GetMessageLength(msgBody);
			
			message.Append(length);

			message.Append(msgBody);
			
			// The checksum runs over the length and the body in that order.
			messageAfterCS = wGeneric.Checksum(message.ToString());
			
			return messageAfterCS;

		}

        /// <summary>
        /// Same layout as AccountSheetRequest with 245 added at the end.
        /// </summary>
        public string AccountSheetRequest_Broker(string StandardHeader, string startDate, string endDate, bool otherCurrencies, string Currency, string CustomerID)
        {
            StringBuilder message = new StringBuilder();
            string msgBody = "";
            string messageAfterCS = "";

            msgBody = StandardHeader;
            msgBody += ("166=" + startDate + "\u0001"); //startDate
            msgBody += ("167=" + endDate + "\u0001"); //endDate
            msgBody += ("126=" + Currency + "\u0001"); //Currency
            msgBody += ("168=" + otherCurrencies.ToString() + "\u0001"); //otherCurrencies
            // The customer field is last, so it is inside the measured length.
            msgBody += ("245=" + CustomerID + "\u0001"); //CustomerID
            // Length over all five fields plus the header.
            string length = wGeneric.GetMessageLength(msgBody);

            message.Append(length);

            message.Append(msgBody);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }

        /// <summary>
        /// The symbol is sent under tag 168, the same tag the account-sheet and portfolio requests
        /// use for the other-currencies flag.
        /// </summary>
        public string InsiderInfoRequest_Broker(string StandardHeader, string startDate, string endDate, string symbol)
        {
            // Header, 166, 167, and the symbol in 168.
            StringBuilder message = new StringBuilder();
            string msgBody = "";
            string messageAfterCS = "";

            msgBody = StandardHeader;
            msgBody += ("166=" + startDate + "\u0001"); //startDate
            msgBody += ("167=" + endDate + "\u0001"); //endDate
            // A caller reading 168 on a reply must know which request it answers, since 168
            // carries a symbol here and a flag elsewhere.
            msgBody += ("168=" + symbol + "\u0001"); //Symbol
            // Length over the header and three fields.
            string length = wGeneric.GetMessageLength(msgBody);

            message.Append(length);

            message.Append(msgBody);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }

		/// <summary>
		/// Four overloads share the name BillRequest. The 7- and 8-argument forms filter by symbol,
		/// dates, status and side; the 3- and 4-argument forms look up by 279. The bool adds 284 to
		/// ask for tickets.
		/// </summary>
		public string BillRequest(string StandardHeader, string Symbol, string CustomerId, string VoucherStatus , string VoucherSide , string FromDate , string ToDate , bool sendTickets)
		{
			// Eight-argument form: 14, 166, 167, 245, 277, 278, 284.
			StringBuilder message = new StringBuilder();
			string msgBody = "";
			string messageAfterCS = "";

			msgBody = StandardHeader;
			// The symbol comes first even though the parameter list starts with it and the
			// customer.
			msgBody += ("14=" + Symbol + "\u0001"); //Symbol
			msgBody += ("166=" + FromDate + "\u0001"); //FromDate
			msgBody += ("167=" + ToDate + "\u0001"); //ToDate
			// The customer id sits between the dates and the voucher filters.
			msgBody += ("245=" + CustomerId + "\u0001"); //CustomerId
			msgBody += ("277=" + VoucherStatus + "\u0001"); //VoucherStatus
			msgBody += ("278=" + VoucherSide + "\u0001"); //VoucherSide
			// sendTickets goes last. The 7-argument overload leaves 284 out entirely rather than
			// sending False.
			msgBody += ("284=" + sendTickets.ToString() + "\u0001"); //sendTickets
			// Length over the header and all seven fields.
			string length = wGeneric.GetMessageLength(msgBody);

			message.Append(length);

			message.Append(msgBody);

			messageAfterCS = wGeneric.Checksum(message.ToString());

			return messageAfterCS;

		}
		/// <summary>
		/// Same fields as the 8-argument form, without 284.
		/// </summary>
		public string BillRequest(string StandardHeader, string Symbol, string CustomerId, string VoucherStatus, string VoucherSide, string FromDate, string ToDate)
		{
			StringBuilder message = new StringBuilder();
			string msgBody = "";
			string messageAfterCS = "";

			msgBody = StandardHeader;
			msgBody += ("14=" + Symbol + "\u0001"); //Symbol
			msgBody += ("166=" + FromDate + "\u0001"); //FromDate
			msgBody += ("167=" + ToDate + "\u0001"); //ToDate
			msgBody += ("245=" + CustomerId + "\u0001"); //CustomerId
			msgBody += ("277=" + VoucherStatus + "\u0001"); //VoucherStatus
			// The voucher side is the last field in this overload.
			msgBody += ("278=" + VoucherSide + "\u0001"); //VoucherSide

			string length = wGeneric.GetMessageLength(msgBody);

			message.Append(length);

			message.Append(msgBody);

			messageAfterCS = wGeneric.Checksum(message.ToString());

			return messageAfterCS;

		}
		/// <summary>
		/// Looks up by 279 instead of by symbol and dates; the customer id still follows.
		/// </summary>
		public string BillRequest(string StandardHeader, string OtherVoucher, string CustomerID, bool sendTickets)
		{
			StringBuilder message = new StringBuilder();
			string msgBody = "";
			string messageAfterCS = "";

			msgBody = StandardHeader;
			// 279 comes first here, ahead of the customer field.
			msgBody += ("279=" + OtherVoucher + "\u0001"); //OtherVoucher
			msgBody += ("245=" + CustomerID + "\u0001"); //CustomerID
			// The tickets flag is again the last field.
			msgBody += ("284=" + sendTickets.ToString() + "\u0001"); //sendTickets
			string length = wGeneric.GetMessageLength(msgBody);

			message.Append(length);

			message.Append(msgBody);

			messageAfterCS = wGeneric.Checksum(message.ToString());

			return messageAfterCS;

		}
		/// <summary>
		/// The shortest form: 279 and 245 only.
		/// </summary>
		public string BillRequest(string StandardHeader, string OtherVoucher, string CustomerID)
		{
			StringBuilder message = new StringBuilder();
			string msgBody = "";
			string messageAfterCS = "";

			msgBody = StandardHeader;
			msgBody += ("279=" + OtherVoucher + "\u0001"); //OtherVoucher
			// Ends with the customer id; no tickets flag is sent.
			msgBody += ("245=" + CustomerID + "\u0001"); //CustomerID

			string length = wGeneric.GetMessageLength(msgBody);

			message.Append(length);

			message.Append(msgBody);

			messageAfterCS = wGeneric.Checksum(message.ToString());

			return messageAfterCS;

		}
		/// <summary>
		/// The till date goes in 167, the same tag used for end dates elsewhere.
		/// </summary>
		public string PortfolioRequest(string StandardHeader, string tillDate, string currencySymbol, bool otherCurrencies, string market)
		{
			// Header, then 167, 126, 168, 169; no start date is sent.
			StringBuilder message = new StringBuilder();
			string msgBody = "";
			string messageAfterCS = "";

			msgBody = StandardHeader;
			// The till date is inserted as given, with no conversion.
			msgBody += ("167=" + tillDate + "\u0001"); //Till Date
			msgBody += ("126=" + currencySymbol + "\u0001"); //Currency           
			// bool.ToString gives "True" or "False".
			msgBody += ("168=" + otherCurrencies.ToString() + "\u0001"); //Other Currencies
			// 169 carries the market argument.
			msgBody += ("169=" + market + "\u0001"); //Market
			// Length over the header and four fields.
			string length = wGeneric.GetMessageLength(msgBody);

			message.Append(length);

			message.Append(msgBody);

			messageAfterCS = wGeneric.Checksum(message.ToString());

			return messageAfterCS;
		}

        /// <summary>
        /// PortfolioRequest's fields followed by 245.
        /// </summary>
        public string PortfolioRequest_Broker(string StandardHeader, string tillDate, string currencySymbol, bool otherCurrencies, string market, string CustomerID)
        {
            StringBuilder message = new StringBuilder();
            string msgBody = "";
            string messageAfterCS = "";

            msgBody = StandardHeader;
            msgBody += ("167=" + tillDate + "\u0001"); //Till Date
            msgBody += ("126=" + currencySymbol + "\u0001"); //Currency           
            msgBody += ("168=" + otherCurrencies.ToString() + "\u0001"); //Other Currencies
            msgBody += ("169=" + market + "\u0001"); //Market
            // The customer id goes after the market field.
            msgBody += ("245=" + CustomerID + "\u0001"); //CustomerID
            string length = wGeneric.GetMessageLength(msgBody);

            message.Append(length);

            message.Append(msgBody);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        
        #endregion

        #region Accept Messages Methods

        /// <summary>
        /// Each element of dataToProcess must be "tag=value". An element without '=' makes temp[1]
        /// throw, and nothing catches it here. A value containing '=' is cut at the first '='.
        /// </summary>
        public void SymbolInfo(string[] dataToProcess, DataTable SymbolInfoTable)
        {
            // The index is declared outside the loop; it is not used after the loop ends.
            int i = 0;
            // The initial two-element array is replaced by Split on the first pass, so its size
            // does not limit the number of parts.
            string[] temp = new string[2];
            // The array positions must match the column order of SymbolInfoTable, because
            // LoadDataRow matches values by position. Tags that do not arrive leave null in their
            // slot.
            object[] infoData = new object[10];
            // Tags are handled in arrival order, so when a tag repeats, the later value wins its
            // slot.
            for (; i < dataToProcess.Length; ++i)
            {

                // Split gives at least one element, so temp[0] is always present. Only temp[1] can
                // be missing.
                temp = dataToProcess[i].Split('=');

                // temp[1] is read only inside a matched case, so an element without '=' whose text
                // matches no case passes without error.
                switch (temp[0])
                {
                    case "223":
                        // 223 fills column 0, ahead of the symbol in column 1.
                        infoData[0] = temp[1];
                        break;
                    // Tag 14 here is column 1; Market_Record and TickerDetails put 14 in column 0.
                    case "14":
                        infoData[1] = temp[1];
                        break;
                    case "160":
                        infoData[2] = temp[1];
                        break;
                    case "161":
                        infoData[3] = temp[1];
                        break;
                    // 126 is the currency tag that CurrenciesInfo and Financial_Balance also read.
                    case "126":
                        infoData[4] = temp[1];
                        break;
                    case "145":
                        infoData[5] = temp[1];
                        break;
                    // 157 also opens SectorInfo, where it fills column 0.
                    case "157":
                        infoData[6] = temp[1];
                        break;
                    // Tags 236 to 238 fill the last three columns.
                    case "236":
                        infoData[7] = temp[1];
                        break;
                    case "237":
                        infoData[8] = temp[1];
                        break;
                    case "238":
                        infoData[9] = temp[1];
                        break;
                }
            }
            // With OverwriteChanges, LoadDataRow updates the row with the same primary key when
            // the table has a key, and adds a new row otherwise. Any failure, such as a type
            // mismatch, is swallowed and the reply is dropped silently.
            try
            {
                // The whole reply becomes at most one row.
                SymbolInfoTable.LoadDataRow(infoData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Seven columns from tags 126 to 132, one slot per tag in numeric order.
        /// </summary>
        public void CurrenciesInfo(string[] dataToProcess, DataTable CurrenciesInfoTable)
        {

            int i = 0;
            string[] temp = new string[2];
            // Slot positions must match the CurrenciesInfoTable column order.
            object[] infoData = new object[7];
            for (; i < dataToProcess.Length; ++i)
            {

                // Split on '=' as in SymbolInfo; a value with a second '=' loses its tail.
                temp = dataToProcess[i].Split('=');

                switch (temp[0])
                {
                    // The currency symbol goes to column 0, which getNumberInText later matches
                    // through its CurrencySymbol column.
                    case "126":
                        infoData[0] = temp[1];
                        break;
                    case "127":
                        infoData[1] = temp[1];
                        break;
                    case "128":
                        infoData[2] = temp[1];
                        break;
                    case "129":
                        infoData[3] = temp[1];
                        break;
                    case "130":
                        infoData[4] = temp[1];
                        break;
                    case "131":
                        infoData[5] = temp[1];
                        break;
                    case "132":
                        infoData[6] = temp[1];
                        break;

                }
            }
            try
            {
                // No key is set here, so whether a repeated currency updates a row or adds one
                // depends on a key the caller gave the table.
                CurrenciesInfoTable.LoadDataRow(infoData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// The same reply shape fills one of two tables; shamelRates chooses which, and only that
        /// table changes.
        /// </summary>
        public void CurrenciesRates(string[] dataToProcess, DataTable CurrenciesRatesTable, DataTable ShamelRatesTable, bool shamelRates , string DateFormat)
        {
            // Three slots: currency, date, rate.
            int i = 0;
            string[] temp = new string[2];
            // The same array shape is used for either target table.
            object[] infoData = new object[3];
            for (; i < dataToProcess.Length; ++i)
            {

                // Split as in the other parsers.
                temp = dataToProcess[i].Split('=');

                // Tags other than 126, 133 and 134 are skipped.
                switch (temp[0])
                {
                    case "126":
                        // The currency symbol lands in column 0, which ConvertToCurrency and
                        // GetRate filter on as CurrencySymbol.
                        infoData[0] = temp[1];
                        break;
                    case "133":
                        // The date is reordered from the server's day-first form into DateFormat
                        // before storing.
                        infoData[1] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                    case "134":
                        // The rate is stored as raw text; ConvertToCurrency parses it later with
                        // float.Parse.
                        infoData[2] = temp[1];
                        break;
                }
            }
            try
            {
                // Only the chosen table is touched, so the other table argument may be null.
                if (shamelRates == true)
                {
                    // The Shamel table receives the row when shamelRates is true; GetRatiosAndVat
                    // later passes this table to ConvertToCurrency as its rates table.
                    ShamelRatesTable.LoadDataRow(infoData, LoadOption.OverwriteChanges);
                }
                else
                {
                    // Otherwise the row goes to the general rates table.
                    CurrenciesRatesTable.LoadDataRow(infoData, LoadOption.OverwriteChanges);
                }
            }
            catch { }
        }

        /// <summary>
        /// 18 slots in column order; tags 145–156 map one-to-one to slots 0–11, and 237–242 to
        /// slots 12–17.
        /// </summary>
        public void MarketInfo(string[] dataToProcess, DataTable MarketInfoTable)
        {
            // Eighteen slots for one market.
            int i = 0;
            string[] temp = new string[2];
            // The positions must match the MarketInfoTable column order, which GetMarkets reads
            // back by column name.
            object[] infoData = new object[18];
            for (; i < dataToProcess.Length; ++i)
            {

                // Split as in the other parsers.
                temp = dataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "145":
                        // Tag 145 is column 0; GetMarkets reads the row back by column names such
                        // as MarketID.
                        infoData[0] = temp[1];
                        break;
                    case "146":
                        infoData[1] = temp[1];
                        break;
                    case "147":
                        infoData[2] = temp[1];
                        break;
                    case "148":
                        infoData[3] = temp[1];
                        break;
                    case "149":
                        infoData[4] = temp[1];
                        break;
                    case "150":
                        infoData[5] = temp[1];
                        break;
                    case "151":
                        infoData[6] = temp[1];
                        break;
                    case "152":
                        infoData[7] = temp[1];
                        break;
                    case "153":
                        infoData[8] = temp[1];
                        break;
                    case "154":
                        infoData[9] = temp[1];
                        break;
                    case "155":
                        infoData[10] = temp[1];
                        break;
                    case "156":
                        infoData[11] = temp[1];
                        break;
                    // 237 and 238 also appear in SymbolInfo, where they fill different columns.
                    case "237":
                        infoData[12] = temp[1];
                        break;
                    case "238":
                        infoData[13] = temp[1];
                        break;
                    case "239":
                        infoData[14] = temp[1];
                        break;
                    case "240":
                        infoData[15] = temp[1];
                        break;
                    case "241":
                        infoData[16] = temp[1];
                        break;
                    case "242":
                        infoData[17] = temp[1];
                        break;

                }
            }
            try
            {
                // One row per reply; whether it merges depends on a key the caller set.
                MarketInfoTable.LoadDataRow(infoData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Three columns from tags 157 to 159.
        /// </summary>
        public void SectorInfo(string[] dataToProcess, DataTable SectorInfoTable)
        {
            int i = 0;
            string[] temp = new string[2];
            object[] infoData = new object[3];
            for (; i < dataToProcess.Length; ++i)
            {

                temp = dataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "157":
                        infoData[0] = temp[1];
                        break;
                    case "158":
                        infoData[1] = temp[1];
                        break;
                    case "159":
                        infoData[2] = temp[1];
                        break;
                }
            }
            try
            {
                // Loaded without a key being set here.
                SectorInfoTable.LoadDataRow(infoData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Writes an XML file named FileName + ".xml" holding one element per record. FileStatus
        /// true always starts a fresh file with this single record. False updates the existing
        /// file, keyed by the first entry in MessageTags.
        /// </summary>
        public void xmlFileGenerator(string FileName, string TableName, string RowTagName, ArrayList MessageTags, bool FileStatus)
        {
            // The text of a fresh file is built in memory before anything is written.
            StringBuilder messageTag = new StringBuilder();
            // msgForOne is reused by each loop as the current tag/value pair.
            MessageTag msgForOne;

            // true means a fresh file is written; false means an existing file is updated.
            if (FileStatus)
            {
                // The declaration says UTF-8, and StreamWriter's default encoding is UTF-8 as
                // well.
                messageTag.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");

                // TableName becomes the root element.
                messageTag.Append("<" + TableName + ">");
                // Each record is a single empty element whose data is held entirely in attributes.
                messageTag.Append("<" + RowTagName + " ");
                for (int i = 0; i < MessageTags.Count; i++)
                {
                    // MessageTags must hold MessageTag objects; any other element type makes the
                    // cast throw InvalidCastException.
                    msgForOne = (MessageTag)MessageTags[i];
                    // Values are escaped for XML and placed inside single quotes.
                    messageTag.Append(msgForOne.Tag + "='" + System.Security.SecurityElement.Escape(msgForOne.Value) + "' ");
                }
                // The row element is written with an explicit closing tag, not a self-closing one.
                messageTag.Append("></" + RowTagName + ">");
                messageTag.Append("</" + TableName + ">");
                // FileMode.Create truncates any existing file.
                FileStream ostrm = new FileStream(FileName + ".xml", FileMode.Create);
                // The writer wraps the stream created with FileMode.Create.
                StreamWriter writerr = new StreamWriter(ostrm);
                writerr.Write(messageTag.ToString());
                // Closing the writer flushes the text into the file.
                writerr.Close();
                ostrm.Close();
            }
            else
            {
                try
                {
                    // FileMode.Open throws when the file does not exist, which sends control to
                    // the catch that writes a fresh file.
                    FileStream ostrm = new FileStream(FileName + ".xml", FileMode.Open);
                    // The first tag/value pair is the record's key. An element whose attribute of
                    // that name has the same value is replaced.
                    msgForOne = (MessageTag)MessageTags[0];

                    // The whole file is parsed into memory before it is rewritten.
                    XmlDocument xmldoc = new XmlDocument();
                    // With a null resolver, Load does not fetch external DTDs or entities.
                    xmldoc.XmlResolver = null;
                    // The read stream is closed, even when Load fails, before the file is reopened
                    // for writing, since both cannot hold the file at once.
                    try { xmldoc.Load(ostrm); } finally { ostrm.Close(); }

                    // Create truncates the file here, before it is known whether a match exists.
                    // Both branches below must therefore Save, or the file is left empty.
                    ostrm = new FileStream(FileName + ".xml", FileMode.Create, FileAccess.Write);

                    // Records whether a matching element was found and replaced.
                    bool AddedToXML = false;
                    // One element is built and reused: it replaces the match, or it is appended
                    // when there is no match.
                    XmlElement xmlNode = xmldoc.CreateElement(RowTagName);
                    // Iterates the document's top-level nodes, so the XML declaration node is
                    // visited as well as the root.
                    foreach (XmlNode xns in xmldoc)
                    {
                        // The foreach casts each child node to XmlElement.
                        foreach (XmlElement xel in xns)
                        {
                            // An element without the key attribute is skipped and never matches.
                            if (xel.Attributes[msgForOne.Tag] != null && xel.Attributes[msgForOne.Tag].Value == msgForOne.Value)
                            {
                                // The new element receives every tag/value pair of the incoming
                                // record, not only the changed ones.
                                for (int i = 0; i < MessageTags.Count; i++)
                                {
                                    msgForOne = (MessageTag)MessageTags[i];

                                    // Attributes are created through xmldoc, so they belong to the
                                    // same document as the element.
                                    XmlAttribute newAtt = xmldoc.CreateAttribute(msgForOne.Tag);
                                    newAtt.Value = msgForOne.Value;
                                    xmlNode.SetAttributeNode(newAtt);
                                }
                                AddedToXML = true;
                                // ReplaceChild puts the new element where the old one was, so the
                                // order of records in the file is kept.
                                xns.ReplaceChild(xmlNode, xel);

                                // Saving inside the loop then breaking ends only the inner loop.
                                // The outer loop carries on over the remaining top-level nodes.
                                xmldoc.Save(ostrm);
                                ostrm.Close();
                                break;
                            }
                        }
                    }
                    // Only when no element matched the key.
                    if (!AddedToXML)
                    {
                        for (int i = 0; i < MessageTags.Count; i++)
                        {
                            // Same attribute building as in the replace branch.
                            msgForOne = (MessageTag)MessageTags[i];

                            XmlAttribute newAtt = xmldoc.CreateAttribute(msgForOne.Tag);
                            newAtt.Value = msgForOne.Value;
                            xmlNode.SetAttributeNode(newAtt);
                        }
                        // No match was found, so the new record is appended as the last child of
                        // the root.
                        xmldoc.DocumentElement.AppendChild(xmlNode);
                        // Writes the whole document, including the appended element, into the
                        // truncated file.
                        xmldoc.Save(ostrm);
                        ostrm.Close();
                    }
                }
                catch
                {
                    // Any failure in the update path, such as a missing file or unparseable XML,
                    // ends here and writes a file holding only this record, replacing what was
                    // there.
                    messageTag.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");

                    messageTag.Append("<" + TableName + ">");
                    messageTag.Append("<" + RowTagName + " ");
                    for (int i = 0; i < MessageTags.Count; i++)
                    {
                        msgForOne = (MessageTag)MessageTags[i];
                        // The same escaping as the fresh-file branch.
                        messageTag.Append(msgForOne.Tag + "='" + System.Security.SecurityElement.Escape(msgForOne.Value) + "' ");
                    }
                    messageTag.Append("></" + RowTagName + ">");
                    messageTag.Append("</" + TableName + ">");
                    // FileMode.Create again truncates or creates the file.
                    FileStream ostrm = new FileStream(FileName + ".xml", FileMode.Create);
                    StreamWriter writerr = new StreamWriter(ostrm);
                    writerr.Write(messageTag.ToString());
                    writerr.Close();
                    ostrm.Close();
                }
            }
        }

        /// <summary>
        /// Handles market-watch updates. Tag 13 picks the layout: 1 = full symbol row, 3 and 2 =
        /// shorter rows. Returns the row index for layout 1, otherwise -1.
        /// </summary>
        public int Market_Record(string[] DataToProcess, DataTable data)
        {
            // Reused for every split element, in both the outer and inner loops.
            string[] temp = new string[2];
            // Stays -1 unless layout 1 loads a row.
            int returnIndex = -1;
            // The outer loop only looks for tag 13; the field values are read by the inner loops.
            for (int s = 0; s < DataToProcess.Length; s++)
            {
                // Elements before tag 13 are split here and then split again by the inner loop.
                temp = DataToProcess[s].Split('=');

                // A tag 13 value other than 1, 2 or 3 sets the key, loads nothing, and the scan
                // continues.
                if (temp[0] == "13")
                {
                    // Column 0 becomes the primary key on every call, so LoadDataRow updates the
                    // existing row for a symbol instead of adding a duplicate.
                    DataColumn[] keys = new DataColumn[1];
                    // data must have at least one column.
                    keys[0] = data.Columns[0];
                    // Assigning PrimaryKey throws if column 0 already holds duplicates or nulls,
                    // and nothing here catches that.
                    data.PrimaryKey = keys;

                    // Handling starts when tag 13 is reached and then rescans the whole message
                    // from the start. Fields before and after tag 13 are therefore both read.
                    if (temp[1] == "1")  // -------------------------------- update Market with instance state = 1 
                    {

                        // 20 slots in column order. Wire tags do not map in sequence: 20 goes to
                        // slot 19, 24 to slot 9, 25 to slot 7 and so on, per the switch below.
                        object[] recordData = new object[20];
                        // Rescans the whole message from index 0.
                        for (int i = 0; i < DataToProcess.Length; i++)
                        {
                            // temp is reused here, so once layout 1 runs, the outer value of tag
                            // 13 is no longer held.
                            temp = DataToProcess[i].Split('=');

                            // Only the tags listed below affect the row.
                            switch (temp[0])
                            {
                                // The symbol goes to the key column, so a row's identity is its
                                // symbol text.
                                case "14":
                                    recordData[0] = temp[1];
                                    break;

                                // Columns 2 to 6 come from tags 15 to 19: 15 and 17 use
                                // CommaFormatted, while 16, 18 and 19 use
                                // NumberFormattedDotAndComma.
                                case "15":
                                    // A zero price or quantity ("0" or "0.00") is shown as a blank
                                    // cell, not as 0. Other spellings of zero, such as "0.0", are
                                    // formatted normally.
                                    if (temp[1] == "0" || temp[1] == "0.00")
                                    {
                                        recordData[2] = "";
                                    }
                                    else
                                    {
                                        // Example: "0" gives "", while any other value goes
                                        // through the formatter.
                                        recordData[2] = wGeneric.CommaFormatted(temp[1]);
                                    }
                                    break;
                                case "16":
                                    if (temp[1] == "0" || temp[1] == "0.00")
                                    {
                                        recordData[3] = "";
                                    }
                                    else
                                    {
                                        // The dot-and-comma formatter is used for this column.
                                        recordData[3] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    }
                                    break;
                                case "17":
                                    if (temp[1] == "0" || temp[1] == "0.00")
                                    {
                                        recordData[4] = "";
                                    }
                                    else
                                    {
                                        recordData[4] = wGeneric.CommaFormatted(temp[1]);
                                    }
                                    break;
                                case "18":
                                    if (temp[1] == "0" || temp[1] == "0.00")
                                    {
                                        recordData[5] = "";
                                    }
                                    else
                                    {
                                        recordData[5] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    }
                                    break;
                                case "19":
                                    if (temp[1] == "0" || temp[1] == "0.00")
                                    {
                                        recordData[6] = "";
                                    }
                                    else
                                    {
                                        recordData[6] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    }
                                    break;
                                case "20":
                                    // Tags 20, 27, 28 and 29 are formatted even when zero, so
                                    // these cells show 0 while the others go blank.
                                    recordData[19] = wGeneric.CommaFormatted(temp[1]);
                                    break;
                                // Tags 21 and 22 fill columns 10 and 11 with CommaFormatted; tag
                                // 23 fills column 12.
                                case "21":
                                    if (temp[1] == "0" || temp[1] == "0.00")
                                    {
                                        recordData[10] = "";
                                    }
                                    else
                                    {
                                        recordData[10] = wGeneric.CommaFormatted(temp[1]);
                                    }
                                    break;
                                case "22":
                                    if (temp[1] == "0" || temp[1] == "0.00")
                                    {
                                        recordData[11] = "";
                                    }
                                    else
                                    {
                                        recordData[11] = wGeneric.CommaFormatted(temp[1]);
                                    }
                                    break;
                                case "23":
                                    if (temp[1] == "0" || temp[1] == "0.00")
                                    {
                                        recordData[12] = "";
                                    }
                                    else
                                    {
                                        recordData[12] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    }
                                    break;
                                // Tag 24 lands in column 9, before 25 and 26 in columns 7 and 8.
                                case "24":
                                    if (temp[1] == "0" || temp[1] == "0.00")
                                    {
                                        recordData[9] = "";
                                    }
                                    else
                                    {
                                        recordData[9] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    }
                                    break;
                                // Tag 25 is stored raw, with no zero check and no formatting.
                                case "25":
                                    recordData[7] = temp[1];
                                    break;
                                // Tag 26 fills column 8, between 25 in column 7 and 24 in column
                                // 9.
                                case "26":
                                    if (temp[1] == "0" || temp[1] == "0.00")
                                    {
                                        recordData[8] = "";
                                    }
                                    else
                                    {
                                        recordData[8] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    }
                                    break;
                                // Tags 27 to 29 land in columns 13, 17 and 18; tag 30 goes to
                                // column 16, between them.
                                case "27":
                                    recordData[13] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    break;
                                case "28":
                                    recordData[17] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    break;
                                case "29":
                                    recordData[18] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    break;
                                case "30":
                                    if (temp[1] == "0" || temp[1] == "0.00")
                                    {
                                        recordData[16] = "";
                                    }
                                    else
                                    {
                                        recordData[16] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    }
                                    break;
                                // Tags 31, 409, 410 and 433 are recognized and ignored on purpose,
                                // so they leave no value in the row.
                                case "31":
                                    break;
                                // Tags 202 and 203 fill columns 14 and 15.
                                case "202":
                                    if (temp[1] == "0" || temp[1] == "0.00")
                                    {
                                        recordData[14] = "";
                                    }
                                    else
                                    {
                                        recordData[14] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    }
                                    break;
                                case "203":
                                    if (temp[1] == "0" || temp[1] == "0.00")
                                    {
                                        recordData[15] = "";
                                    }
                                    else
                                    {
                                        recordData[15] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    }
                                    break;
                                // 236 is the status text that the check after the loop blanks when
                                // it reads Ready.
                                case "236":
                                    recordData[1] = temp[1];
                                    break;
                                case "409":
                                    break;
                                case "410":
                                    break;
                                case "433":
                                    break;
                            }

                        }//end of for loop

                        // A missing status and the status "Ready" both show as a blank cell.
                        if (recordData[1] == null)
                        {
                            // A status that never arrived is written as "" rather than null.
                            recordData[1] = "";
                        }
                        else if (recordData[1].ToString().Trim() == "Ready")
                        {
                            // The comparison trims the value first, so " Ready " is also blanked.
                            recordData[1] = "";
                        }

                        // Not wrapped in try, so a row that breaks a column constraint throws to
                        // the caller.
                        DataRow newRow = data.LoadDataRow(recordData, LoadOption.OverwriteChanges);

                        // The index is read after the load so the caller can refresh the exact
                        // grid row that changed or was added.
                        returnIndex = data.Rows.IndexOf(newRow);

                        // end of update Market with instance state = 1
                        break;
                    }

                    // Checked only when layout 1 did not match, using the tag 13 value still held
                    // in temp.
                    if (temp[1] == "3") //-------------------------------- update Market with instance state = 3
                    {
                        // Layout 3 loads an 8-value row into the same table. Its first value (tag
                        // 37) is matched against the key column.
                        object[] recordData = new object[8];
                        // Rescans the whole message, as layout 1 does.
                        for (int i = 0; i < DataToProcess.Length; i++)
                        {
                            temp = DataToProcess[i].Split('=');

                            switch (temp[0])
                            {
                                // Tag 37 is the key value for this layout.
                                case "37":
                                    recordData[0] = temp[1];
                                    break;
                                case "38":
                                    // The formatter's result is tested for "" after formatting.
                                    recordData[1] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    // Here an empty formatted result becomes "0". This is the
                                    // opposite of layout 1, which turns zero into blank.
                                    if (recordData[1].ToString() == "")
                                    {
                                        recordData[1] = "0";
                                    }
                                    break;
                                case "39":
                                    recordData[2] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    if (recordData[2].ToString() == "")
                                    {
                                        recordData[2] = "0";
                                    }
                                    break;
                                case "40":
                                    // Tags 40 to 42 are stored raw in columns 3 to 5.
                                    recordData[3] = temp[1];
                                    break;
                                case "41":
                                    recordData[4] = temp[1];
                                    break;
                                case "42":
                                    recordData[5] = temp[1];
                                    break;
                                case "43":
                                    recordData[6] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    if (recordData[6].ToString() == "")
                                    {
                                        recordData[6] = "0";
                                    }
                                    break;
                                case "44":
                                    recordData[7] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    if (recordData[7].ToString() == "")
                                    {
                                        recordData[7] = "0";
                                    }
                                    break;
                            }

                        }//end of for loop

                        // Layout 3 failures are swallowed. A failing layout 2 load below is not
                        // wrapped and reaches the caller.
                        try
                        {
                            // Only eight values are supplied to a table that layout 1 fills with
                            // twenty.
                            data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
                        }
                        catch { }
                        // end of update Market with instance state = 3
                        break;
                    }
                    // Reached only when neither 1 nor 3 matched.
                    if (temp[1] == "2") // -------------------------------- update Market with instance state = 2
                    {
                        // Three values: slot 0 is the comma-formatted tag 34, and that formatted
                        // text is what gets matched against the key column.
                        object[] recordData = new object[3];
                        for (int i = 0; i < DataToProcess.Length; i++)
                        {
                            temp = DataToProcess[i].Split('=');

                            switch (temp[0])
                            {
                                // Tags 32 and 33 are read but not stored.
                                case "32":
                                    break;
                                case "33":
                                    break;
                                case "34":
                                    // Unlike layout 1, no zero-to-blank rule applies here.
                                    recordData[0] = wGeneric.CommaFormatted(temp[1]);
                                    break;
                                case "35":
                                    recordData[1] = wGeneric.CommaFormatted(temp[1]);
                                    break;
                                case "36":
                                    recordData[2] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                                    break;
                            }

                        }//end of for loop

                        // An existing row whose key equals the formatted tag 34 is overwritten in
                        // its first three columns.
                        data.LoadDataRow(recordData, LoadOption.OverwriteChanges);


                        // end of update Market with instance state = 2
                        break;
                    }
                }
            }

            // -1 for layouts 2 and 3 and when no tag 13 arrives.
            return returnIndex;
        }

        /// <summary>
        /// Loads a 6-column ticker row keyed on column 0 (the symbol, tag 14) and returns its
        /// index.
        /// </summary>
        public int TickerDetails(string[] DataToProcess, DataTable data)
        {
            // This local instance hides the class field of the same name; only formatting calls
            // use it.
            windowsGenericDLL.WindowsGenericDLL wGeneric = new windowsGenericDLL.WindowsGenericDLL();

            // Reused for each element.
            string[] temp = new string[2];
            // Six slots: symbol, status, then tags 15 to 18 in columns 2 to 5, the same columns
            // Market_Record layout 1 uses for those tags.
            object[] recordData = new object[6];
            // Overwritten once the row is loaded.
            int returnIndex = -1;
            // Every element is handled, in arrival order.
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                // The key is reassigned on every pass. It only needs to be set once before the
                // LoadDataRow below.
                DataColumn[] keys = new DataColumn[1];
                // data must have a column 0.
                keys[0] = data.Columns[0];
                data.PrimaryKey = keys;
                // temp[1] is read only inside the matched cases.
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "14":
                        // The symbol is the key.
                        recordData[0] = temp[1];
                        break;
                    case "15":
                        // The same zero-to-blank rule as Market_Record layout 1.
                        if (temp[1] == "0" || temp[1] == "0.00")
                        {
                            recordData[2] = "";
                        }
                        else
                        {
                            // CommaFormatted for tag 15, as in Market_Record.
                            recordData[2] = wGeneric.CommaFormatted(temp[1]);
                        }
                        break;
                    case "16":
                        if (temp[1] == "0" || temp[1] == "0.00")
                        {
                            recordData[3] = "";
                        }
                        else
                        {
                            // The dot-and-comma formatter for tag 16.
                            recordData[3] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        }
                        break;
                    case "17":
                        if (temp[1] == "0" || temp[1] == "0.00")
                        {
                            recordData[4] = "";
                        }
                        else
                        {
                            recordData[4] = wGeneric.CommaFormatted(temp[1]);
                        }
                        break;
                    case "18":
                        if (temp[1] == "0" || temp[1] == "0.00")
                        {
                            recordData[5] = "";
                        }
                        else
                        {
                            recordData[5] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        }
                        break;
                }
                // The status column is always blank in ticker rows.
                recordData[1] = "";


            }
            // Not wrapped, so a load failure reaches the caller; when the key exists, the row is
            // updated in place.
            DataRow newRow = data.LoadDataRow(recordData, LoadOption.OverwriteChanges);

            // The index lets the caller refresh the exact ticker row.
            returnIndex = data.Rows.IndexOf(newRow);
            return returnIndex;
        }

        /// <summary>
        /// Fills a new 10-level order-depth grid from tags 47–86 and stores it under the share id
        /// in MarketDepthHash. Returns the share id, or "" when tag 14 is absent.
        /// </summary>
        public string MarketDepthOrders(string[] DataToProcess, Hashtable MarketDepthHash)
        {
            // Reused for each element.
            string[] temp = new string[2];
            // Passing true to the constructor is relied on to give tables that already hold their
            // rows. The indexed assignments below need rows 0–9 to exist.
            MarketDepth marketDepth = new MarketDepth(true);

            // Values are written straight into the new object's table, and that grid belongs to
            // marketDepth until it is stored below.
            DataTable data = marketDepth.MarketDepthOrder;
            // Stays "" when tag 14 is missing, and "" is then used as the hash key.
            string ShareID = "";
            // Every element is handled, in arrival order.
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                // The try below is the only guard against an element without '='.
                temp = DataToProcess[i].Split('=');
                try
                {
                    // An empty value becomes "0". An element without '=' throws here and is
                    // skipped by the continue, so one bad field does not drop the message.
                    if (temp[1] == "")
                    {
                        // Example: "48=" becomes the value "0" in row 0, column 1.
                        temp[1] = "0";
                    }
                }
                catch
                {
                    // Skips only the bad element, not the rest of the message.
                    continue;
                }
                // temp[1] is known to exist here.
                switch (temp[0])
                {
                    case "14":
                        // If 14 appears twice, the later id wins.
                        ShareID = temp[1];
                        break;
                    // Tags 47–66 fill columns 0 and 1 in pairs, one row per pair: 47/48 go to row
                    // 0, 49/50 to row 1, up to 65/66 in row 9. Tags 67–86 fill columns 2 and 3 the
                    // same way.
                    case "47":
                        // Example: "47=12.5" puts the text "12.5" in row 0, column 0; values are
                        // kept as text.
                        data.Rows[0][0] = temp[1];
                        break;
                    case "48":
                        data.Rows[0][1] = temp[1];
                        break;
                    case "49":
                        data.Rows[1][0] = temp[1];
                        break;
                    case "50":
                        data.Rows[1][1] = temp[1];
                        break;
                    case "51":
                        data.Rows[2][0] = temp[1];
                        break;
                    case "52":
                        data.Rows[2][1] = temp[1];
                        break;
                    case "53":
                        data.Rows[3][0] = temp[1];
                        break;
                    case "54":
                        data.Rows[3][1] = temp[1];
                        break;
                    case "55":
                        data.Rows[4][0] = temp[1];
                        break;
                    case "56":
                        data.Rows[4][1] = temp[1];
                        break;
                    case "57":
                        data.Rows[5][0] = temp[1];
                        break;
                    case "58":
                        data.Rows[5][1] = temp[1];
                        break;
                    case "59":
                        data.Rows[6][0] = temp[1];
                        break;
                    case "60":
                        data.Rows[6][1] = temp[1];
                        break;
                    case "61":
                        data.Rows[7][0] = temp[1];
                        break;
                    case "62":
                        data.Rows[7][1] = temp[1];
                        break;
                    case "63":
                        data.Rows[8][0] = temp[1];
                        break;
                    case "64":
                        data.Rows[8][1] = temp[1];
                        break;
                    case "65":
                        data.Rows[9][0] = temp[1];
                        break;
                    case "66":
                        data.Rows[9][1] = temp[1];
                        break;
                    case "67":
                        // Tag 67 starts the second column pair at row 0 again.
                        data.Rows[0][2] = temp[1];
                        break;
                    case "68":
                        data.Rows[0][3] = temp[1];
                        break;
                    case "69":
                        data.Rows[1][2] = temp[1];
                        break;
                    case "70":
                        data.Rows[1][3] = temp[1];
                        break;
                    case "71":
                        data.Rows[2][2] = temp[1];
                        break;
                    case "72":
                        data.Rows[2][3] = temp[1];
                        break;
                    case "73":
                        data.Rows[3][2] = temp[1];
                        break;
                    case "74":
                        data.Rows[3][3] = temp[1];
                        break;
                    case "75":
                        data.Rows[4][2] = temp[1];
                        break;
                    case "76":
                        data.Rows[4][3] = temp[1];
                        break;
                    case "77":
                        data.Rows[5][2] = temp[1];
                        break;
                    case "78":
                        data.Rows[5][3] = temp[1];
                        break;
                    case "79":
                        data.Rows[6][2] = temp[1];
                        break;
                    case "80":
                        data.Rows[6][3] = temp[1];
                        break;
                    case "81":
                        data.Rows[7][2] = temp[1];
                        break;
                    case "82":
                        data.Rows[7][3] = temp[1];
                        break;
                    case "83":
                        data.Rows[8][2] = temp[1];
                        break;
                    case "84":
                        data.Rows[8][3] = temp[1];
                        break;
                    case "85":
                        data.Rows[9][2] = temp[1];
                        break;
                    case "86":
                        // Tag 86 is the last order-depth cell, row 9, column 3.
                        data.Rows[9][3] = temp[1];
                        break;
                        
                }
            }
            // The hash is updated whether or not ShareID is "".
            try
            {
                // A Hashtable indexer returns null for a missing key. The cast then gives null,
                // and setting the property throws. The catch relies on that throw to add a first
                // entry for a new share.
                MarketDepth oldMarketDepth = (MarketDepth)MarketDepthHash[ShareID];
                // Only the order grid of an existing entry is replaced; its price grid is kept.
                oldMarketDepth.MarketDepthOrder = data;
                // Writes the entry back under the same key.
                MarketDepthHash[ShareID] = oldMarketDepth;
            }
            catch
            {
                // Add throws if the key already exists. Only a missing key reaches this line.
                MarketDepthHash.Add(ShareID, marketDepth);
            }
            // Returned even when the message held no tag 14.
            return ShareID;
        }

        /// <summary>
        /// Same scheme as MarketDepthOrders for the 5-level price grid with 6 columns.
        /// </summary>
        public string MarketDepthPrice(string[] DataToProcess, Hashtable MarketDepthHash)
        {
            // Reused for each element.
            string[] temp = new string[2];
            // Same constructor argument as MarketDepthOrders, relied on to give a price grid with
            // rows 0 to 4.
            MarketDepth marketDepth = new MarketDepth(true);
            // Only the price grid of the new object is filled.
            DataTable data = marketDepth.MarketDepthPrice;
            // Stays "" when tag 14 is missing.
            string ShareID = "";
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');
                try
                {
                    // An empty value becomes "0", as in the order grid.
                    if (temp[1] == "")
                    {
                        temp[1] = "0";
                    }
                }
                catch
                {
                    // An element without '=' is skipped.
                    continue;
                }
                switch (temp[0])
                {
                    case "14":
                        ShareID = temp[1];
                        break;
                    // Tags 87–101 fill columns 0–2 in triples per row: 87/88/89 go to row 0,
                    // 90/91/92 to row 1, up to row 4. Tags 102–116 fill columns 3–5 the same way.
                    case "87":
                        // Example: "88=3.2" puts "3.2" in row 0, column 1.
                        data.Rows[0][0] = temp[1];
                        break;
                    case "88":
                        data.Rows[0][1] = temp[1];
                        break;
                    case "89":
                        data.Rows[0][2] = temp[1];
                        break;
                    case "90":
                        data.Rows[1][0] = temp[1];
                        break;
                    case "91":
                        data.Rows[1][1] = temp[1];
                        break;
                    case "92":
                        data.Rows[1][2] = temp[1];
                        break;
                    case "93":
                        data.Rows[2][0] = temp[1];
                        break;
                    case "94":
                        data.Rows[2][1] = temp[1];
                        break;
                    case "95":
                        data.Rows[2][2] = temp[1];
                        break;
                    case "96":
                        data.Rows[3][0] = temp[1];
                        break;
                    case "97":
                        data.Rows[3][1] = temp[1];
                        break;
                    case "98":
                        data.Rows[3][2] = temp[1];
                        break;
                    case "99":
                        data.Rows[4][0] = temp[1];
                        break;
                    case "100":
                        data.Rows[4][1] = temp[1];
                        break;
                    case "101":
                        data.Rows[4][2] = temp[1];
                        break;
                    case "102":
                        // Tag 102 starts the second set of three columns at row 0.
                        data.Rows[0][3] = temp[1];
                        break;
                    case "103":
                        data.Rows[0][4] = temp[1];
                        break;
                    case "104":
                        data.Rows[0][5] = temp[1];
                        break;
                    case "105":
                        data.Rows[1][3] = temp[1];
                        break;
                    case "106":
                        data.Rows[1][4] = temp[1];
                        break;
                    case "107":
                        data.Rows[1][5] = temp[1];
                        break;
                    case "108":
                        data.Rows[2][3] = temp[1];
                        break;
                    case "109":
                        data.Rows[2][4] = temp[1];
                        break;
                    case "110":
                        data.Rows[2][5] = temp[1];
                        break;
                    case "111":
                        data.Rows[3][3] = temp[1];
                        break;
                    case "112":
                        data.Rows[3][4] = temp[1];
                        break;
                    case "113":
                        data.Rows[3][5] = temp[1];
                        break;
                    case "114":
                        data.Rows[4][3] = temp[1];
                        break;
                    case "115":
                        data.Rows[4][4] = temp[1];
                        break;
                    case "116":
                        data.Rows[4][5] = temp[1];
                        break;
                }
            }

            // The same lookup-or-add logic as MarketDepthOrders.
            try
            {
                // The cast gives null when the share has no entry yet.
                MarketDepth oldMarketDepth = (MarketDepth)MarketDepthHash[ShareID];
                // Only the price grid of an existing entry is replaced; its order grid is kept.
                oldMarketDepth.MarketDepthPrice = data;
                // Writes the entry back under the same key.
                MarketDepthHash[ShareID] = oldMarketDepth;
            }
            catch
            {
                // The new object carries the order grid its constructor made, alongside the price
                // grid filled above.
                MarketDepthHash.Add(ShareID, marketDepth);
            }
            // Returned even when tag 14 was absent.
            return ShareID;
        }

        /// <summary>
        /// Returns [scope, state, date, symbol]. Scope is "market" when tag 45 is 2, otherwise
        /// "Symbol". Slots whose tags are absent stay null.
        /// </summary>
        public string[] StateChanged(string[] DataToProcess , string DateFormat) 
        {
            // Reused for each element.
            string[] temp = new string[2];
            // Four slots, filled in whatever order the tags arrive.
            string[] returnData = new string[4];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                // temp[1] is read only in the matched cases.
                temp = DataToProcess[i].Split('='); 

                switch (temp[0])
                {
                    case "45":
                        // Any value other than 2, including an empty one, counts as a symbol-level
                        // change.
                        if (temp[1] == "2")
                        {
                            returnData[0] = "market";
                        }
                        else
                        {
                            returnData[0] = "Symbol";
                        }
                        break;
                    case "14":
                        // Symbol at index 3, the last slot.
                        returnData[3] = temp[1];
                        break;
                    case "46":
                        // The state text is returned as it came.
                        returnData[1] = temp[1];
                        break;
                    case "135":
                        // The date is reordered by ConvertToDateTimeFormat; an unknown format name
                        // yields "".
                        returnData[2] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;

                }
            }

            // The caller gets nulls for any tags that did not arrive.
            return returnData;
        }

        /// <summary>
        /// Loads one balance row keyed on the currency in column 4 and returns that currency, even
        /// when the row could not be loaded.
        /// </summary>
        public string Financial_Balance(string[] DataToProcess, DataTable data)
        {
            // Reused for each element.
            string[] temp = new string[2];
            // Returned even if the load fails.
            string CurrencySymbol = "";
            DataColumn[] keys = new DataColumn[1];
            // The currency column, slot 4, is the key.
            keys[0] = data.Columns[4];
            // Assigning PrimaryKey throws if column 4 already holds duplicates or nulls, and that
            // throw is not caught.
            data.PrimaryKey = keys;
            // Slot layout: 0 is tag 127, 1 the calculated value, 2 tag 128, 3 tag 129, 4 the
            // currency from 126.
            object[] recordData = new object[5];

            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "126":
                        // The key value for the row.
                        recordData[4] = temp[1];
                        CurrencySymbol = temp[1];
                        break;
                    case "127":
                        // Tag 127 is the first operand of the sum.
                        recordData[0] = temp[1];
                        break;
                    case "128":
                        // Tag 128 is the value that is subtracted.
                        recordData[2] = temp[1];
                        break;
                    case "129":
                        // Tag 129 is added.
                        recordData[3] = temp[1];
                        break;

                }
            }
            try
            {
                // Column 1 = col 0 + col 3 − col 2, calculated before any formatting. Example:
                // 1000 + 200 − 150 = 1050. A missing or unparseable tag throws here, and the catch
                // then drops the whole row.
                recordData[1] = double.Parse(recordData[0].ToString()) + double.Parse(recordData[3].ToString()) - double.Parse(recordData[2].ToString());
                // The sum is formatted first, while the raw inputs are still unformatted. The
                // inputs are formatted only after they have been used in the sum.
                recordData[1] = wGeneric.NumberFormattedDotAndComma(recordData[1].ToString());
                recordData[0] = wGeneric.NumberFormattedDotAndComma(recordData[0].ToString());
                recordData[2] = wGeneric.NumberFormattedDotAndComma(recordData[2].ToString());
                recordData[3] = wGeneric.NumberFormattedDotAndComma(recordData[3].ToString());

                // An existing row for the same currency is overwritten.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }

            // The currency text from 126, or "" when absent.
            return CurrencySymbol;
        }

        /// <summary>
        /// Loads one share-balance row keyed on the share id in column 0 and returns the id.
        /// </summary>
        public string Share_Balance(string[] DataToProcess, DataTable data)
        {
            // Reused for each element.
            string[] temp = new string[2];
            DataColumn[] keys = new DataColumn[1];
            // The share id column is the key.
            keys[0] = data.Columns[0];
            // Throws if column 0 already holds duplicates or nulls.
            data.PrimaryKey = keys;
            // Six slots; slot 5 is never filled here.
            object[] recordData = new object[6];
            // Returned even if the load fails.
            string ShareID = "";
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "14":
                        // The key value.
                        recordData[0] = temp[1];
                        ShareID = temp[1];
                        break;
                    case "130":
                        // An empty quantity counts as 0. A missing tag leaves null, and the
                        // ToString below throws, so the row is dropped.
                        if (temp[1] == "")
                        {
                            // Only an empty value becomes "0"; a missing tag stays null.
                            recordData[1] = "0";
                        }
                        else
                        {
                            recordData[1] = temp[1];
                        }
                        break;
                    case "131":
                        if (temp[1] == "")
                        {
                            // Tag 131 is the value subtracted in the calculation.
                            recordData[3] = "0";
                        }
                        else
                        {
                            recordData[3] = temp[1];
                        }
                        break;
                    case "132":
                        if (temp[1] == "")
                        {
                            // Tag 132 is added.
                            recordData[4] = "0";
                        }
                        else
                        {
                            recordData[4] = temp[1];
                        }
                        break;
                }//   end of switch

            }//end of for loop

            try
            {
                // Column 2 = col 1 + col 4 − col 3, in whole numbers (long). Example: 500 + 100 −
                // 50 = 550. A decimal quantity such as "10.5" fails to parse and the row is
                // dropped.
                recordData[2] = long.Parse(recordData[1].ToString()) + long.Parse(recordData[4].ToString()) - long.Parse(recordData[3].ToString());
                // Each value is formatted only after all three have been parsed for the sum.
                recordData[2] = wGeneric.CommaFormatted(recordData[2].ToString());
                recordData[1] = wGeneric.CommaFormatted(recordData[1].ToString());
                recordData[3] = wGeneric.CommaFormatted(recordData[3].ToString());
                recordData[4] = wGeneric.CommaFormatted(recordData[4].ToString());

                // An existing row for the share is overwritten.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }

            // The share id, or "" when tag 14 is absent.
            return ShareID;
        }

        /// <summary>
        /// Loads one account-sheet line keyed on column 0. That column holds a running serial or a
        /// marker (ST, OT, T), so the server's own line id is not kept.
        /// </summary>
        public void AcceptAccountSheet(string[] DataToProcess, DataTable data , string DateFormat)
        {
            // Reused for each element.
            string[] temp = new string[2];
            DataColumn[] keys = new DataColumn[1];
            // Column 0 holds the serial or marker, not a server id.
            keys[0] = data.Columns[0];
            // Throws if column 0 already holds duplicates or nulls.
            data.PrimaryKey = keys;
            // Layout: 0 serial or marker, 1 date (135), 2 tag 171, 3 tag 173, 4 the 172 text, 5 to
            // 7 the formatted amounts from 174 to 176, 8 tag 177.
            object[] recordData = new object[9];

            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "170":
                        // An empty 170 gives an empty key, and the serial does not advance.
                        if (temp[1] == "")
                        {
                            recordData[0] = "";
                        }
                        else
                        {
                            // Example: three lines with a non-empty 170 get 1, 2 and 3; a total
                            // line then resets serial to 1.
                            recordData[0] = serial.ToString();
                            serial++;
                        }
                        break;
                    case "135":
                        // Reordered from the server's day-first form into DateFormat.
                        recordData[1] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                    case "171":
                        // Tag 171 is stored raw in column 2.
                        recordData[2] = temp[1];
                        break;
                    case "172":
                        // Marker lines overwrite column 0 with ST, OT or T whatever the tag order,
                        // because each marker is matched on text. If tag 170 comes after 172 in a
                        // message, the serial replaces the marker.
                        if (temp[1].Contains("Shamel"))
                        {
                            recordData[0] = "ST";
                        }
                        else if (temp[1].Contains("OMS"))
                        {
                            recordData[0] = "OT";
                        }
                        else if (temp[1].Contains("Total") || temp[1].Equals("المجموع"))
                        {
                            recordData[0] = "T";
                            // The serial is reset even though this line's serial may already have
                            // been used, so the next line gets 1.
                            serial = 1;
                        }
                        // The full 172 text is kept in column 4, whatever marker it produced.
                        recordData[4] = temp[1];
                        break;
                    case "173":
                        // Tag 173 goes to column 3, before the 172 text in column 4.
                        recordData[3] = temp[1];
                        break;
                    case "174":
                        // Columns 5 to 7 go through the dot-and-comma formatter.
                        recordData[5] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "175":
                        recordData[6] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "176":
                        recordData[7] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "177":
                        // Tag 177 is stored raw in the last column.
                        recordData[8] = temp[1];
                        break;
                }
            }


            try
            {
                // Because column 0 is the key, two lines with the same serial or the same marker
                // merge into one row; a second "T" line overwrites the first.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Tags 77776–77787 map to slots in sequence, except that 77776 is read and ignored.
        /// </summary>
        public void AcceptInsiderInfo(string[] DataToProcess, DataTable data, string DateFormat)
        {
            // Reused for each element.
            string[] temp = new string[2];
            // Eleven slots for tags 77777 to 77787.
            object[] recordData = new object[11];

            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    // Read and dropped.
                    case "77776":
                        break;
                    case "77777":
                        recordData[0] = temp[1];
                        break;
                    case "77778":
                        // Both date tags pass through ConvertToDateTimeFormat.
                        recordData[1] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                    case "77779":
                        recordData[2] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                    case "77780":
                        recordData[3] = temp[1];
                        break;
                    case "77781":
                        recordData[4] = temp[1];
                        break;
                    case "77782":
                        recordData[5] = temp[1];
                        break;
                    case "77783":
                        recordData[6] = temp[1];
                        break;
                    case "77784":
                        // Only this tag is number-formatted; the rest are kept raw.
                        recordData[7] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "77785":
                        recordData[8] = temp[1];
                        break;
                    case "77786":
                        recordData[9] = temp[1];
                        break;
                    case "77787":
                        recordData[10] = temp[1];
                        break;
                }
            }
            try
            {
                // No key is set here, so a merge depends on the caller's table setup.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Loads one portfolio line keyed on column 0. Lines with an empty symbol are labeled P, CA
        /// and T in turn, using the instance-wide portfolioSummaryLine, so the three summary lines
        /// must arrive in that order.
        /// </summary>
        public void AcceptPortfolio(string[] DataToProcess, DataTable data, DataTable SymbolInfoTable , string language)
        {
            // Reused for each element.
            string[] temp = new string[2];
            DataColumn[] keys = new DataColumn[1];
            // The line id in column 0 is the key.
            keys[0] = data.Columns[0];
            // Throws if column 0 already holds duplicates or nulls.
            data.PrimaryKey = keys;
            // Layout: 0 line id, 1 symbol, 2 display name, 3 to 12 the amounts from tags 178 to
            // 187.
            object[] recordData = new object[13];

            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "170":
                        // For symbol lines this is the key. For summary lines, 14 overwrites it
                        // with P, CA or T only if 14 comes after 170.
                        recordData[0] = temp[1];
                        break;
                    case "14":
                        // Kept even when empty, so summary rows have "" as their symbol.
                        recordData[1] = temp[1];
                        if (temp[1] != "")
                        {
                            // The display name comes from SymbolInfoTable and is "" when the
                            // symbol is not found there.
                            recordData[2] = getSymbolName(temp[1].Trim(), SymbolInfoTable, language);
                        }
                        else
                        {
                            // The cycle has no end marker of its own. A reply that skips a summary
                            // line shifts the labels of every later line until the next T resets
                            // it.
                            if (portfolioSummaryLine == 0)
                            {
                                // The first empty-symbol line is the portfolio summary.
                                recordData[0] = "P";
                                recordData[2] = "Portfolio";
                                // Advances so the next empty-symbol line becomes CA.
                                portfolioSummaryLine++;
                            }
                            else if (portfolioSummaryLine == 1)
                            {
                                recordData[0] = "CA";
                                recordData[2] = "Cash Available";
                                portfolioSummaryLine++;
                            }
                            else if (portfolioSummaryLine == 2)
                            {
                                recordData[0] = "T";
                                recordData[2] = "Total";
                                // Back to 0 so the next reply starts again at P.
                                portfolioSummaryLine = 0;
                            }
                        }
                        break;
                    case "178":
                        // 178 uses CommaFormatted; 179 to 187 use NumberFormattedDotAndComma.
                        recordData[3] = wGeneric.CommaFormatted(temp[1]);
                        break;
                    case "179":
                        recordData[4] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "180":
                        recordData[5] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "181":
                        recordData[6] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "182":
                        recordData[7] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "183":
                        recordData[8] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "184":
                        recordData[9] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "185":
                        recordData[10] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "186":
                        recordData[11] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "187":
                        recordData[12] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                }
            }
            try
            {
                // Column 0 is the key, so each of the P, CA and T rows is a single row that every
                // new reply overwrites.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Returns the Arabic name when language is "arabic" (case-insensitive), the English name
        /// otherwise, and "" when the symbol is unknown. Only the first match is used.
        /// </summary>
        public string getSymbolName(string symbol, DataTable SymbolInfo, string language)
        {
            // Stays "" when no row matches.
            string SymbolName = "";
            // The comparison follows the table's CaseSensitive setting, which is false by default.
            DataRow[] foundSymbols = SymbolInfo.Select("Symbol='" + symbol + "'");
            if (foundSymbols.Length != 0)
            {
                // ToLower uses the current culture; a null language throws.
                if (language.ToLower() == "arabic")
                {
                    // Reads the SymbolArabicName column, which must exist in SymbolInfo.
                    SymbolName = foundSymbols[0]["SymbolArabicName"].ToString();
                }
                else
                {
                    // Any language other than arabic, including an empty one, selects the English
                    // column.
                    SymbolName = foundSymbols[0]["SymbolEnglishName"].ToString();
                }
            }
            // The name from the first matching row, or "".
            return SymbolName;
        }

        /// <summary>
        /// Loads one bill keyed on column 0. Prices are rounded to 3 decimals, and slot 20 gets the
        /// amount from tag 197 in English words.
        /// </summary>
        public void AcceptBills(string[] DataToProcess, DataTable data, DataTable CurrencyInfoTable, string DateFormat)
        {
            // The rounding precision applies only to price tag 121.
            int decimals = 3;
            // Reused for each element.
            string[] temp = new string[2];
            DataColumn[] keys = new DataColumn[1];
            // The bill number in column 0 is the key.
            keys[0] = data.Columns[0];
            // Throws if column 0 already holds duplicates or nulls.
            data.PrimaryKey = keys;
            // 28 slots; slot 21 is never set here.
            object[] recordData = new object[28];

            // lan collects the 197 value, which is turned into words after the loop.
            string lan = "";
            // Used only for the currency-name lookup in getNumberInText.
            string currency = "";
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "172":
                        // Column 0 is the key and comes from 172.
                        recordData[0] = temp[1];
                        break;
                    case "206":
                        // Tag 206 is stored raw in column 1.
                        recordData[1] = temp[1];
                        break;
                    case "173":
                        // Side 1 becomes "Buy" and 2 becomes "Sell". Any other value leaves the
                        // cell null.
                        if (temp[1] == "1")
                            recordData[2] = "Buy";
                        else if(temp[1] == "2")
                            recordData[2] = "Sell";
                        // Other side codes leave column 2 null.
                        break;
                    case "135":
                        // Reordered into DateFormat.
                        recordData[3] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                    case "126":
                        recordData[4] = temp[1];
                        // Kept so the amount can be spelled with this currency's names.
                        currency = temp[1];
                        break;
                    case "188":
                        recordData[5] = temp[1];
                        break;
                    case "189":
                        recordData[6] = temp[1];
                        break;
                    case "190":
                        recordData[7] = temp[1];
                        break;
                    case "204":
                        recordData[8] = temp[1];
                        break;
                    case "14":
                        // The symbol (14) is stored raw here, not looked up.
                        recordData[9] = temp[1];
                        break;
                    case "205":
                        recordData[10] = temp[1];
                        break;
                    case "120":
                        // The quantity stays text.
                        recordData[11] = temp[1];
                        break;
                    case "121":
                        try
                        {
                            // Math.Round uses banker's rounding for exact midpoints. A price that
                            // does not parse is stored as it came.
                            recordData[12] = Math.Round(double.Parse(temp[1]), decimals);
                        }
                        catch { recordData[12] = temp[1]; }
                        // Example: "12.34567" is stored as the number 12.346.
                        break;
                    case "191":
                        recordData[13] = temp[1];
                        break;
                    case "192":
                        recordData[14] = temp[1];
                        break;
                    case "193":
                        recordData[15] = temp[1];
                        break;
                    case "194":
                        recordData[16] = temp[1];
                        break;
                    case "195":
                        recordData[17] = temp[1];
                        break;
                    case "196":
                        recordData[18] = temp[1];
                        break;
                    case "197":
                        recordData[19] = temp[1];
                        // The amount text in column 19 is also what gets spelled out in column 20.
                        lan = temp[1];
                        break;
                    case "288":
                        // Tags 288 to 294 fill slots 22 to 27; 294 lands in 24, between 289 and
                        // 290.
                        recordData[22] = temp[1];
                        break;
                    case "289":
                        recordData[23] = temp[1];
                        break;
                    case "294":
                        recordData[24] = temp[1];
                        break;
                    case "290":
                        recordData[25] = temp[1];
                        break;
                    case "291":
                        recordData[26] = temp[1];
                        break;
                    case "292":
                        recordData[27] = temp[1];
                        break;
                }

            }

            // Runs after the loop so both currency (126) and amount (197) are known whatever their
            // order. If either is missing, "" is passed.
            recordData[20] = getNumberInText(lan, currency, CurrencyInfoTable);

            try
            {
                // An existing bill with the same number is overwritten.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Tickets are appended with Rows.Add rather than loaded, so every reply adds a row even
        /// when it repeats an earlier one. A key clash makes Add throw, and the catch drops the
        /// ticket.
        /// </summary>
        public void AcceptBillsTickets(string[] DataToProcess, DataTable data)
        {
            // Reused for each element.
            string[] temp = new string[2];

            // Six slots; only 0 to 3 are filled, from 172, 121, 120 and 191.
            object[] recordData = new object[6];

            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "172":
                        // Column 0 takes the same tag 172 that AcceptBills uses as its key.
                        recordData[0] = temp[1];
                        break;
                    case "121":
                        // Price and quantity are kept as raw text here, unlike AcceptBills, which
                        // rounds the price.
                        recordData[1] = temp[1];
                        break;
                    case "120":
                        recordData[2] = temp[1];
                        break;
                    case "191":
                        recordData[3] = temp[1];
                        break;
                }

            }

            try
            {
                // No primary key is set here, so a key clash can arise only from a key the caller
                // gave the table.
                data.Rows.Add(recordData);
            }
            catch { }
        }

        /// <summary>
        /// Turns an amount into English words using the currency's English unit and subunit names.
        /// When the currency is not in the table, both names are passed as "".
        /// </summary>
        public string getNumberInText(string number, string CurrencySymbol, DataTable CurrenciesInfoTable)
        {
            // Both stay "" when the currency is unknown.
            string currencyName = "";
            string divisionName = "";

            // Filters on the CurrencySymbol column, which CurrenciesInfo fills from tag 126.
            DataRow[] foundCurrencies = CurrenciesInfoTable.Select("CurrencySymbol='" + CurrencySymbol + "'");

            if (foundCurrencies.Length != 0)
            {
                // Uses the EnglishName column of the first match.
                currencyName = foundCurrencies[0]["EnglishName"].ToString();
                // The subunit name comes from DivisionEnglishName.
                divisionName = foundCurrencies[0]["DivisionEnglishName"].ToString();
            }
            // A new converter is created on every call.
            NumberInText.NumberInText num = new NumberInText.NumberInText();

            // The amount text is passed as it came from tag 197.
            return num.GetStringNumberInEnglish(number, currencyName, divisionName);
        }

        /// <summary>
        /// Three columns from tags 210 to 212.
        /// </summary>
        public void PriceTypes(string[] dataToProcess, DataTable PriceTypesTable)
        {
            int i = 0;
            string[] temp = new string[2];
            // Slot positions follow the PriceTypesTable columns.
            object[] infoData = new object[3];
            for (; i < dataToProcess.Length; ++i)
            {

                temp = dataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "210":
                        infoData[0] = temp[1];
                        break;
                    case "211":
                        infoData[1] = temp[1];
                        break;
                    case "212":
                        infoData[2] = temp[1];
                        break;

                }
            }
            try
            {
                // Merge or append depends on the caller's key setup.
                PriceTypesTable.LoadDataRow(infoData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Three columns from tags 213 to 215.
        /// </summary>
        public void PriceSides(string[] dataToProcess, DataTable PriceSidesTable)
        {
            int i = 0;
            string[] temp = new string[2];
            object[] infoData = new object[3];
            for (; i < dataToProcess.Length; ++i)
            {

                temp = dataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "213":
                        infoData[0] = temp[1];
                        break;
                    case "214":
                        infoData[1] = temp[1];
                        break;
                    case "215":
                        infoData[2] = temp[1];
                        break;

                }
            }
            try
            {
                // Loaded without a key being set here.
                PriceSidesTable.LoadDataRow(infoData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Three columns from tags 216 to 218.
        /// </summary>
        public void OrderStatusTypes(string[] dataToProcess, DataTable OrederStatusTypesTable)
        {
            int i = 0;
            string[] temp = new string[2];
            object[] infoData = new object[3];
            for (; i < dataToProcess.Length; ++i)
            {

                temp = dataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "216":
                        infoData[0] = temp[1];
                        break;
                    case "217":
                        infoData[1] = temp[1];
                        break;
                    case "218":
                        infoData[2] = temp[1];
                        break;
                }
            }
            try
            {
                // getOrderStatusType later reads this table by StatusID.
                OrederStatusTypesTable.LoadDataRow(infoData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Three columns from tags 219 to 221.
        /// </summary>
        public void OrderTypes(string[] dataToProcess, DataTable OrderTypesTable)
        {
            int i = 0;
            string[] temp = new string[2];
            object[] infoData = new object[3];
            for (; i < dataToProcess.Length; ++i)
            {
                temp = dataToProcess[i].Split('=');
                switch (temp[0])
                {
                    case "219":
                        infoData[0] = temp[1];
                        break;
                    case "220":
                        infoData[1] = temp[1];
                        break;
                    case "221":
                        infoData[2] = temp[1];
                        break;
                }
            }
            try
            {
                // getOrderType later reads this table by OrderTypeID.
                OrderTypesTable.LoadDataRow(infoData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Loads one order row keyed on the order id and returns that id. The share id in tag 14 is
        /// stored as its symbol.
        /// </summary>
        public string Order_Status(string[] DataToProcess, DataTable data, DataTable SymbolInfoTable , string DateFormat)
        {
            // Reused for each element.
            string[] temp = new string[2];
            DataColumn[] keys = new DataColumn[1];
            // The order id column is the key.
            keys[0] = data.Columns[0];
            // Throws if column 0 already holds duplicates or nulls.
            data.PrimaryKey = keys;
            // Layout: 0 order id, 1 symbol, then 142, 118, 122, 119, 121, date, GTD, 120, 143,
            // 144, 235.
            object[] recordData = new object[13];
            string orderID = "";

            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "222":
                        // The key value.
                        recordData[0] = temp[1];
                        // Returned even if the load fails.
                        orderID = temp[1];
                        break;
                    case "14":
                        recordData[1] = getSymbolByShareID(temp[1], SymbolInfoTable); // Share id converted to symbol using the symbol table
                        break;
                    case "142":
                        // 142, 118, 122, 119 and 121 are stored raw, without the name lookups that
                        // getOrderType and related helpers provide.
                        recordData[2] = temp[1];
                        break;
                    case "118":
                        recordData[3] = temp[1];
                        break;
                    case "122":
                        recordData[4] = temp[1];
                        break;
                    case "119":
                        recordData[5] = temp[1];
                        break;
                    case "121":
                        // The price stays text here, with no rounding.
                        recordData[6] = temp[1];
                        break;
                    case "135":
                        try
                        {
                            // The date is reordered to DateFormat, then parsed with the current
                            // culture. If the two disagree, parsing fails and the cell stays null.
                            recordData[7] = DateTime.Parse(ConvertToDateTimeFormat(temp[1], DateFormat));
                        }
                        catch { }
                        break;
                    case "123":
                        // The GTD date is kept as text, not parsed like tag 135.
                        recordData[8] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        // The GTD date is kept as the reordered string.
                        break;
                    case "120":
                        // Quantity stays text.
                        recordData[9] = temp[1];
                        break;
                    case "143":
                        // Tags 143 and 144 are stored raw in columns 10 and 11.
                        recordData[10] = temp[1];
                        break;  
                    case "144":
                        recordData[11] = temp[1];
                        break;

                    case "235":
                        // The value from 235 replaces the placeholder.
                        recordData[12] = temp[1];
                        break;
                }
                // The check runs after every field, so a 235 value that arrives later still
                // replaces the "------" placeholder.
                if (recordData[12] == null)
                {
                    // Also set when no element arrives after a missing 235, so the column is never
                    // null at load time.
                    recordData[12] = "------";
                }
            }
            try
            {
                // An existing row for the order is overwritten.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
            // The order id, or "" when 222 is absent.
            return orderID;
        }

        /// <summary>
        /// Broker form of Order_Status with 20 columns.
        /// </summary>
        public string Broker_Order_Status(string[] DataToProcess, DataTable data, DataTable SymbolInfoTable, string DateFormat)
        {
            // Reused for each element.
            string[] temp = new string[2];
            DataColumn[] keys = new DataColumn[1];
            keys[0] = data.Columns[0];
            // Throws if column 0 already holds duplicates or nulls.
            data.PrimaryKey = keys;
            // Layout: 0 order, 1 customer, 2 symbol, then 142, 118, 122, 119, 121, date, GTD, 120,
            // 143, 144, 235, 249, 261, 267, 246, 311, 288.
            object[] recordData = new object[20];
            string orderID = "";

            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "222":
                        // The key value, also returned.
                        recordData[0] = temp[1];
                        orderID = temp[1];
                        break;
                    case "245":
                        // The customer id sits in column 1, ahead of the symbol.
                        recordData[1] = temp[1];
                        break;
                    case "14":
                        // An unknown share id gives "".
                        recordData[2] = getSymbolByShareID(temp[1], SymbolInfoTable); // Share id converted to symbol using the symbol table
                        break;
                    case "142":
                        recordData[3] = temp[1];
                        break;
                    case "118":
                        recordData[4] = temp[1];
                        break;
                    case "122":
                        recordData[5] = temp[1];
                        break;
                    case "119":
                        recordData[6] = temp[1];
                        break;
                    case "121":
                        recordData[7] = temp[1];
                        break;
                    case "135":
                        try
                        {
                            // The cell stays null when parsing fails.
                            recordData[8] = DateTime.Parse(ConvertToDateTimeFormat(temp[1], DateFormat));
                        }
                        catch { }
                        break;
                    case "123":
                        // GTD stays text.
                        recordData[9] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                    case "120":
                        recordData[10] = temp[1];
                        break;
                    case "143":
                        recordData[11] = temp[1];
                        break;
                    case "144":
                        recordData[12] = temp[1];
                        break;

                    case "235":
                        recordData[13] = temp[1];
                        break;
                    case "249":
                        // 249 is the send-to-market flag text as it came.
                        recordData[14] = temp[1];
                        break;
                    case "261":
                        // 261 is the broker id.
                        recordData[15] = temp[1];
                        break;
                    case "267":
                        // 267 is the column that can receive the Horizon default below.
                        recordData[16] = temp[1];
                        break;
                    case "246":
                        recordData[17] = temp[1];
                        break;
                    case "311":
                        // 311 is read as text, and only its lowercase form "false" triggers the
                        // default.
                        recordData[18] = temp[1];
                        break;
                    case "288":
                        // 288 is stored raw in the last column.
                        recordData[19] = temp[1];
                        break;
                }
            }
            try
            {
                // When 311 is "false" and 267 is empty, 267 shows "Horizon". If either tag is
                // missing, ToString on null throws, the catch skips the default, and the cell
                // stays as it came.
                if (recordData[18].ToString().ToLower() == "false" && recordData[16].ToString() == "")
                {
                    // Only this one column gets a default; 311 itself is left as it came.
                    recordData[16] = "Horizon";
                }
            }
            catch { }
            // The placeholder goes on column 12 (tag 144) here, while Order_Status puts it on tag
            // 235.
            if (recordData[12] == null)
            {
                // Column 12 holds tag 144 in this layout.
                recordData[12] = "------";
            }
            try
            {
                // An existing row for the order is overwritten.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
            // The order id, or "" when 222 is absent.
            return orderID;
        }

        /// <summary>
        /// Same parsing as Broker_Order_Status, but it only updates an order that is already in the
        /// table and never adds one.
        /// </summary>
        public string Update_Broker_Order_Status(string[] DataToProcess, DataTable data, DataTable SymbolInfoTable, string DateFormat)
        {
            // Reused for each element.
            string[] temp = new string[2];
            DataColumn[] keys = new DataColumn[1];
            keys[0] = data.Columns[0];
            // Throws if column 0 already holds duplicates or nulls.
            data.PrimaryKey = keys;
            // The same 20-slot layout as Broker_Order_Status.
            object[] recordData = new object[20];
            string orderID = "";

            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "222":
                        // The key value used by Find below.
                        recordData[0] = temp[1];
                        orderID = temp[1];
                        break;
                    case "245":
                        recordData[1] = temp[1];
                        break;
                    case "14":
                        recordData[2] = getSymbolByShareID(temp[1], SymbolInfoTable); // Share id converted to symbol using the symbol table
                        break;
                    case "142":
                        recordData[3] = temp[1];
                        break;
                    case "118":
                        recordData[4] = temp[1];
                        break;
                    case "122":
                        recordData[5] = temp[1];
                        break;
                    case "119":
                        recordData[6] = temp[1];
                        break;
                    case "121":
                        recordData[7] = temp[1];
                        break;
                    case "135":
                        try
                        {
                            // A failed parse leaves the date cell null.
                            recordData[8] = DateTime.Parse(ConvertToDateTimeFormat(temp[1], DateFormat));
                        }
                        catch { }
                        break;
                    case "123":
                        recordData[9] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                    case "120":
                        recordData[10] = temp[1];
                        break;
                    case "143":
                        recordData[11] = temp[1];
                        break;
                    case "144":
                        recordData[12] = temp[1];
                        break;

                    case "235":
                        recordData[13] = temp[1];
                        break;
                    case "249":
                        recordData[14] = temp[1];
                        break;
                    case "261":
                        recordData[15] = temp[1];
                        break;
                    case "267":
                        recordData[16] = temp[1];
                        break;
                    case "246":
                        recordData[17] = temp[1];
                        break;
                    case "311":
                        recordData[18] = temp[1];
                        break;
                    case "288":
                        recordData[19] = temp[1];
                        break;
                }
            }
            try
            {
                // The same Horizon rule as Broker_Order_Status.
                if (recordData[18].ToString().ToLower() == "false" && recordData[16].ToString() == "")
                {
                    recordData[16] = "Horizon";
                }
            }
            catch { }
            if (recordData[12] == null)
            {
                // The same placeholder column as Broker_Order_Status.
                recordData[12] = "------";
            }
            try
            {
                // Find returns null for an unknown id, and indexing that null throws. The empty
                // catch makes unknown orders a silent no-op.
                DataRow check = data.Rows.Find(recordData[0]);
                // Reached only when Find returned a row; the update is skipped only when that
                // row's id is empty.
                if (check[0].ToString() != "" && check[0] != null)
                {
                    // Overwrites the found row; a new row is never added here.
                    data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
                }
            }
            catch { }
            // Returned whether or not an update happened.
            return orderID;
        }

        /// <summary>
        /// Returns the Arabic or English order-type text, or "" when the id is unknown.
        /// </summary>
        public string getOrderType(string OrderTypeID, bool ArabicLanguage, DataTable OrederTypes)
        {
            // Stays "" when no row matches.
            string OrderType = "";
            // Filters on OrderTypeID, the column OrderTypes fills from tag 219.
            DataRow[] foundOrderType = OrederTypes.Select("OrderTypeID='" + OrderTypeID + "'");
            if (foundOrderType.Length != 0)
            {
                // A false flag selects English.
                if (!ArabicLanguage)
                {
                    // Reads the OrderType column of the first match.
                    OrderType = foundOrderType[0]["OrderType"].ToString();
                }
                else
                {
                    // Reads OrderTypeArabicNotation instead.
                    OrderType = foundOrderType[0]["OrderTypeArabicNotation"].ToString();
                }
            }
            // "" for an unknown id.
            return OrderType;
        }

        /// <summary>
        /// Same pattern as getOrderType, over the status table.
        /// </summary>
        public string getOrderStatusType(string StatusID, bool ArabicLanguage, DataTable OrderStatusTypesTable)
        {
            string OrderType = "";
            // Filters on StatusID.
            DataRow[] foundOrderType = OrderStatusTypesTable.Select("StatusID='" + StatusID + "'");
            if (foundOrderType.Length != 0)
            {
                if (!ArabicLanguage)
                {
                    // Reads StatusName for English.
                    OrderType = foundOrderType[0]["StatusName"].ToString();
                }
                else
                {
                    // Reads StatusTypeArabicNotation for Arabic.
                    OrderType = foundOrderType[0]["StatusTypeArabicNotation"].ToString();
                }

            }
            return OrderType;
        }

        /// <summary>
        /// Same pattern over the price-type table.
        /// </summary>
        public string getOrderPriceType(string PriceTypeID, bool ArabicLanguage, DataTable PriceTypesTable)
        {
            string PriceType = "";
            // Filters on PriceTypeID.
            DataRow[] foundPriceType = PriceTypesTable.Select("PriceTypeID='" + PriceTypeID + "'");
            if (foundPriceType.Length != 0)
            {
                if (!ArabicLanguage)
                {
                    PriceType = foundPriceType[0]["PriceType"].ToString();
                }
                else
                {
                    PriceType = foundPriceType[0]["PriceTypeArabicNotation"].ToString();
                }

            }
            return PriceType;
        }

        /// <summary>
        /// Same pattern over the price-side table.
        /// </summary>
        public string getPriceSideName(string SideID, bool ArabicLanguage, DataTable PriceSidesTable)
        {
            string PriceSideName = "";
            // Filters on SideID.
            DataRow[] foundPriceSide = PriceSidesTable.Select("SideID='" + SideID + "'");
            if (foundPriceSide.Length != 0)
            {
                if (!ArabicLanguage)
                {
                    // Reads SideType for English.
                    PriceSideName = foundPriceSide[0]["SideType"].ToString();
                }
                else
                {
                    PriceSideName = foundPriceSide[0]["SideTypeArabicNotation"].ToString();
                }
            }
            return PriceSideName;
        }

        /// <summary>
        /// Returns the first symbol for the share id, or "" when there is none. Parsers store that
        /// "" in place of the raw id.
        /// </summary>
        public string getSymbolByShareID(string ShareID, DataTable SymbolInfoTable)
        {
            // Stays "" when nothing matches.
            string SymbolID = "";

            // Filters on ShareID in the symbol table.
            DataRow[] foundShareSymbol = SymbolInfoTable.Select("ShareID='" + ShareID + "'");
            if (foundShareSymbol.Length != 0)
            {
                // Reads the Symbol column of the first match.
                SymbolID = foundShareSymbol[0]["Symbol"].ToString();
            }
            return SymbolID;
        }

        /// <summary>
        /// The reverse of getSymbolByShareID.
        /// </summary>
        public string getShareIDBySymbol(string symbol, DataTable SymbolInfoTable)
        {
            string ShareID = "";

            // Filters on Symbol; a symbol shared by several rows returns the first row's id.
            DataRow[] foundShareSymbol = SymbolInfoTable.Select("Symbol='" + symbol + "'");
            if (foundShareSymbol.Length != 0)
            {
                // Reads the ShareID column.
                ShareID = foundShareSymbol[0]["ShareID"].ToString();
            }
            return ShareID;
        }

        /// <summary>
        /// Unlike most parsers, this load is not wrapped, so a failing row throws to the caller.
        /// </summary>
        public void CustomerCommissions(string[] DataToProcess, DataTable customerCommissionTable)
        {
            // Column 0 of the commission table is the key.
            DataColumn[] keys = new DataColumn[1];
            keys[0] = customerCommissionTable.Columns[0];
            // Throws if column 0 already holds duplicates or nulls.
            customerCommissionTable.PrimaryKey = keys;
            // Five slots from tags 224 to 228.
            object[] recordData = new object[5];

            string[] temp = new string[2];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "224":
                        recordData[0] = temp[1];
                        break;
                    case "225":
                        recordData[1] = temp[1];
                        break;
                    case "226":
                        recordData[2] = temp[1];
                        break;
                    case "227":
                        recordData[3] = temp[1];
                        break;
                    case "228":
                        recordData[4] = temp[1];
                        break;

                }
            }
            // An existing row with the same key is overwritten.
            customerCommissionTable.LoadDataRow(recordData, LoadOption.OverwriteChanges);
        }

        /// <summary>
        /// Same tags and layout as CustomerCommissions, loaded into the deal table.
        /// </summary>
        public void DealsCommissions(string[] DataToProcess, DataTable dealCommissionTable)
        {
            DataColumn[] keys = new DataColumn[1];
            keys[0] = dealCommissionTable.Columns[0];
            // Throws if column 0 already holds duplicates or nulls.
            dealCommissionTable.PrimaryKey = keys;
            object[] recordData = new object[5];

            string[] temp = new string[2];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "224":
                        recordData[0] = temp[1];
                        break;
                    case "225":
                        recordData[1] = temp[1];
                        break;
                    case "226":
                        recordData[2] = temp[1];
                        break;
                    case "227":
                        recordData[3] = temp[1];
                        break;
                    case "228":
                        recordData[4] = temp[1];
                        break;

                }
            }
            // Not wrapped, so a load failure reaches the caller.
            dealCommissionTable.LoadDataRow(recordData, LoadOption.OverwriteChanges);
        }

        /// <summary>
        /// Two columns: 226 and 229.
        /// </summary>
        public void SpecialRatios(string[] DataToProcess, DataTable specialRatioTable)
        {
            DataColumn[] keys = new DataColumn[1];
            keys[0] = specialRatioTable.Columns[0];
            specialRatioTable.PrimaryKey = keys;
            // The id from 226 is the key.
            object[] recordData = new object[2];

            string[] temp = new string[2];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "226":
                        recordData[0] = temp[1];
                        break;
                    case "229":
                        recordData[1] = temp[1];
                        break;

                }
            }
            // Not wrapped either.
            specialRatioTable.LoadDataRow(recordData, LoadOption.OverwriteChanges);
        }

        /// <summary>
        /// Two columns: 227 and 230.
        /// </summary>
        public void SpecialRatioTypes(string[] DataToProcess, DataTable specialRatioTypesTable)
        {

            DataColumn[] keys = new DataColumn[1];
            keys[0] = specialRatioTypesTable.Columns[0];
            specialRatioTypesTable.PrimaryKey = keys;
            // The id from 227 is the key.
            object[] recordData = new object[2];

            string[] temp = new string[2];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "227":
                        recordData[0] = temp[1];
                        break;
                    case "230":
                        recordData[1] = temp[1];
                        break;
                }
            }
            // Not wrapped; failures reach the caller.
            specialRatioTypesTable.LoadDataRow(recordData, LoadOption.OverwriteChanges);
        }

        /// <summary>
        /// Commission split for one deal on shareID. M, A and B are each the market's ratio ×
        /// totalPrice. If their sum is below the market's minimum (converted into the symbol's
        /// currency), B and M each get half the minimum and A becomes 0. VAT applies to B + M only.
        /// </summary>
        public void GetRatiosAndVat(out double MRatio, out double ARatio, out double BRatio, out double vat, string shareID, double totalPrice, DataTable CustomersCommissionTable, DataTable DealCommissionTable, DataTable SpecialRatioTable, DataTable SpecialRatioTypeTable, DataTable CurrenciesInfoTable, DataTable ShamelRatesTable, DataTable MarketInfoTable, DataTable SymbolInfoTable)
        {
            // Stays "" for an unknown share.
            string marketID = "";
            // Stays "" for an unknown share.
            string symbolCurrency = "";

            //  Get Information From SymbolTable
            DataRow[] foundRows = SymbolInfoTable.Select("ShareID='" + shareID + "'");
            // If the share is unknown, marketID stays "" and GetMarkets returns an empty list.
            // m[0] below then throws to the caller.
            if (foundRows.Length != 0)
            {
                // The symbol's currency is read from the CurrencySymbol column.
                symbolCurrency = foundRows[0]["CurrencySymbol"].ToString();   //  symbol currency
                // The market is found through the symbol's MarketID column.
                marketID = foundRows[0]["MarketID"].ToString();
            }

            // GetBaseCurrency throws when no currency row has Position '1', so the currency table
            // must be loaded before this runs.
            double totalPriceInOtherCurrency = ConvertToCurrency(symbolCurrency, totalPrice, GetBaseCurrency(CurrenciesInfoTable), CurrenciesInfoTable, ShamelRatesTable);
            // GetMarkets can throw on an empty numeric cell.
            ArrayList m = GetMarkets(marketID, MarketInfoTable);

            // Only the first market is used; GetMarkets returns at most one for a specific id.
            float marketM = ((Market)m[0]).MRatio;
            float marketA = ((Market)m[0]).ARatio;
            float marketB = ((Market)m[0]).BRatio;
            float marketV = ((Market)m[0]).Vat;
            // The minimum is read as a float and widened to double.
            double limitRatio = ((Market)m[0]).MinimumRatio;
            // The currency in which the minimum is expressed.
            string LimitationCurrency = ((Market)m[0]).MinimumRatioCurrencyID;

            // The minimum is stored in its own currency and is converted into the symbol's
            // currency before the comparison.
            double limitInSymbolCurrency = ConvertToCurrency(LimitationCurrency, limitRatio, symbolCurrency, CurrenciesInfoTable, ShamelRatesTable);

            // The ratios are floats multiplied by the double total, so the float's rounding
            // carries into the result.
            MRatio = marketM * totalPrice;
            ARatio = marketA * totalPrice;
            BRatio = totalPrice * marketB;

            // Sum of M, A and B, compared with the converted minimum.
            double vatForRatios = BRatio + MRatio + ARatio;


            // Example: total 10000 with ratios 0.001, 0.0005 and 0.002 gives M = 10, A = 5, B =
            // 20, sum 35. With a minimum of 50, M = 25, A = 0, B = 25.
            if (vatForRatios < limitInSymbolCurrency)
            {
                // Half of the minimum each for M and B.
                MRatio = limitInSymbolCurrency * .50;
                // A is dropped entirely when the minimum applies.
                ARatio = 0;
                // B and M together equal the minimum.
                BRatio = limitInSymbolCurrency * .50;
            }

            // Continuing the example with VAT 0.14: (25 + 25) × 0.14 = 7.
            vat = (BRatio + MRatio) * marketV;
        }

        /// <summary>
        /// Converts through the base currency: multiply by the source rate to reach base, then
        /// divide by the target rate unless the target is the base. Equal currencies return the
        /// amount unchanged.
        /// </summary>
        public double ConvertToCurrency(string fromCurrency, double fromTotal, string toCurrency, DataTable CurrenciesInfoTable, DataTable CurrenciesRatesTable)
        {
            double result = 0;
            // Equality is ordinal and case-sensitive, so two spellings of the same code still go
            // through conversion.
            if (fromCurrency != toCurrency)
            {
                // Stays "" when the currency has no rate row.
                string rateFrom = "";

                //  convert from source currency to base currency
                DataRow[] foundComm = CurrenciesRatesTable.Select("CurrencySymbol='" + fromCurrency + "'");
                // Uses the first matching row only.
                if (foundComm.Length != 0)
                {
                    // Reads the Rate column as text.
                    rateFrom = foundComm[0]["Rate"].ToString();
                }
                // A currency with no rate row is treated as already in base, so the amount passes
                // through unchanged.
                if (rateFrom != "")
                {
                    // Rates are parsed as float, so only about 7 significant digits survive.
                    // Example: 100 at rate 3.75 gives 375 in base.
                    fromTotal = fromTotal * float.Parse(rateFrom);
                }

                //  convert from base currency to destination currency  
                if (toCurrency != GetBaseCurrency(CurrenciesInfoTable))
                {
                    // Stays "" when the target currency has no rate row.
                    string rateTo = "";
                    // The same rates table is searched for the target currency.
                    foundComm = CurrenciesRatesTable.Select("CurrencySymbol='" + toCurrency + "'");
                    if (foundComm.Length != 0)
                    {
                        // The first matching row's rate.
                        rateTo = foundComm[0]["Rate"].ToString();
                    }
                    if (rateTo != "")
                    {
                        // Continuing the example: 375 divided by a target rate of 0.5 gives 750.
                        fromTotal = fromTotal / float.Parse(rateTo);
                    }
                }

            }
            // fromTotal now holds the converted amount.
            return fromTotal;
        }

        /// <summary>
        /// "ALL" returns every row. Any other id returns only matching rows, possibly none.
        /// </summary>
        public ArrayList GetSpecialRatios(string Special_Ratio_ID, DataTable SpecialRatiosTable)
        {
            // Receives SpecialRatios objects in row order.
            ArrayList specialRatiosArr = new ArrayList();

            // The test is case-sensitive, so "all" is treated as an id.
            if (Special_Ratio_ID == "ALL")
            {
                // Every row in table order.
                for (int s = 0; s < SpecialRatiosTable.Rows.Count; s++)
                {
                    SpecialRatios specialRatio = new SpecialRatios();
                    // Reads the Special_Ratio column as text.
                    specialRatio.SpecialRatio = SpecialRatiosTable.Rows[s]["Special_Ratio"].ToString();
                    specialRatio.SpecialRatioID = SpecialRatiosTable.Rows[s]["Special_Ratio_ID"].ToString();

                    specialRatiosArr.Add(specialRatio);
                }
            }
            else
            {
                // Filters on Special_Ratio_ID.
                DataRow[] foundRows = SpecialRatiosTable.Select("Special_Ratio_ID='" + Special_Ratio_ID + "'");
                for (int i = 0; i < foundRows.Length; i++)
                {
                    SpecialRatios specialRatio = new SpecialRatios();
                    specialRatio.SpecialRatio = foundRows[i]["Special_Ratio"].ToString();
                    specialRatio.SpecialRatioID = foundRows[i]["Special_Ratio_ID"].ToString();

                    specialRatiosArr.Add(specialRatio);
                }
            }
            // The list can be empty.
            return specialRatiosArr;
        }

        /// <summary>
        /// Same pattern as GetSpecialRatios, over the type table.
        /// </summary>
        public ArrayList GetSpecialRatiosTypes(string Special_Ratio_Type_ID, DataTable SpecialRatiosTypesTable)
        {
            ArrayList specialRatiosTypesArr = new ArrayList();

            // Case-sensitive "ALL" test.
            if (Special_Ratio_Type_ID == "ALL")
            {

                for (int s = 0; s < SpecialRatiosTypesTable.Rows.Count; s++)
                {
                    SpecialRatiosTypes specialRatioType = new SpecialRatiosTypes();
                    specialRatioType.SpecialRatioTypeID = SpecialRatiosTypesTable.Rows[s]["Special_Ratio_Type_ID"].ToString();
                    specialRatioType.SpecialRatioType = SpecialRatiosTypesTable.Rows[s]["Special_Ratio_Type"].ToString();

                    specialRatiosTypesArr.Add(specialRatioType);
                }


            }
            else
            {
                // Filters on Special_Ratio_Type_ID.
                DataRow[] foundRows = SpecialRatiosTypesTable.Select("Special_Ratio_Type_ID='" + Special_Ratio_Type_ID + "'");
                for (int i = 0; i < foundRows.Length; i++)
                {
                    SpecialRatiosTypes specialRatioType = new SpecialRatiosTypes();
                    specialRatioType.SpecialRatioTypeID = foundRows[i]["Special_Ratio_Type_ID"].ToString();
                    specialRatioType.SpecialRatioType = foundRows[i]["Special_Ratio_Type"].ToString();

                    specialRatiosTypesArr.Add(specialRatioType);
                }
            }

            // The list can be empty.
            return specialRatiosTypesArr;
        }

        /// <summary>
        /// The base currency is the row with Position '1'. With no such row, foundComm[0] throws to
        /// the caller. When several rows match, the first is used.
        /// </summary>
        public string GetBaseCurrency(DataTable CurrenciesInfoTable)
        {
            // Overwritten by the lookup.
            string BaseCurrency = "";

            // The filter compares the Position column with '1'.
            DataRow[] foundComm = CurrenciesInfoTable.Select("Position='1'");
            // Reads CurrencySymbol from the first match.
            BaseCurrency = foundComm[0]["CurrencySymbol"].ToString();
            return BaseCurrency;
        }

        /// <summary>
        /// "ALL" returns every market. Any other id returns at most one, and none when it is
        /// unknown. Numeric columns are parsed with float.Parse, so an empty cell throws to the
        /// caller.
        /// </summary>
        public ArrayList GetMarkets(string marketID , DataTable MarketInfoTable)
        {
            // qqq collects Market objects in table row order.
            ArrayList qqq = new ArrayList();

            // A case-sensitive test, as in the special-ratio helpers.
            if (marketID == "ALL")
            {
                // One Market per row.
                for (int i = 0; i < MarketInfoTable.Rows.Count; i++)
                {
                    Market MARKET = new Market();
                    MARKET.MarketID = MarketInfoTable.Rows[i]["MarketID"].ToString();
                    MARKET.MarketEName = MarketInfoTable.Rows[i]["MarketEnglishName"].ToString();
                    MARKET.MarketAName = MarketInfoTable.Rows[i]["MarketArabicName"].ToString();
                    MARKET.CountryName = MarketInfoTable.Rows[i]["Country"].ToString();
                    // Each ratio is parsed with float.Parse in the current culture.
                    MARKET.MRatio = float.Parse(MarketInfoTable.Rows[i]["MarketRatio"].ToString());
                    MARKET.ARatio = float.Parse(MarketInfoTable.Rows[i]["AuthorityRatio"].ToString());
                    MARKET.BRatio = float.Parse(MarketInfoTable.Rows[i]["BrokerRatio"].ToString());
                    MARKET.Vat = float.Parse(MarketInfoTable.Rows[i]["VAT"].ToString());
                    MARKET.UPLimit = float.Parse(MarketInfoTable.Rows[i]["UpLimit"].ToString());
                    MARKET.DownLimit = float.Parse(MarketInfoTable.Rows[i]["DownLimit"].ToString());
                    // The minimum is parsed like the ratios.
                    MARKET.MinimumRatio = float.Parse(MarketInfoTable.Rows[i]["MinimumRatio"].ToString());
                    // Kept as text, since it is a currency id.
                    MARKET.MinimumRatioCurrencyID = MarketInfoTable.Rows[i]["MinimumRatioCurrency"].ToString();
                    qqq.Add(MARKET);
                }
            }
            else
            {
                // Filters on MarketID.
                DataRow[] foundMarkets = MarketInfoTable.Select("MarketID='" + marketID + "'");
                // An unknown id leaves qqq empty.
                if (foundMarkets.Length != 0)
                {
                    Market MARKET = new Market();
                    MARKET.MarketID = foundMarkets[0]["MarketID"].ToString();
                    MARKET.MarketEName = foundMarkets[0]["MarketEnglishName"].ToString();
                    MARKET.MarketAName = foundMarkets[0]["MarketArabicName"].ToString();
                    MARKET.CountryName = foundMarkets[0]["Country"].ToString();
                    MARKET.MRatio = float.Parse(foundMarkets[0]["MarketRatio"].ToString());
                    MARKET.ARatio = float.Parse(foundMarkets[0]["AuthorityRatio"].ToString());
                    MARKET.BRatio = float.Parse(foundMarkets[0]["BrokerRatio"].ToString());
                    MARKET.Vat = float.Parse(foundMarkets[0]["VAT"].ToString());
                    MARKET.UPLimit = float.Parse(foundMarkets[0]["UpLimit"].ToString());
                    MARKET.DownLimit = float.Parse(foundMarkets[0]["DownLimit"].ToString());
                    MARKET.MinimumRatio = float.Parse(foundMarkets[0]["MinimumRatio"].ToString());
                    MARKET.MinimumRatioCurrencyID = foundMarkets[0]["MinimumRatioCurrency"].ToString();
                    qqq.Add(MARKET);
                }
            }
            // Empty, one, or all markets.
            return qqq;
        }
        #endregion

        #region Histoical

        /// <summary>
        /// History rows are appended, never merged, so a repeated request adds duplicate rows.
        /// </summary>
        public void IndexHistorcal(string[] DataToProcess, DataTable IndexHistoricalTable, string DateFormat)
        {
            // Three slots: index, date, value.
            object[] dataToUpdate = new object[3];
            string[] temp = new string[2];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                // Split as in the other parsers.
                temp = DataToProcess[i].Split('=');
                switch (temp[0])
                {
                    // The index id from the same tag that IndexHistoryRequest sends.
                    case "199":
                        dataToUpdate[0] = temp[1];
                        break;
                    case "135":
                        dataToUpdate[1] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                    case "200":
                        dataToUpdate[2] = temp[1];
                        break;
                }
            }
            try
            {
                // Every reply adds one row.
                IndexHistoricalTable.Rows.Add(dataToUpdate);
            }
            catch { }
        }




        /// <summary>
        /// Appends to a per-day file under Logfiles in the current directory. Any failure, such as
        /// a missing folder, is swallowed so logging can never raise.
        /// </summary>
        public void writetologfile(string txt)
        {
            // Closed in finally if it was opened.
            StreamWriter sw = null;

            try
            {
                // The path is relative to the current directory, which can differ from the
                // executable's folder.
                string strFilePath = Environment.CurrentDirectory + "\\Logfiles\\";
                // One file per day, named from the current day, month and year.
                strFilePath = strFilePath + DateTime.Now.ToString("clientError_dd_MM_yyyy") + ".txt";
                // Opened in append mode; the file is created if absent.
                sw = new StreamWriter(strFilePath, true);
                // One line per call.
                sw.WriteLine(txt);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Releases the file even after a failed write.
                if (sw != null)
                    sw.Close();
            }
        }

        /// <summary>
        /// Four slots: symbol, date, quantity, price.
        /// </summary>
        public void SymbolHistorcal(string[] DataToProcess, DataTable SymbolHistorcalTable, string DateFormat)
        {
            // Slot 2 takes 120 and slot 3 takes 121.
            object[] dataToUpdate = new object[4];
            string[] temp = new string[2];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');
                switch (temp[0])
                {
                    case "14":
                        dataToUpdate[0] = temp[1];
                        break;
                    case "135":
                        dataToUpdate[1] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                    case "120":
                        dataToUpdate[2] = temp[1];
                        break;
                    case "121":
                        dataToUpdate[3] = temp[1];
                        break;
                }
            }
            try
            {
                // Appended; there is no merge.
                SymbolHistorcalTable.Rows.Add(dataToUpdate);
            }
            catch { }
        }

        /// <summary>
        /// Four slots: symbol, time, price, quantity.
        /// </summary>
        public void TradesHistorcal(string[] DataToProcess, DataTable TradesHistorcalTable, string DateFormat)
        {
            // The slot order differs from SymbolHistorcal.
            object[] dataToUpdate = new object[4];
            string[] temp = new string[2];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');
                switch (temp[0])
                {
                    case "14":
                        dataToUpdate[0] = temp[1];
                        break;
                    // Trade time comes from tag 31 here, not from the 135 used by the other
                    // history parsers.
                    case "31":
                        dataToUpdate[1] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                    case "121":
                        // Price (121) goes before quantity (120) here, the reverse of
                        // SymbolHistorcal's slots.
                        dataToUpdate[2] = temp[1];
                        break;
                    case "120":
                        dataToUpdate[3] = temp[1];
                        break;
                }
            }
            try
            {
                // Appended, as in the other history parsers.
                TradesHistorcalTable.Rows.Add(dataToUpdate);
            }
            catch { }
        }

        #endregion

        #region Messages
        /// <summary>
        /// Header-only request: the length goes in front of the header, as in the body-bearing
        /// builders.
        /// </summary>
        public string Notifications_Request(string StandardHeader)
        {
            // Header-only request.
            StringBuilder message = new StringBuilder();

            string messageAfterCS = "";

             // Length of the header alone.
             message.Append(wGeneric.GetMessageLength(StandardHeader));

			 // The header follows its length.
			 message.Append(StandardHeader);

			 // Checksum over length plus header.
			 messageAfterCS = wGeneric.Checksum(message.ToString());
            
            return messageAfterCS;

        }

        /// <summary>
        /// Header plus 245.
        /// </summary>
        public string Notifications_Broker_Request(string StandardHeader, string CustomerID)
        {
            StringBuilder message = new StringBuilder();
            string msgBody = "";
            string messageAfterCS = "";

            msgBody = StandardHeader;
            // The customer id is the only body field.
            msgBody += ("245=" + CustomerID + "\u0001"); //CustomerID
            string length = wGeneric.GetMessageLength(msgBody);

            message.Append(length);

            message.Append(msgBody);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }

        /// <summary>
        /// Built the same way as Notifications_Request, so only the header distinguishes them.
        /// </summary>
        public string News_Request(string StandardHeader)
        {
            StringBuilder message = new StringBuilder();

            string messageAfterCS = "";

            // Length of the header alone.
            message.Append(wGeneric.GetMessageLength(StandardHeader));

            message.Append(StandardHeader);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }

        /// <summary>
        /// Header, then 245, 166, 167.
        /// </summary>
        public string News_Broker_Request(string StandardHeader, string CustomerID, string FromDate, string ToDate)
        {
            StringBuilder message = new StringBuilder();
            string msgBody = "";
            string messageAfterCS = "";

            msgBody = StandardHeader;
            // The customer id comes before the dates.
            msgBody += ("245=" + CustomerID + "\u0001");
            msgBody += ("166=" + FromDate + "\u0001"); 
            // The end date is the last field.
            msgBody += ("167=" + ToDate + "\u0001"); 
            string length = wGeneric.GetMessageLength(msgBody);

            message.Append(length);

            message.Append(msgBody);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }

        /// <summary>
        /// Three slots: 231, 232 and the date.
        /// </summary>
        public void Notifications(string[] DataToProcess, DataTable NotificationsTable, string DateFormat)
        {

            // Appended, not merged.
            object[] dataToUpdate = new object[3];
            string[] temp = new string[2];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');
                switch (temp[0])
                {
                    case "231":
                        // Tag 231 fills the first column.
                        dataToUpdate[0] = temp[1];
                        break;
                    case "232":
                        // 232 is shared with News.
                        dataToUpdate[1] = temp[1];
                        break;
                    // Notification and news dates come from tag 133, not 135.
                    case "133":
                        dataToUpdate[2] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;

                }
            }
            try
            {
                // Each reply adds a row.
                NotificationsTable.Rows.Add(dataToUpdate);
            }
            catch { }
        }

        /// <summary>
        /// Same shape as Notifications.
        /// </summary>
        public void News(string[] DataToProcess, DataTable NewsTable, string DateFormat)
        {
            object[] dataToUpdate = new object[3];
            string[] temp = new string[2];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');
                switch (temp[0])
                {
                    case "233":
                        // News uses 233 for its first column where Notifications uses 231; 232 and
                        // 133 are shared.
                        dataToUpdate[0] = temp[1];
                        break;
                    case "232":
                        dataToUpdate[1] = temp[1];
                        break;
                    case "133":
                        dataToUpdate[2] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;

                }
            }
            try
            {
                // Each reply adds a row.
                NewsTable.Rows.Add(dataToUpdate);
            }
            catch { }

        }

        /// <summary>
        /// Two slots from 234 and 417.
        /// </summary>
        public void Theme(string[] DataToProcess, DataTable ThemeTable)
        {
            // Appended, not merged.
            object[] dataToUpdate = new object[2];
            string[] temp = new string[2];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');
                switch (temp[0])
                {
                    case "234":
                        dataToUpdate[0] = temp[1];
                        break;
                    case "417":
                        dataToUpdate[1] = temp[1];
                        break;


                }
            }
            try
            {
                // Each reply adds a row.
                ThemeTable.Rows.Add(dataToUpdate);
            }
            catch { }

        }

        /// <summary>
        /// Returns 0 when the currency has no rate row. A rate that does not parse as a number
        /// throws.
        /// </summary>
        public double GetRate(string CurrencySymbol, DataTable CurrenciesRatesTables)
        {
            // Stays 0 when no row matches.
            double rate = 0;

            // Filters on CurrencySymbol.
            DataRow[] foundCurrency = CurrenciesRatesTables.Select("CurrencySymbol='" + CurrencySymbol + "'");
            if (foundCurrency.Length != 0)
            {
                // double.Parse uses the current culture.
                rate = double.Parse(foundCurrency[0]["Rate"].ToString());
            }
            return rate;
        }

        /// <summary>
        /// Three columns from 255 to 257.
        /// </summary>
        public void ShortCutKeys(string[] dataToProcess , DataTable ShortCutKeysTabel)
        {
            int i = 0;
            string[] temp = new string[2];
            object[] infoData = new object[3];
            for (; i < dataToProcess.Length; ++i)
            {

                temp = dataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "255":
                        infoData[0] = temp[1];
                        break;
                    case "256":
                        infoData[1] = temp[1];
                        break;
                    case "257":
                        infoData[2] = temp[1];
                        break;

                }
            }
            try
            {
                // Merge or append depends on the caller's key.
                ShortCutKeysTabel.LoadDataRow(infoData, LoadOption.OverwriteChanges);
            }
            catch { }
        }


        /// <summary>
        /// Header plus 117.
        /// </summary>
        public string OrderDetailsMessage(string StandardHeader,string OrderID)
        {
            StringBuilder message = new StringBuilder();
            string msgBody = "";
            string messageAfterCS = "";

            msgBody = StandardHeader;
            // The order id goes under 117, as in the cancel and amend requests.
            msgBody += ("117=" + OrderID + "\u0001"); //OrderID
            string length = wGeneric.GetMessageLength(msgBody);

            message.Append(length);

            message.Append(msgBody);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Appends one order-detail line and returns its index, or 0 when the add fails.
        /// </summary>
        public int OrderDetails(string[] dataToProcess, DataTable OrderDetailsTable,string DateFormat)
        {
            // The loop index.
            int i = 0;
            // Stays 0 if the add fails, which is also the index of a first row.
            int index = 0;
            string[] temp = new string[2];
            // Seven slots; slot 4 is never filled.
            object[] infoData = new object[7];
            for (; i < dataToProcess.Length; ++i)
            {

                temp = dataToProcess[i].Split('=');
                // The tag is copied before the switch.
                string tag = temp[0];
                // Column 0 falls back to a 1-based line number from the current row count. It is
                // set once, before the first field, so tag 265 replaces it.
                if (infoData[0] == null)
                    infoData[0] = (OrderDetailsTable.Rows.Count + 1).ToString();
                switch (tag)
                {
                    case "265":
                        // Overrides the default line number.
                        infoData[0] = temp[1];
                        break;
                    case "14":
                        // The symbol is stored raw.
                        infoData[1] = temp[1];
                        break;
                    case "121":
                        // Price (121) and tag 266 are rounded to 2 decimals. A value that does not
                        // parse throws, and nothing catches it here.
                        infoData[2] = Math.Round(double.Parse(temp[1]), 2).ToString();
                        break;
                    case "120":
                        // The quantity is stored raw.
                        infoData[3] = temp[1];
                        break;
                    case "266":
                        // Same rounding as the price.
                        infoData[5] = Math.Round(double.Parse(temp[1]), 2).ToString();
                        break;
                    case "135":
                        // Reordered into DateFormat.
                        infoData[6] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                }
            }
            try
            {
                // Appended; there is no key merge.
                DataRow newRow = OrderDetailsTable.Rows.Add(infoData);
                // The new row's position in the table.
                index = OrderDetailsTable.Rows.IndexOf(newRow);
            }
            catch { }
            // The added row's index.
            return index;
        }

        /// <summary>
        /// Acknowledges the end of a reply of type MessageType; MessageAcknologment also carries
        /// the sequence number in 258.
        /// </summary>
        public string MessageEndAcknologment(string StandardHeader, string MessageType)
        {
            // Header plus 248.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            // The message type being acknowledged.
            msgBody.Append("248=" + MessageType + "\u0001");//MessageType
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Header, 248, 258.
        /// </summary>
        public string MessageAcknologment(string StandardHeader, string MessageType, string MessageSequense)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("248=" + MessageType + "\u0001");//MessageType
            // The sequence number follows the type.
            msgBody.Append("258=" + MessageSequense + "\u0001");//MessageSequense
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Header-only request built through the body buffer; the result matches
        /// Notifications_Request for the same header.
        /// </summary>
        public string CustomerList_Request(string StandardHeader)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            // Length of the header alone.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// The input is expected as day/month/year with optional time parts. "dd/mm/yyyy" returns
        /// it untouched, and the other two formats reorder the date parts. Example: "a/b/c hh:mm"
        /// becomes "b/a/c hh:mm" for "mm/dd/yyyy" and "c/b/a hh:mm" for "yyyy/mm/dd". An empty
        /// input returns "".
        /// </summary>
        public string ConvertToDateTimeFormat(string Date, string DateTimeFormat)
        {
            // Only the exact empty string takes this path; a null Date goes on to the format
            // checks.
            if (Date == "")
                return "";
            // time holds the space-separated parts and sp the date parts.
            string[] time, sp;
            // Stays "" for an unknown format name.
            string temp = "";

            // Format names are compared exactly and are case-sensitive. Any other name returns ""
            // because temp is never set.
            if (DateTimeFormat == "dd/mm/yyyy")
            {
                // A null Date is also returned as null here.
                temp = Date;
            }
            else if (DateTimeFormat == "mm/dd/yyyy")
            {
                try
                {
                    // The first part is the date; the rest are time parts.
                    time = Date.Split(' ');
                    // A date without '/' makes sp[1] throw, and the catch returns "".
                    sp = time[0].Split('/');
                    // Swaps day and month and keeps the year last.
                    temp = sp[1] + "/" + sp[0] + "/" + sp[2];
                    // Only up to two space-separated time parts are carried over, such as the time
                    // and an AM/PM marker. Any further parts are dropped.
                    if (time.Length >= 2)
                        temp += " " + time[1];
                    // Exactly three parts keep the third, such as AM or PM.
                    if (time.Length == 3)
                        temp += " " + time[2];
                }
                catch { return "";}
            }
            else if (DateTimeFormat == "yyyy/mm/dd")
            {
                try
                {
                    // The same split as the month-first branch.
                    time = Date.Split(' ');
                    sp = time[0].Split('/');
                    // Puts the year first and the day last.
                    temp = sp[2] + "/" + sp[1] + "/" + sp[0];
                    if (time.Length >= 2)
                        temp += " " + time[1];
                    if (time.Length == 3)
                        temp += " " + time[2];
                }
                catch { return ""; }
            }
            // Reordered text, the input unchanged, or "".
            return temp;
        }

        /// <summary>
        /// Appends one daily trade row and returns its customer id. The share id is stored as its
        /// symbol.
        /// </summary>
        public string Order_Daily_Traids(string[] DataToProcess, DataTable data, DataTable SymbolInfoTable, string DateFormat)
        {
            // Reused for each element.
            string[] temp = new string[2];
            // 22 slots; 11, 14, 15, 16 and 19 are never set.
            object[] recordData = new object[22];
            // Returned even if the add fails.
            string CustomerID = "";

            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "14":
                        // An unknown share id gives "".
                        recordData[0] = getSymbolByShareID(temp[1], SymbolInfoTable); // Share id converted to symbol using the symbol table
                        break;
                    case "245":
                        recordData[1] = temp[1];
                        // The value that is returned.
                        CustomerID = temp[1];
                        break;
                    case "261":
                        recordData[2] = temp[1];
                        break;
                    case "135":
                        try
                        {
                            // The cell stays null when parsing fails.
                            recordData[3] = DateTime.Parse(ConvertToDateTimeFormat(temp[1], DateFormat));
                        }
                        catch { }
                        break;
                    case "222":
                        recordData[4] = temp[1];
                        break;
                    case "265":
                        // Tag 265 fills slot 5.
                        recordData[5] = temp[1];
                        break;
                    case "142":
                        recordData[6] = temp[1];
                        break;
                    case "118":
                        recordData[7] = temp[1];
                        break;
                    case "144":
                        recordData[8] = temp[1];
                        break;
                    case "143":
                        recordData[9] = temp[1];
                        break;
                    case "120":
                        recordData[10] = temp[1];
                        break;
                    case "121":
                        // An empty price is kept as "" instead of being parsed, which would throw.
                        if (temp[1] != "")
                        {
                            // Example: "12.3456" becomes "12.35".
                            recordData[12] = Math.Round(double.Parse(temp[1]), 2).ToString();
                        }
                        else
                        {
                            recordData[12] = temp[1];
                        }
                        break;
                    case "266":
                        if (temp[1] != "")
                        {
                            // Tag 266 is rounded the same way.
                            recordData[13] = Math.Round(double.Parse(temp[1]), 2).ToString();
                        }
                        else
                        {
                            recordData[13] = temp[1];
                        }
                        break;
                    case "246":
                        // 246 goes to slot 17.
                        recordData[17] = temp[1];
                        break;
                    case "267":
                        // 267 is the slot that can receive the Horizon default.
                        recordData[18] = temp[1];
                        break;
                    case "311":
                        // 311 drives that default.
                        recordData[20] = temp[1];
                        break;
                    case "288":
                        recordData[21] = temp[1];
                        break;
                }
            }
            try
            {
                // Same "Horizon" default as in the broker order parsers, here applied to slots 18
                // and 20.
                if (recordData[20].ToString().ToLower() == "false" && recordData[18].ToString() == "")
                {
                    // Set only when 311 reads false and 267 is empty.
                    recordData[18] = "Horizon";
                }
            }
            catch { }
            try
            {
                // Appended; there is no key merge.
                data.Rows.Add(recordData);
            }
            catch { }
            // The customer id, or "" when 245 is absent.
            return CustomerID;
        }

        /// <summary>
        /// Header, 245, 261.
        /// </summary>
        public string Order_Daily_Traids_Request(string StandardHeader, string CustomerID, string BrokerID)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("245=" + CustomerID + "\u0001");//CustomerID
            msgBody.Append("261=" + BrokerID + "\u0001");//BrokerID
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// An overload that adds the 166/167 date range after the broker id.
        /// </summary>
        public string Order_Daily_Traids_Request(string StandardHeader, string CustomerID, string BrokerID, string FromDate , string ToDate)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("245=" + CustomerID + "\u0001");//CustomerID
            msgBody.Append("261=" + BrokerID + "\u0001");//BrokerID
            // The dates follow both ids.
            msgBody.Append("166=" + FromDate + "\u0001");//FromDate
            msgBody.Append("167=" + ToDate + "\u0001");//ToDate
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }

        /// <summary>
        /// Header-only request.
        /// </summary>
        public string Active_Daily_OrderList_Request(string StandardHeader)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Header plus the 166/167 dates.
        /// </summary>
        public string OrderList_Request(string StandardHeader, string startDate, string endDate)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("166=" + startDate + "\u0001");//startDate
            msgBody.Append("167=" + endDate + "\u0001");//endDate
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// The customer comes before the dates; there is no broker id, unlike
        /// CustomerOrdersList_Broker_Request.
        /// </summary>
        public string OrderList_Broker_Request(string StandardHeader, string CustomerID, string startDate, string endDate)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("245=" + CustomerID + "\u0001");//CustomerID
            msgBody.Append("166=" + startDate + "\u0001");//startDate
            msgBody.Append("167=" + endDate + "\u0001");//endDate
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Header, 245, 261, 166, 167.
        /// </summary>
        public string CustomerOrdersList_Broker_Request(string StandardHeader, string CustomerID, string BrokerID, string startDate, string endDate)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("245=" + CustomerID + "\u0001");//CustomerID
            msgBody.Append("261=" + BrokerID + "\u0001");//BrokerID
            msgBody.Append("166=" + startDate + "\u0001");//startDate
            msgBody.Append("167=" + endDate + "\u0001");//endDate
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Header followed by eight fields, all sent as given.
        /// </summary>
        public string ErroReportMessage(string StandardHeader, string ErrorMessage, string ErrorMethod, string ErrorCustomComment, string ErrorDate, string AccountNumber, string UserType, string ApplicationVersion, string ApplicationSN)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            // Error text goes in 269.
            msgBody.Append("269=" + ErrorMessage + "\u0001");//ErrorMessage
            msgBody.Append("270=" + ErrorMethod + "\u0001");//ErrorMethod
            msgBody.Append("271=" + ErrorCustomComment + "\u0001");//ErrorCustomComment
            // ErrorDate is sent as given under 135, the tag the parsers read dates from.
            msgBody.Append("135=" + ErrorDate + "\u0001");//ErrorDate
            msgBody.Append("272=" + AccountNumber + "\u0001");//AccountNumber
            msgBody.Append("244=" + UserType + "\u0001");//UserType
            msgBody.Append("273=" + ApplicationVersion + "\u0001");//ApplicationVersion
            msgBody.Append("274=" + ApplicationSN + "\u0001");//ApplicationSN
            // Length over all eight fields.
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// The Change_Customer_Settings_* builders share one header. Tag 13 (1–5) picks the change:
        /// password, login, account status, customer status, access.
        /// </summary>
        public string Change_Customer_Settings_ChangePassword(string StandardHeader, string CustomerID, string NewPassword)
        {

            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            // The selector is fixed text "13=1"; the three fields always follow in the order 13,
            // 245, 164.
            msgBody.Append("13=1" + "\u0001");//13
            msgBody.Append("245=" + CustomerID + "\u0001");//245
            msgBody.Append("164=" + NewPassword + "\u0001");//164

            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));

            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        public string Change_Customer_Settings_ChangeUserLogin(string StandardHeader, string CustomerID, string NewLogin)
        {

            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            // Selector 2 picks the login change.
            msgBody.Append("13=2" + "\u0001");//13
            msgBody.Append("245=" + CustomerID + "\u0001");//245
            msgBody.Append("165=" + NewLogin + "\u0001");//165

            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));

            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        public string Change_Customer_Settings_ChangeAccountStatus(string StandardHeader, string CustomerID, string Status)
        {

            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("13=3" + "\u0001");//13
            msgBody.Append("245=" + CustomerID + "\u0001");//245
            // 280 carries the account status.
            msgBody.Append("280=" + Status + "\u0001");//280

            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        public string Change_Customer_Settings_ChangeCustomerStatus(string StandardHeader, string CustomerID)
        {

            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            // Type 4 sends no value beyond the customer id.
            msgBody.Append("13=4" + "\u0001");//13
            msgBody.Append("245=" + CustomerID + "\u0001");//245

            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        public string Change_Customer_Settings_ChangeCustomerAccess(string StandardHeader, string CustomerID, string Status)
        {

            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("13=5" + "\u0001");//13
            msgBody.Append("245=" + CustomerID + "\u0001");//245
            // 281 carries the access status.
            msgBody.Append("281=" + Status + "\u0001");//281

            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Loads one audited order and returns its order id (tag 222).
        /// </summary>
        public string Auditor_Orders_Status(string[] DataToProcess, DataTable data,DataTable SymbolInfoTable, string DateFormat)
        {
            // Reused for each element.
            string[] temp = new string[2];
            // 17 slots; slot 11 is filled after the loop.
            object[] recordData = new object[17];
            // Auditor holds the order id from 222 and is what the method returns.
            string Auditor = "";

            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "222":
                        recordData[0] = temp[1];
                        Auditor = temp[1];
                        break;
                    case "245":
                        recordData[1] = temp[1];
                        break;
                    case "14":
                        // Tag 14 is stored as it came, with no symbol lookup.
                        recordData[2] = temp[1];
                        break;
                    case "287":
                        // 287 is the status tag, the one AuditList_Broker_Request sends as a
                        // filter.
                        recordData[3] = temp[1];
                        break;
                    case "118":
                        recordData[4] = temp[1];
                        break;
                    case "122":
                        recordData[5] = temp[1];
                        break;
                    case "119":
                        recordData[6] = temp[1];
                        break;
                    case "121":
                        recordData[7] = temp[1];
                        break;
                    case "135":
                        try
                        {
                            recordData[8] = DateTime.Parse(ConvertToDateTimeFormat(temp[1], DateFormat));
                        }
                        catch { }
                        break;
                    case "123":
                        recordData[9] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                    case "120":
                        recordData[10] = temp[1];
                        break;
                    case "261":
                        // Slots 12 to 16 take 261, 267, 259, 130 and 127.
                        recordData[12] = temp[1];
                        break;
                    case "267":
                        recordData[13] = temp[1];
                        break;
                    case "259":
                        recordData[14] = temp[1];
                        break;
                    case "130":
                        recordData[15] = temp[1];
                        break;
                    case "127":
                        recordData[16] = temp[1];
                        break;

                }
            }
            // Column 11 = quantity × price. Example: 100 × 2.5 = 250. A missing or unparseable
            // value throws to the caller, because this line is outside the try.
            recordData[11] = double.Parse(recordData[10].ToString()) * double.Parse(recordData[7].ToString());
            try
            {
                // No key is set here.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
            return Auditor;
        }

        /// <summary>
        /// Header, 222, 245, 261.
        /// </summary>
        public string Audit_Message(string StandardHeader, string orderID, string CustomerID, string BrokerID)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            // The order id comes first.
            msgBody.Append("222=" + orderID + "\u0001");//OrderID
            msgBody.Append("245=" + CustomerID + "\u0001");//CustomerID
            msgBody.Append("261=" + BrokerID + "\u0001");//BrokerID

            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Header, 245, 261, 287, 166, 167.
        /// </summary>
        public string AuditList_Broker_Request(string StandardHeader, string customerID, string BrokerID, string status, string startDate, string endDate)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("245=" + customerID + "\u0001");//CustomerID
            msgBody.Append("261=" + BrokerID + "\u0001");//BrokerID
            // The status filter sits between the ids and the dates.
            msgBody.Append("287=" + status + "\u0001");//Status
            msgBody.Append("166=" + startDate + "\u0001");//startDate
            msgBody.Append("167=" + endDate + "\u0001");//endDate

            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        
        /// <summary>
        /// Header plus 245.
        /// </summary>
        public string CustomerIfo_Request(string StandardHeader, string customerID)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("245=" + customerID + "\u0001");//CustomerID

            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        
        /// <summary>
        /// Appends one customer-info row. It adds a "Branch" row, holding the branch from 288, only
        /// when the table has no Branch row yet, so the branch appears once per table.
        /// </summary>
        public void CustomerInfo_Message(string[] DataToProcess, DataTable data)
        {
            // Reused for each element.
            string[] temp = new string[2];
            // Four slots: row number, customer, type, value.
            object[] recordData = new object[4];

            // Copied into the branch row.
            string customer = "";
            // Stays "" when 288 is absent.
            string branch = "";
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "245":
                        recordData[1] = temp[1];
                        customer = temp[1];
                        break;
                    case "293":
                        recordData[2] = temp[1];
                        break;
                    case "38":
                        recordData[3] = temp[1];
                        break;
                    case "288":
                        // Kept only for the branch row, not for the customer row.
                        branch = temp[1];
                        break;
                }
                // The row number is recalculated on each pass. It is the same value every time
                // because the table does not change inside the loop.
                recordData[0] = data.Rows.Count + 1;
            }
            try
            {
                // Appended; there is no merge.
                data.Rows.Add(recordData);
                // Set when any row's Type reads branch.
                bool isFound = false;
                for (int s = 0; s < data.Rows.Count; s++)
                {
                    // The comparison is case-insensitive.
                    if (data.Rows[s]["Type"].ToString().ToLower() == "branch")
                    {
                        isFound = true;
                        break;
                    }
                }
                if (!isFound)
                {
                    object[] branchData = new object[4];
                    // Numbered after the customer row has been added, so it follows that row.
                    branchData[0] = data.Rows.Count + 1; ;
                    // The branch row carries the same customer id.
                    branchData[1] = customer;
                    branchData[2] = "Branch";
                    branchData[3] = branch;
                    // Adds the second row.
                    data.Rows.Add(branchData);
                }
            }
            catch { }
        }

        /// <summary>
        /// Header, 245, 125.
        /// </summary>
        public string Kick_Out_Customer(string StandardHeader, string customerID, string MessageToCustomer)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("245=" + customerID + "\u0001");//CustomerID
            // The message text is sent as given.
            msgBody.Append("125=" + MessageToCustomer + "\u0001");//MessageToCustomer

            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }
        
        /// <summary>
        /// Header plus 222.
        /// </summary>
        public string Broker_Order_Versions_Request(string StandardHeader, string OrderID)
        {
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("222=" + OrderID + "\u0001");//OrderID

            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Appends one version of an order. Versions are never merged, so each reply adds a row.
        /// </summary>
        public string Broker_Order_Versions(string[] DataToProcess, DataTable data, string DateFormat)
        {
            // Reused for each element.
            string[] temp = new string[2];
            // 16 slots, one per version field.
            object[] recordData = new object[16];
            string OrderID = "";

            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "222":
                        recordData[0] = temp[1];
                        OrderID = temp[1];
                        break;
                    case "310":
                        // 310 goes to slot 1.
                        recordData[1] = temp[1];
                        break;
                    case "245":
                        recordData[2] = temp[1];
                        break;
                    case "14":
                        recordData[3] = temp[1];
                        break;
                    case "142":
                        recordData[4] = temp[1];
                        break;
                    case "118":
                        recordData[5] = temp[1];
                        break;
                    case "121":
                        recordData[6] = temp[1];
                        break;
                    case "210":
                        // Tag 210 fills slot 7 here; PriceTypes uses the same tag for its id
                        // column.
                        recordData[7] = temp[1];
                        break;
                    case "135":
                        try
                        {
                            // The cell stays null when parsing fails.
                            recordData[8] = DateTime.Parse(ConvertToDateTimeFormat(temp[1], DateFormat)); ;
                        }
                        catch { }
                        break;
                    case "123":
                        recordData[9] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                    case "120":
                        recordData[10] = temp[1];
                        break;
                    case "143":
                        recordData[11] = temp[1];
                        break;
                    case "144":
                        recordData[12] = temp[1];
                        break;

                    case "412":
                        // 412 fills slot 13 and 411 slot 14, the reverse of their numeric order.
                        recordData[13] = temp[1];
                        break;
                    case "411":
                        recordData[14] = temp[1];
                        break;
                    case "127":
                        recordData[15] = temp[1];
                        break;
                }
            }
            try
            {
                // Each reply adds a row.
                data.Rows.Add(recordData);
            }
            catch { }
            return OrderID;
        }

        /// <summary>
        /// Same fields as AccountSheetRequest_Broker.
        /// </summary>
        public string ProfitTotalRequest_Broker(string StandardHeader, string startDate, string endDate, bool otherCurrencies, string Currency, string CustomerID)
        {
            StringBuilder message = new StringBuilder();
            string msgBody = "";
            string messageAfterCS = "";

            msgBody = StandardHeader;
            msgBody += ("166=" + startDate + "\u0001"); //startDate
            msgBody += ("167=" + endDate + "\u0001"); //endDate
            msgBody += ("126=" + Currency + "\u0001"); //Currency
            msgBody += ("168=" + otherCurrencies.ToString() + "\u0001"); //otherCurrencies
            msgBody += ("245=" + CustomerID + "\u0001"); //CustomerID
            string length = wGeneric.GetMessageLength(msgBody);

            message.Append(length);

            message.Append(msgBody);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }

        /// <summary>
        /// Header, 166, 167, 14, 245.
        /// </summary>
        public string ProfitDetailsRequest_Broker(string StandardHeader, string startDate, string endDate, string Symbol, string CustomerID)
        {
            StringBuilder message = new StringBuilder();
            string msgBody = "";
            string messageAfterCS = "";

            msgBody = StandardHeader;
            msgBody += ("166=" + startDate + "\u0001"); //startDate
            msgBody += ("167=" + endDate + "\u0001"); //endDate
            msgBody += ("14=" + Symbol + "\u0001"); //Symbol
            msgBody += ("245=" + CustomerID + "\u0001"); //CustomerID
            string length = wGeneric.GetMessageLength(msgBody);

            message.Append(length);

            message.Append(msgBody);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }

        /// <summary>
        /// Same layout as ProfitDetailsRequest_Broker.
        /// </summary>
        public string ShareSheetRequest_Broker(string StandardHeader, string startDate, string endDate , string Symbol , string CustomerID)
        {
            StringBuilder message = new StringBuilder();
            string msgBody = "";
            string messageAfterCS = "";

            msgBody = StandardHeader;
            msgBody += ("166=" + startDate + "\u0001"); //startDate
            msgBody += ("167=" + endDate + "\u0001"); //endDate
            msgBody += ("14=" + Symbol + "\u0001"); //Symbol
            msgBody += ("245=" + CustomerID + "\u0001"); //CustomerID
            string length = wGeneric.GetMessageLength(msgBody);

            message.Append(length);

            message.Append(msgBody);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }

        /// <summary>
        /// Same fields as AccountSheetRequest.
        /// </summary>
        public string ProfitTotalRequest(string StandardHeader, string startDate, string endDate, bool otherCurrencies, string Currency)
        {
            StringBuilder message = new StringBuilder();
            string msgBody = "";
            string messageAfterCS = "";

            msgBody = StandardHeader;
            msgBody += ("166=" + startDate + "\u0001"); //startDate
            msgBody += ("167=" + endDate + "\u0001"); //endDate
            msgBody += ("126=" + Currency + "\u0001"); //Currency
            msgBody += ("168=" + otherCurrencies.ToString() + "\u0001"); //otherCurrencies
            string length = wGeneric.GetMessageLength(msgBody);

            message.Append(length);

            message.Append(msgBody);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }

        /// <summary>
        /// Header, 166, 167, 14.
        /// </summary>
        public string ProfitDetailsRequest(string StandardHeader, string startDate, string endDate, string Symbol)
        {
            StringBuilder message = new StringBuilder();
            string msgBody = "";
            string messageAfterCS = "";

            msgBody = StandardHeader;
            msgBody += ("166=" + startDate + "\u0001"); //startDate
            msgBody += ("167=" + endDate + "\u0001"); //endDate
            msgBody += ("14=" + Symbol + "\u0001"); //Symbol
            string length = wGeneric.GetMessageLength(msgBody);

            message.Append(length);

            message.Append(msgBody);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }

        /// <summary>
        /// Same layout as ProfitDetailsRequest.
        /// </summary>
        public string ShareSheetRequest(string StandardHeader, string startDate, string endDate, string Symbol)
        {
            StringBuilder message = new StringBuilder();
            string msgBody = "";
            string messageAfterCS = "";

            msgBody = StandardHeader;
            msgBody += ("166=" + startDate + "\u0001"); //startDate
            msgBody += ("167=" + endDate + "\u0001"); //endDate
            msgBody += ("14=" + Symbol + "\u0001"); //Symbol
            string length = wGeneric.GetMessageLength(msgBody);

            message.Append(length);

            message.Append(msgBody);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }

        /// <summary>
        /// Same layout and P / CA / T cycle as AcceptPortfolio, driven by profitDetailsSummaryLine
        /// instead of portfolioSummaryLine.
        /// </summary>
        public void AcceptProfitDetails(string[] DataToProcess, DataTable data, DataTable SymbolInfoTable, string language)
        {
            // Reused for each element.
            string[] temp = new string[2];
            DataColumn[] keys = new DataColumn[1];
            keys[0] = data.Columns[0];
            data.PrimaryKey = keys;
            // Thirteen slots, as in AcceptPortfolio.
            object[] recordData = new object[13];

            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "170":
                        recordData[0] = temp[1];
                        break;
                    case "14":
                        recordData[1] = temp[1];
                        if (temp[1] != "")
                        {
                            recordData[2] = getSymbolName(temp[1].Trim(), SymbolInfoTable, language);
                        }
                        else
                        {
                            // This cycle is independent of the portfolio cycle.
                            if (profitDetailsSummaryLine == 0)
                            {
                                recordData[0] = "P";
                                recordData[2] = "Portfolio";
                                profitDetailsSummaryLine++;
                            }
                            else if (profitDetailsSummaryLine == 1)
                            {
                                recordData[0] = "CA";
                                recordData[2] = "Cash Available";
                                profitDetailsSummaryLine++;
                            }
                            else if (profitDetailsSummaryLine == 2)
                            {
                                recordData[0] = "T";
                                recordData[2] = "Total";
                                // Resets after T.
                                profitDetailsSummaryLine = 0;
                            }
                        }
                        break;
                    case "178":
                        recordData[3] = wGeneric.CommaFormatted(temp[1]);
                        break;
                    case "179":
                        recordData[4] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "180":
                        recordData[5] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "181":
                        recordData[6] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "182":
                        recordData[7] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "183":
                        recordData[8] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "184":
                        recordData[9] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "185":
                        recordData[10] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "186":
                        recordData[11] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                    case "187":
                        recordData[12] = wGeneric.NumberFormattedDotAndComma(temp[1]);
                        break;
                }
            }
            try
            {
                // The summary rows are overwritten by each reply.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// The news id is sent under tag 245, the tag the other builders use for the customer id.
        /// </summary>
        public string News_Det_Request(string StandardHeader, string NewsID)
        {
            // Header plus 245.
            StringBuilder message = new StringBuilder();
            string msgBody = "";
            string messageAfterCS = "";

            msgBody = StandardHeader;
            msgBody += ("245=" + NewsID + "\u0001"); //NewsID
            string length = wGeneric.GetMessageLength(msgBody);

            message.Append(length);

            message.Append(msgBody);

            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;

        }

        /// <summary>
        /// Tag 300 carries the end date.
        /// </summary>
        public string GetTradingSummaryReport(string StandardHeader, string endDate, string marketId)
        {
            // Header, 300, 301.
            StringBuilder message = new StringBuilder();
            StringBuilder msgBody = new StringBuilder();
            string messageAfterCS = "";

            msgBody.Append(StandardHeader);//Standard Header
            msgBody.Append("300=" + endDate + "\u0001");//Period
            // The market id goes under 301.
            msgBody.Append("301=" + marketId + "\u0001");//MarketId
            message.Append(wGeneric.GetMessageLength(msgBody.ToString()));
            message.Append(msgBody.ToString());
            messageAfterCS = wGeneric.Checksum(message.ToString());

            return messageAfterCS;
        }

        /// <summary>
        /// Four slots from 301 to 304.
        /// </summary>
        public void AcceptTradingVolumes(string[] DataToProcess, DataTable data, string DateFormat)
        {
            string[] temp = new string[2];
            // Positions follow the table's columns.
            object[] recordData = new object[4];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "301":
                        recordData[0] = temp[1];
                        break;
                    case "302":
                        recordData[1] = temp[1];
                        break;
                    case "303":
                        recordData[2] = temp[1];
                        break;
                    case "304":
                        recordData[3] = temp[1];
                        break;
                }
            }
            try
            {
                // Merge or append depends on the caller's key.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Three slots from 305 to 307.
        /// </summary>
        public void AcceptDailyCommissions(string[] DataToProcess, DataTable data, string DateFormat)
        {
            string[] temp = new string[2];
            object[] recordData = new object[3];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "305":
                        recordData[0] = temp[1];
                        break;
                    case "306":
                        recordData[1] = temp[1];
                        break;
                    case "307":
                        recordData[2] = temp[1];
                        break;
                }
            }
            try
            {
                // The same load pattern.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Tags 310 and 311 mean month-commission fields here; Broker_Order_Versions and the broker
        /// order parsers read the same numbers with other meanings, so the reply type decides which
        /// parser applies.
        /// </summary>
        public void AcceptMonthCommissions(string[] DataToProcess, DataTable data, string DateFormat)
        {
            string[] temp = new string[2];
            object[] recordData = new object[5];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "308":
                        recordData[0] = temp[1];
                        break;
                    case "309":
                        recordData[1] = temp[1];
                        break;
                    case "310":
                        recordData[2] = temp[1];
                        break;
                    case "311":
                        recordData[3] = temp[1];
                        break;
                    case "312":
                        recordData[4] = temp[1];
                        break;
                }
            }
            try
            {
                // Merge depends on the caller's key.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Four slots from 314 to 317.
        /// </summary>
        public void AcceptMonthTradingAverages(string[] DataToProcess, DataTable data, string DateFormat)
        {
            string[] temp = new string[2];
            object[] recordData = new object[4];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "314":
                        recordData[0] = temp[1];
                        break;
                    case "315":
                        recordData[1] = temp[1];
                        break;
                    case "316":
                        recordData[2] = temp[1];
                        break;
                    case "317":
                        recordData[3] = temp[1];
                        break;
                }
            }
            try
            {
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Five slots from 319 to 323.
        /// </summary>
        public void AcceptYearCommissions(string[] DataToProcess, DataTable data, string DateFormat)
        {
            string[] temp = new string[2];
            object[] recordData = new object[5];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "319":
                        recordData[0] = temp[1];
                        break;
                    case "320":
                        recordData[1] = temp[1];
                        break;
                    case "321":
                        recordData[2] = temp[1];
                        break;
                    case "322":
                        recordData[3] = temp[1];
                        break;
                    case "323":
                        recordData[4] = temp[1];
                        break;
                }
            }
            try
            {
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Four slots from 325 to 328.
        /// </summary>
        public void AcceptYearTradingAverages(string[] DataToProcess, DataTable data, string DateFormat)
        {
            string[] temp = new string[2];
            object[] recordData = new object[4];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "325":
                        recordData[0] = temp[1];
                        break;
                    case "326":
                        recordData[1] = temp[1];
                        break;
                    case "327":
                        recordData[2] = temp[1];
                        break;
                    case "328":
                        recordData[3] = temp[1];
                        break;
                }
            }
            try
            {
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Eight slots from 330 to 337.
        /// </summary>
        public void AcceptTodayOrders(string[] DataToProcess, DataTable data, string DateFormat)
        {
            string[] temp = new string[2];
            object[] recordData = new object[8];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "330":
                        recordData[0] = temp[1];
                        break;
                    case "331":
                        recordData[1] = temp[1];
                        break;
                    case "332":
                        recordData[2] = temp[1];
                        break;
                    case "333":
                        recordData[3] = temp[1];
                        break;
                    case "334":
                        recordData[4] = temp[1];
                        break;
                    case "335":
                        recordData[5] = temp[1];
                        break;
                    case "336":
                        recordData[6] = temp[1];
                        break;
                    case "337":
                        recordData[7] = temp[1];
                        break;
                }
            }
            try
            {
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Five slots from 337 to 341.
        /// </summary>
        public void AcceptTodaySymbols(string[] DataToProcess, DataTable data, string DateFormat)
        {
            string[] temp = new string[2];
            object[] recordData = new object[5];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "337":
                        // Tag 337 is slot 0 here but slot 7 in AcceptTodayOrders.
                        recordData[0] = temp[1];
                        break;
                    case "338":
                        recordData[1] = temp[1];
                        break;
                    case "339":
                        recordData[2] = temp[1];
                        break;
                    case "340":
                        recordData[3] = temp[1];
                        break;
                    case "341":
                        recordData[4] = temp[1];
                        break;
                }
            }
            try
            {
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Eight slots from 360 to 367.
        /// </summary>
        public void AcceptGlobalMarketTradings(string[] DataToProcess, DataTable data, string DateFormat)
        {
            string[] temp = new string[2];
            object[] recordData = new object[8];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "360":
                        recordData[0] = temp[1];
                        break;
                    case "361":
                        recordData[1] = temp[1];
                        break;
                    case "362":
                        recordData[2] = temp[1];
                        break;
                    case "363":
                        recordData[3] = temp[1];
                        break;
                    case "364":
                        recordData[4] = temp[1];
                        break;
                    case "365":
                        recordData[5] = temp[1];
                        break;
                    case "366":
                        recordData[6] = temp[1];
                        break;
                    case "367":
                        recordData[7] = temp[1];
                        break;
                }
            }
            try
            {
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
        }

        /// <summary>
        /// Loads one order-book entry and returns its trimmed symbol (tag 107). Tag 100 is read but
        /// not stored.
        /// </summary>
        public string AcceptOrderBook(string[] DataToProcess, DataTable data, string DateFormat)
        {
            // Returned even if the load fails.
            string Symbol = "";
            string[] temp = new string[2];
            // Seven slots: time (101), then 102 to 107; these tags mean something different in
            // MarketDepthPrice.
            object[] recordData = new object[7];
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "100":

                        break;
                    case "101":
                        // Reordered into DateFormat.
                        recordData[0] = ConvertToDateTimeFormat(temp[1], DateFormat);
                        break;
                    case "102":
                        recordData[1] = temp[1];
                        break;
                    case "103":
                        // The trimmed value of 103.
                        recordData[2] = temp[1].Trim();
                        break;
                    case "104":
                        recordData[3] = temp[1];
                        break;
                    case "105":
                        recordData[4] = temp[1];
                        break;
                    case "106":
                        recordData[5] = temp[1];
                        break;
                    case "107":
                        recordData[6] = temp[1];
                        // Trim never returns null, so the ?? fallback is never used.
                        Symbol = temp[1].Trim() ?? "";
                        break;
                }
            }
            try
            {
                // Merge depends on the caller's key.
                data.LoadDataRow(recordData, LoadOption.OverwriteChanges);
            }
            catch { }
            return Symbol;
        }

        /// <summary>
        /// Removes the entry whose OrderNumber matches tag 100 and returns its symbol, or "" when
        /// no entry matches.
        /// </summary>
        public string DeleteOrderBook(string[] DataToProcess, DataTable data)
        {
            // Stays "" when nothing matches.
            string Symbol = "";
            string[] temp = new string[2];
            // The order number from 100.
            string orderNumber = "";
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "100":
                        // The only tag read.
                        orderNumber = temp[1];
                        break;
                }
            }
            try
            {
                // Filters on OrderNumber.
                DataRow[] selectedRow = data.Select("OrderNumber='" + orderNumber + "'");
                if (selectedRow != null && selectedRow.Length != 0)
                {
                    // The new row is never added to the table; only the symbol is taken from it.
                    DataRow deletedRow = data.NewRow();
                    deletedRow["Symbol"] = selectedRow[0]["Symbol"];
                    // The symbol, or "" when the cell is null.
                    Symbol = selectedRow[0]["Symbol"]?.ToString() ?? "";
                    data.Rows.Remove(selectedRow[0]);
                }
                // Accepting changes commits the removal, so the row leaves the table instead of
                // staying as a Deleted row.
                data.AcceptChanges();
            }
            catch { }
            // The removed entry's symbol.
            return Symbol;
        }

        /// <summary>
        /// A replace gives the order a new number (101) with new quantity and price. Time, book id,
        /// side and symbol are carried over from the old row.
        /// </summary>
        public string ReplaceOrderBook(string[] DataToProcess, DataTable data)
        {
            // Stays "" when nothing matches.
            string Symbol = "";
            string[] temp = new string[2];
            // The number of the order being replaced.
            string orderNumberOld = "";
            string quantity = "";
            string price = "";
            // The new number from 101.
            string orderNumberNew = "";
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "100":
                        orderNumberOld = temp[1];
                        break;
                    case "101":
                        orderNumberNew = temp[1];
                        break;
                    case "102":
                        quantity = temp[1];
                        break;
                    case "103":
                        price = temp[1];
                        break;

                }
            }
            try
            {
                // Filters on the old number.
                DataRow[] selectedRow = data.Select("OrderNumber='" + orderNumberOld + "'");
                if (selectedRow != null && selectedRow.Length != 0)
                {
                    DataRow updatedRow = data.NewRow();
                    // The time is copied from the old row.
                    updatedRow["OrderTime"] = selectedRow[0]["OrderTime"];
                    updatedRow["OrderBookID"] = selectedRow[0]["OrderBookID"];
                    // The new number takes its place.
                    updatedRow["OrderNumber"] = orderNumberNew;
                    updatedRow["OrderVerb"] = selectedRow[0]["OrderVerb"];
                    // The quantity and price come from the message.
                    updatedRow["Quantity"] = quantity;
                    updatedRow["Price"] = price;
                    updatedRow["Symbol"] = selectedRow[0]["Symbol"];
                    Symbol = selectedRow[0]["Symbol"]?.ToString() ?? "";
                    // The new row is added before the old one is removed. If the add fails, for
                    // example on a key clash, the old row is kept.
                    data.Rows.Add(updatedRow);
                    data.Rows.Remove(selectedRow[0]);
                }
                data.AcceptChanges();
            }
            catch { }
            // The symbol, or "".
            return Symbol;
        }

        /// <summary>
        /// Applies an execution: the filled quantity (101) is subtracted from the matching entry,
        /// and the entry is removed once nothing remains. orderprice returns the traded price, or
        /// the entry's own price when tag 102 is empty or "0".
        /// </summary>
        public string ExecutedOrderBook(string[] DataToProcess, DataTable data, out string orderprice)
        {
            // Reused for each element.
            string[] temp = new string[2];
            string Symbol = "";
            string orderIDOld = "";
            string quantity = "";
            string price = "";
            // orderprice is cleared first, so every path leaves it assigned.
            orderprice = "";
            for (int i = 0; i < DataToProcess.Length; i++)
            {
                temp = DataToProcess[i].Split('=');

                switch (temp[0])
                {
                    case "100":
                        // The number of the executed order.
                        orderIDOld = temp[1];
                        break;
                    case "101":
                        // The filled quantity.
                        quantity = temp[1];
                        break;
                    case "102":
                        // The traded price, which may be empty.
                        price = temp[1];
                        break;

                }
            }
            try
            {
                // Filters on OrderNumber.
                DataRow[] selectedRow = data.Select("OrderNumber='" + orderIDOld + "'");
                if (selectedRow != null && selectedRow.Length != 0)
                {
                    // Example: 500 remaining − 200 filled leaves 300. Both values are parsed with
                    // double.Parse, so an empty or non-numeric quantity throws, and the outer
                    // catch skips the rest.
                    selectedRow[0]["Quantity"] = ((double.Parse(selectedRow[0]["Quantity"]?.ToString() ?? "")) - (double.Parse(quantity))).ToString() ?? "";
                    // Read after the quantity update.
                    Symbol = selectedRow[0]["Symbol"]?.ToString() ?? "";
                    if (price == "" || price == "0")
                    {
                        // Falls back to the entry's own price.
                        price = selectedRow[0]["Price"]?.ToString() ?? "";
                    }
                    // Zero or below removes the entry, so an overfill does not leave a negative
                    // quantity.
                    if (double.Parse(selectedRow[0]["Quantity"]?.ToString() ?? "") <= 0)
                        data.Rows.Remove(selectedRow[0]);
                }
                // When no entry matches, nothing changes and orderprice still gets tag 102's value
                // as it came.
                data.AcceptChanges();
                // Set only after the update succeeds. On failure the out value stays "".
                orderprice = price;
                object[] lastTradeRow = { orderIDOld, price, quantity, double.Parse(quantity) * double.Parse(price), Symbol, null };
                try
                {
                    data.Rows.Add(selectedRow);
                }
                catch { }
            }
            catch (Exception) { }
            // "" when no entry matched or when processing failed before the symbol was read.
            return Symbol;
        }
        #endregion
    }
}
