/*
 * Builds delimited tag=value message text for a market-watch server and reads trading, index,
 * insider, market-state and balance data from three SQL Server databases. Most public builder
 * methods take a string array, pair each position with a fixed numeric tag through GenerateTag,
 * and return the concatenated body. The MarketWatch_FinalRecord overloads and the framed
 * ShareBalance overloads wrap such a body with header tags, a length prefix and a checksum
 * computed by WindowsGenericDLL. The data methods share one SqlConnection per database: they open
 * it on demand, run parameterized queries and return ArrayLists. On any error they close the
 * connection and rethrow. CustomerCurrencyExchange is the only method that writes, inside a
 * transaction, and uses the key generators, which query on their own connections.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

using ConnectionDLL;
using windowsGenericDLL;

namespace windowsGenericServerDLL
{
    /// <summary>
    /// Each instance holds its own connection objects and helper, so the connection-state checks
    /// and open/close calls in the data methods act only on this instance's connections. Calls that
    /// overlap on one instance share those same SqlConnection objects.
    /// </summary>
    public class WindowsGenericServerDLL
    {
        /// <summary>
        /// Set by both constructors. The default constructor reads all three connection strings
        /// from it, while the path constructor reads them from a second Connection object instead.
        /// </summary>
        private ConnectionDLL.Connection connectionDLL;
        /// <summary>
        /// Used by GetIndexHistorical, GetMarketState, GetInsiderInfo and the ETM2 side of
        /// GetTransactionHistorical. Each of them opens it only if its State is Closed.
        /// </summary>
        private SqlConnection connectionETM2;
        /// <summary>
        /// Read by GetSymbolHistorical and by the historical-table branches of
        /// GetTransactionHistorical.
        /// </summary>
        private SqlConnection connectionHistoricalEngine;
        /// <summary>
        /// Used only by CustomerCurrencyExchange, which opens it whenever its State is anything
        /// other than Open and runs all its reads and writes in one transaction on it.
        /// </summary>
        private SqlConnection connectionOMS;
        private String connStringETM2;
        private String connStringHistoricalEngine;
        /// <summary>
        /// Passed to GeneratePrimaryKey, which builds a separate SqlConnection from it, so key
        /// lookups do not run on connectionOMS or inside its transaction.
        /// </summary>
        private String connStringOMS;
        /// <summary>
        /// Provides GetMessageLength and Checksum, which every framing method calls in that order:
        /// length first over the body, then checksum over the length-prefixed text.
        /// </summary>
        private WindowsGenericDLL genericDLL = new WindowsGenericDLL(); 

        /// <summary>
        /// Looks up the three connection strings by the names "ETM2", "HistoricalEngine" and "OMS"
        /// from a Connection created without a path. It builds an unopened SqlConnection for each,
        /// so no database is contacted until a data method runs.
        /// </summary>
        public WindowsGenericServerDLL()
        {
            connectionDLL = new ConnectionDLL.Connection();
            String connection = connectionDLL.GetConnectionString("ETM2");
            connStringETM2 = connection;
            // Constructing a SqlConnection does not open it. The first data method to run opens
            // it.
            connectionETM2 = new SqlConnection(connection);

            connection = connectionDLL.GetConnectionString("HistoricalEngine");
            connStringHistoricalEngine = connection;
            connectionHistoricalEngine = new SqlConnection(connection);
            
            connection = connectionDLL.GetConnectionString("OMS");
            connStringOMS = connection;
            connectionOMS = new SqlConnection(connection);

        }

        /// <summary>
        /// Same setup as the default constructor, but the Connection objects are given serverPath,
        /// so the connection strings come from whatever location that path selects.
        /// </summary>
        public WindowsGenericServerDLL(String serverPath)
        {
            connectionDLL = new ConnectionDLL.Connection(serverPath);
            // This second Connection receives the path with a trailing backslash appended. All
            // three connection strings below are read from this object, not from connectionDLL.
            Connection con = new Connection(serverPath + "\\");

            String connection = con.GetConnectionString("ETM2");
            connStringETM2 = connection;
            connectionETM2 = new SqlConnection(connection);
            connection = con.GetConnectionString("HistoricalEngine");
            connStringHistoricalEngine = connection;
            connectionHistoricalEngine = new SqlConnection(connection);
            connection = con.GetConnectionString("OMS");
            connStringOMS = connection;
            connectionOMS = new SqlConnection(connection);
        }

        /// <summary>
        /// Builds a record body whose first tag, 13, carries subType, followed by a fixed tag set
        /// chosen by subType. Any subType other than "1", "2" or "3" yields a body holding only tag
        /// 13. messageValues must be long enough for the case chosen, or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        public String MarketWatch_Record(String subType, String[] messageValues)
        {
            // Generate the header
            StringBuilder record = new StringBuilder();
            // Tag 13 is always written first, so every record body begins with its subtype
            // whatever case follows.
            record.Append(GenerateTag("13", subType));
            
            // Get rest of the tags according to the type of the record
            switch (subType)
            {
                // Common Record tags
                case "1":
                {
                    // Case "1" reads indexes 0 through 23, so the array needs at least 24 entries.
                    record.Append(GenerateTag("14", messageValues[0])); //symbol               Mandatory
                    record.Append(GenerateTag("15", messageValues[1])); //symbolNameL          Optional
                    record.Append(GenerateTag("16", messageValues[2])); //symbolNameS          Optional
                    record.Append(GenerateTag("17", messageValues[3])); //hullNum              Optional
                    record.Append(GenerateTag("18", messageValues[4])); //openingPrice         Mandatory
                    record.Append(GenerateTag("19", messageValues[5])); //openingTime          Mandatory
                    record.Append(GenerateTag("20", messageValues[6])); //closingPrice         Mandatory
                    record.Append(GenerateTag("21", messageValues[7])); //closingTime          Mandatory
                    record.Append(GenerateTag("22", messageValues[8])); //minPrice             Mandatory
                    record.Append(GenerateTag("23", messageValues[9])); //minTime              Mandatory
                    record.Append(GenerateTag("24", messageValues[10])); //maxPrice             Mandatory
                    record.Append(GenerateTag("25", messageValues[11])); //maxTime              Mandatory
                    record.Append(GenerateTag("26", messageValues[12])); //lastTradePrice       Mandatory
                    record.Append(GenerateTag("27", messageValues[13])); //lastTradeTime        Mandatory
                    record.Append(GenerateTag("202", messageValues[14])); //asksize             Mandatory
                    record.Append(GenerateTag("203", messageValues[15])); //bidsize             Mandatory
                    // From here the array is read out of positional order: indexes 21 to 23 go to
                    // tags 409, 410 and 433 before indexes 16 to 20 are written. Callers must
                    // place values by index, not by the order tags appear in the output.
                    record.Append(GenerateTag("409", messageValues[21])); //previousClose           Mandatory
                    record.Append(GenerateTag("410", messageValues[22])); //noOfTrades              Mandatory
                    record.Append(GenerateTag("433", messageValues[23])); //tradingValue             Mandatory
                    record.Append(GenerateTag("28", messageValues[16])); //oldTradingVolume     Mandatory
                    record.Append(GenerateTag("29", messageValues[17])); //oldTradingValue      Mandatory
                    record.Append(GenerateTag("30", messageValues[18])); //oldLastTradePrice    Mandatory
                    record.Append(GenerateTag("31", messageValues[19])); //oldLastTradeTime     Mandatory
                    record.Append(GenerateTag("236", messageValues[20])); //lastAccVolume     Mandatory
                    break;
                }
                // Statistics Record tags
                case "2":
                {
                    // Case "2" reads indexes 0 to 2 into tags 34 to 36. Extra array entries are
                    // ignored.
                    record.Append(GenerateTag("34", messageValues[0])); //indexId        Mandatory
                    record.Append(GenerateTag("35", messageValues[1])); //indexValue     Mandatory
                    record.Append(GenerateTag("36", messageValues[2])); //indexDateTime  Mandatory
                    break;
                }
                // Rejection Record tags
                case "3":
                {
                    // Case "3" reads indexes 0 to 7 into the consecutive tags 37 to 44.
                    record.Append(GenerateTag("37", messageValues[0])); //rejectterCompId   Mandatory
                    record.Append(GenerateTag("38", messageValues[1])); //rejMessageType    Mandatory
                    record.Append(GenerateTag("39", messageValues[2])); //rejType           Mandatory
                    record.Append(GenerateTag("40", messageValues[3])); //rejReason         Mandatory
                    record.Append(GenerateTag("41", messageValues[4])); //rejExplanation    Mandatory
                    record.Append(GenerateTag("42", messageValues[5])); //sessionRejectReason Mandatory
                    record.Append(GenerateTag("43", messageValues[6])); //badMessageReceived  Mandatory
                    record.Append(GenerateTag("44", messageValues[7])); //badFieldTag         Mandatory
                    break;
                }
            }
            // With no matching case the switch adds nothing, so the result is just the tag 13
            // pair.
            return record.ToString();
        }

        /// <summary>
        /// Frames a body as a complete message. Tags 2 (sequence number) and 3 (message type) are
        /// placed before the body. GetMessageLength is applied to that combined text and its result
        /// is put in front, and the whole string is then passed to Checksum, whose result is
        /// returned.
        /// </summary>
        public String MarketWatch_FinalRecord(int sequenceNumber, String messageType, String messageBody)
        {
            StringBuilder message = new StringBuilder();
            String messageRest = "";
            // Generate Standard Header elements
		    messageRest = GenerateTag("2", sequenceNumber.ToString());
            messageRest += GenerateTag("3", messageType);
            messageRest += messageBody;
            // Calculate the Length and add it to the message
            String messageLength = genericDLL.GetMessageLength(messageRest);
            // The length is computed over the header tags plus body only, so the length text
            // itself is never counted in the value it reports.
            message.Append(messageLength);
            message.Append(messageRest);
            // Calculate the checksum and add it to the end of the message
            String str = genericDLL.Checksum(message.ToString());
            // The returned value is exactly what Checksum produces for the length-prefixed
            // message. Any trailer or change it makes is defined there.
            return str;
        }

        /// <summary>
        /// Same framing as the two-header overload, with the client address, port and account
        /// number added as tags 4, 5 and 6 between the message type and the body. They therefore
        /// fall inside the span measured by GetMessageLength.
        /// </summary>
        public String MarketWatch_FinalRecord(int sequenceNumber, String messageType, String clientIPAddress, String clientPortNumber, String clientAccountNumber,
            String messageBody)
        {
            StringBuilder message = new StringBuilder();
            String messageRest = "";
            // Generate Standard Header elements
            messageRest = GenerateTag("2", sequenceNumber.ToString());
            // Header order is fixed: 2, 3, 4, 5, 6, then the body. The length and checksum are
            // computed after all of them are in place.
            messageRest += GenerateTag("3", messageType);
            messageRest += GenerateTag("4", clientIPAddress);
            messageRest += GenerateTag("5", clientPortNumber);
            messageRest += GenerateTag("6", clientAccountNumber);
            messageRest += messageBody;
            // Calculate the Length and add it to the message
            String messageLength = genericDLL.GetMessageLength(messageRest);
            message.Append(messageLength);
            message.Append(messageRest);
            // Calculate the checksum and add it to the end of the message
            String str = genericDLL.Checksum(message.ToString());
            return str;
        }

        /// <summary>
        /// Produces a lighter frame with no length prefix and no checksum. It holds tag 247 with
        /// the literal value "TIC", tag 3 with the message type, the body, and a single 0x02
        /// character at the end.
        /// </summary>
        public String MarketWatch_FinalRecord(String messageType, String messageBody)
        {
            StringBuilder message = new StringBuilder();
            // Generate Standard Header elements
            message.Append(GenerateTag("247","TIC"));
            message.Append(GenerateTag("3", messageType));
            message.Append(messageBody);
            // The 0x02 character follows the body's last 0x01 separator, so it is the final
            // character of the returned string.
            message.Append((char)0x02);
            return message.ToString();
        }

        /// <summary>
        /// Emits tags 283, 400, 419 and 420 from indexes 0 to 3. Any shorter array throws.
        /// </summary>
        public String General_Settings_Message(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("283", messageValues[0]));
            record.Append(GenerateTag("400", messageValues[1]));
            record.Append(GenerateTag("419", messageValues[2]));
            record.Append(GenerateTag("420", messageValues[3]));
            return record.ToString();
        }

        /// <summary>
        /// Writes index 0 as tag 282, then numbers every later value from tag 295 upward. A
        /// four-value array produces tags 282, 295, 296 and 297. An empty array throws on index 0,
        /// and a one-value array yields only tag 282.
        /// </summary>
        public String Broker_Settings_Message(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("282", messageValues[0]));
            // The post-increment in the loop hands out 295 first, then 296, and so on, so tag
            // numbers stay consecutive with no gaps.
            int tagValue = 295;
            for (int i = 1; i < messageValues.Length; i++)
                record.Append(GenerateTag((tagValue++).ToString(), messageValues[i]));
            return record.ToString();
        }

        /// <summary>
        /// Four fixed tags, 172, 121, 120 and 191, taken from indexes 0 to 3 in that order. The tag
        /// numbers are not ascending, so the index-to-tag mapping must be kept as written.
        /// </summary>
        public String MarketWatch_Bill_Tickets(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("172", messageValues[0]));
            record.Append(GenerateTag("121", messageValues[1]));
            record.Append(GenerateTag("120", messageValues[2]));
            record.Append(GenerateTag("191", messageValues[3]));
            return record.ToString();
        }

        /// <summary>
        /// Index 0 becomes tag 14. Every later value gets consecutive tags starting at 47. Six
        /// values produce tags 14, 47, 48, 49, 50 and 51, so the tag range grows with the array
        /// length and has no upper cap here.
        /// </summary>
        public String MarketWatch_DepthByOrder(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            // The counter starts at 47 for index 1, so index i is written with tag 46 + i.
            int tagValue = 47;
            record.Append(GenerateTag("14", messageValues[0]));
            for (int i = 1; i < messageValues.Length; i++)
            {
                record.Append(GenerateTag((tagValue).ToString(), messageValues[i]));
                tagValue++;
            }
            return record.ToString();
        }

        /// <summary>
        /// Same layout as MarketWatch_DepthByOrder but the consecutive tags start at 87. Index i (i
        /// ≥ 1) gets tag 86 + i, so four values give 14, 87, 88 and 89.
        /// </summary>
        public String MarketWatch_DepthByPrice(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            // With a large enough array the counter can run into tag numbers used by other
            // builders in this class. No bound is checked.
            int tagValue = 87;
            record.Append(GenerateTag("14", messageValues[0]));
            for (int i = 1; i < messageValues.Length; i++)
            {
                record.Append(GenerateTag((tagValue).ToString(), messageValues[i]));
                tagValue++;
            }
            return record.ToString();
        }

        /// <summary>
        /// Emits tags 45, 14, 46 and 135 from indexes 0 to 3. Index 3 is the server date and time
        /// text, passed through unchanged.
        /// </summary>
        public String MarketWatch_State(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("45", messageValues[0]));
            record.Append(GenerateTag("14", messageValues[1]));
            record.Append(GenerateTag("46", messageValues[2]));
            // Server Date&Time
            record.Append(GenerateTag("135", messageValues[3]));
            return record.ToString();
        }

        /// <summary>
        /// Numbers every value consecutively from tag 14 with no fixed header, so index i gets tag
        /// 14 + i. Three values give 14, 15 and 16, and an empty array returns an empty string
        /// rather than throwing.
        /// </summary>
        public String MarketWatch_Ticker(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            // Unlike the depth builders, index 0 is included in the loop, so the symbol is not
            // written separately.
            int tagValue = 14;
            for (int i = 0; i < messageValues.Length; i++)
            {
                record.Append(GenerateTag((tagValue).ToString(), messageValues[i]));
                tagValue++;
            }
            return record.ToString();
        }
        
        /// <summary>
        /// Body-only form. It needs four values and returns just the tags, with no header, length
        /// or checksum. The overload that takes separate arguments returns a fully framed message
        /// instead.
        /// </summary>
        public String MarketWatch_ShareBalance(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("14", messageValues[0])); // symbolIdL          Mandatory
            record.Append(GenerateTag("130", messageValues[1])); // shareBalance       Mandatory
            record.Append(GenerateTag("131", messageValues[2])); // pendingSellBalance Mandatory
            record.Append(GenerateTag("132", messageValues[3])); // filledBuyBalance   Mandatory

            return record.ToString();
        }

        /// <summary>
        /// Same four tags as MarketWatch_ShareBalance plus tag 245 from index 4, so a five-entry
        /// array is required.
        /// </summary>
        public String MarketWatch_ShareBalance_Broker(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("14", messageValues[0])); // symbolIdL          Mandatory
            record.Append(GenerateTag("130", messageValues[1])); // shareBalance       Mandatory
            record.Append(GenerateTag("131", messageValues[2])); // pendingSellBalance Mandatory
            record.Append(GenerateTag("132", messageValues[3])); // filledBuyBalance   Mandatory
            record.Append(GenerateTag("245", messageValues[4])); // Customer ID        Mandatory

            return record.ToString();
        }
        
        /// <summary>
        /// Four consecutive tags, 126 to 129, from indexes 0 to 3.
        /// </summary>
        public String MarketWatch_FinancialBalance(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("126", messageValues[0])); // financialBalance      Mandatory
            record.Append(GenerateTag("127", messageValues[1])); // pendingSellBalance     Mandatory
            record.Append(GenerateTag("128", messageValues[2])); // filledBuyBalance       Mandatory
            record.Append(GenerateTag("129", messageValues[3])); // filledSellBalance       Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Adds tag 245 from index 4 after the four balance tags, so it needs five values.
        /// </summary>
        public String MarketWatch_FinancialBalance_Broker(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("126", messageValues[0])); // financialBalance      Mandatory
            record.Append(GenerateTag("127", messageValues[1])); // pendingSellBalance     Mandatory
            record.Append(GenerateTag("128", messageValues[2])); // filledBuyBalance       Mandatory
            record.Append(GenerateTag("129", messageValues[3])); // filledSellBalance       Mandatory
            record.Append(GenerateTag("245", messageValues[4])); // Customer ID        Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Writes the same tags in the same order as MarketWatch_State, so both methods produce
        /// identical output for the same array.
        /// </summary>
        public String MarketWatch_SymbolStateChangeMessage(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("45", messageValues[0]));
            record.Append(GenerateTag("14", messageValues[1]));
            record.Append(GenerateTag("46", messageValues[2]));
            // Server Date&Time
            record.Append(GenerateTag("135", messageValues[3]));
            return record.ToString();
        }

        /// <summary>
        /// Writes tags 126 to 132 from indexes 0 to 6. These numbers are the same ones the balance
        /// builders emit with different field comments, so the tag number alone does not say which
        /// field a value is.
        /// </summary>
        public String MarketWatch_CurrenciesInfo(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("126", messageValues[0])); // currencyId      Mandatory
            record.Append(GenerateTag("127", messageValues[1])); // currencyName    Mandatory
            record.Append(GenerateTag("128", messageValues[2])); // floatingDigits  Mandatory
            record.Append(GenerateTag("129", messageValues[3])); // commissionValue Mandatory
            record.Append(GenerateTag("130", messageValues[4])); // nominalValue    Mandatory
            record.Append(GenerateTag("131", messageValues[5])); // noOfTops        Mandatory
            record.Append(GenerateTag("132", messageValues[6])); // type            Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Needs three values. Tag 126 is followed by tags 133 and 134.
        /// </summary>
        public String MarketWatch_CurrencyRates(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("126", messageValues[0])); // currencyId      Mandatory
            record.Append(GenerateTag("133", messageValues[1])); // currencyRateBuy Mandatory
            record.Append(GenerateTag("134", messageValues[2])); // currencyRateSell Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Output is identical to MarketWatch_CurrencyRates for the same array.
        /// </summary>
        public String MarketWatch_ShamelCurrenciesRates(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("126", messageValues[0])); // currencyId      Mandatory
            record.Append(GenerateTag("133", messageValues[1])); // currencyRateBuy Mandatory
            record.Append(GenerateTag("134", messageValues[2])); // currencyRateSell Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Needs 18 values. Indexes 0 to 11 map to the consecutive tags 145 to 156, and indexes 12
        /// to 17 map to 237 to 242.
        /// </summary>
        public String MarketWatch_MarketInfo(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("145", messageValues[0])); // marketId              Mandatory
            record.Append(GenerateTag("146", messageValues[1])); // marketName            Mandatory
            record.Append(GenerateTag("147", messageValues[2])); // marketNameShort       Mandatory
            record.Append(GenerateTag("148", messageValues[3])); // marketTradingUnit     Mandatory
            record.Append(GenerateTag("149", messageValues[4])); // marketBuyLimit        Mandatory
            record.Append(GenerateTag("150", messageValues[5])); // marketDisclosedLimit  Mandatory
            record.Append(GenerateTag("151", messageValues[6])); // totalNumOfShares      Mandatory
            record.Append(GenerateTag("152", messageValues[7])); // openingTimeSH         Mandatory // m,f
            record.Append(GenerateTag("153", messageValues[8])); // openingTimeMin        Mandatory // m,f
            record.Append(GenerateTag("154", messageValues[9])); // closingTimeSH         Mandatory // m,f
            record.Append(GenerateTag("155", messageValues[10])); // closingTimeMin        Mandatory // m,f
            record.Append(GenerateTag("156", messageValues[11])); // orderSequence         Mandatory
            record.Append(GenerateTag("237", messageValues[12])); // Rotator               Mandatory
            record.Append(GenerateTag("238", messageValues[13])); // ForeignLimit          Mandatory
            record.Append(GenerateTag("239", messageValues[14])); // BreakingNewsRotator   Mandatory
            record.Append(GenerateTag("240", messageValues[15])); // Commission            Mandatory
            record.Append(GenerateTag("241", messageValues[16])); // DefaultCurrency       Mandatory
            record.Append(GenerateTag("242", messageValues[17])); // Margin                Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Three consecutive tags, 157 to 159, from indexes 0 to 2.
        /// </summary>
        public String MarketWatch_SectorInfo(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("157", messageValues[0])); // sectorId              Mandatory
            record.Append(GenerateTag("158", messageValues[1])); // sectorName            Mandatory
            record.Append(GenerateTag("159", messageValues[2])); // sectorNumOfShares     Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Needs ten values. Tag 223 is written first from index 0, ahead of the symbol tag 14 at
        /// index 1.
        /// </summary>
        public String MarketWatch_SymbolInfo(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            // Tag 223 comes before tag 14, so a caller that puts the symbol at index 0 would have
            // it written under tag 223.
            record.Append(GenerateTag("223", messageValues[0])); 
            record.Append(GenerateTag("14", messageValues[1])); // symbolId        Mandatory
            record.Append(GenerateTag("160", messageValues[2])); // symbolName      Mandatory
            record.Append(GenerateTag("161", messageValues[3])); // shareNominalValue Mandatory
            record.Append(GenerateTag("126", messageValues[4])); // currencyId      Mandatory
            record.Append(GenerateTag("145", messageValues[5])); // marketId        Mandatory
            record.Append(GenerateTag("157", messageValues[6])); // sectorId        Mandatory
            record.Append(GenerateTag("236", messageValues[7])); // lastAccVolume     Mandatory
            record.Append(GenerateTag("237", messageValues[8])); // lastaccValue      Mandatory
            record.Append(GenerateTag("238", messageValues[9])); // Mandatory    
            return record.ToString();
        }

        /// <summary>
        /// Same first eight tags as MarketWatch_SymbolInfo, but it stops after tag 236, so an
        /// eight-entry array is enough.
        /// </summary>
        public String MarketWatch_Offline_SymbolInfo(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("223", messageValues[0])); // Symbol Ser Mandatory
            record.Append(GenerateTag("14", messageValues[1])); // symbolId        Mandatory
            record.Append(GenerateTag("160", messageValues[2])); // symbolName      Mandatory
            record.Append(GenerateTag("161", messageValues[3])); // shareNominalValue Mandatory
            record.Append(GenerateTag("126", messageValues[4])); // currencyId      Mandatory
            record.Append(GenerateTag("145", messageValues[5])); // marketId        Mandatory
            record.Append(GenerateTag("157", messageValues[6])); // sectorId        Mandatory
            record.Append(GenerateTag("236", messageValues[7])); // lastAccVolume     Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Needs nine values. Index 1 goes to tag 135 between tags 170 and 171.
        /// </summary>
        public String MarketWatch_AccountSheet(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("170", messageValues[0])); // sheetName          Mandatory
            record.Append(GenerateTag("135", messageValues[1])); // lastViewDate       Mandatory
            record.Append(GenerateTag("171", messageValues[2])); // executedBuyOrders  Optional
            record.Append(GenerateTag("172", messageValues[3])); // executedSellOrders Optional
            record.Append(GenerateTag("173", messageValues[4])); // buyTrans           Optional
            record.Append(GenerateTag("174", messageValues[5])); // sellTrans          Optional
            record.Append(GenerateTag("175", messageValues[6])); // profitGain         Optional
            record.Append(GenerateTag("176", messageValues[7])); // realProfitGain     Optional
            record.Append(GenerateTag("177", messageValues[8])); // unrealProfitGain   Optional
            return record.ToString();
        }

        /// <summary>
        /// Needs twelve values. Index 1 is the symbol under tag 14, and the rest map to the
        /// consecutive tags 178 to 187.
        /// </summary>
        public String MarketWatch_Portfolio(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("170", messageValues[0])); // sheetName    Mandatory
            record.Append(GenerateTag("14", messageValues[1]));// symbol       Mandatory
            record.Append(GenerateTag("178", messageValues[2]));// buyVolume    Optional
            record.Append(GenerateTag("179", messageValues[3]));// buyValue     Optional
            record.Append(GenerateTag("180", messageValues[4]));// sellVolume   Optional
            record.Append(GenerateTag("181", messageValues[5]));// sellValue    Optional
            record.Append(GenerateTag("182", messageValues[6]));// buyNetValue  Optional
            record.Append(GenerateTag("183", messageValues[7]));// sellNetValue Optional
            record.Append(GenerateTag("184", messageValues[8]));// buyNetWA     Optional
            record.Append(GenerateTag("185", messageValues[9]));// sellNetWA    Optional
            record.Append(GenerateTag("186", messageValues[10]));// profitGain   Optional
            record.Append(GenerateTag("187", messageValues[11]));// volume       Optional
            return record.ToString();
        }

        /// <summary>
        /// Needs 26 values (indexes 0 to 25). Tag numbers jump around, for example tag 14 comes
        /// from index 9 and tag 120 from index 11, so the index order must match this listing
        /// exactly.
        /// </summary>
        public String MarketWatch_Bill(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("172", messageValues[0])); // orderSeq             Mandatory
            record.Append(GenerateTag("206", messageValues[1])); // transSeq             Mandatory
            record.Append(GenerateTag("173", messageValues[2])); // transDate            Mandatory
            record.Append(GenerateTag("135", messageValues[3])); // transTime            Mandatory
            record.Append(GenerateTag("126", messageValues[4])); // currencyId           Mandatory
            record.Append(GenerateTag("188", messageValues[5])); // currencyRate         Mandatory
            record.Append(GenerateTag("189", messageValues[6])); // volume               Mandatory
            record.Append(GenerateTag("190", messageValues[7])); // price                Mandatory
            record.Append(GenerateTag("204", messageValues[8])); // priceSide            Mandatory // b,s
            record.Append(GenerateTag("14", messageValues[9])); // symbol               Mandatory
            record.Append(GenerateTag("205", messageValues[10])); // priceType            Mandatory // l,m
            record.Append(GenerateTag("120", messageValues[11])); // scrollIndex          Mandatory
            record.Append(GenerateTag("121", messageValues[12])); // ticketId             Mandatory
            record.Append(GenerateTag("191", messageValues[13])); // TransactionID        Mandatory
            record.Append(GenerateTag("192", messageValues[14])); // TransactionStatus    Mandatory //new b,c,d,o
            record.Append(GenerateTag("193", messageValues[15])); // BillingID            Mandatory
            record.Append(GenerateTag("194", messageValues[16])); // OpenOrderFlag        Mandatory // t,f
            record.Append(GenerateTag("195", messageValues[17])); // Commision            Mandatory
            record.Append(GenerateTag("196", messageValues[18])); // Taxes                Mandatory
            record.Append(GenerateTag("197", messageValues[19])); // NetValue             Mandatory
            record.Append(GenerateTag("288", messageValues[20])); // TransactionFees      Mandatory
            record.Append(GenerateTag("289", messageValues[21])); // StockTax             Mandatory
            record.Append(GenerateTag("290", messageValues[22])); // OtherFees            Mandatory
            record.Append(GenerateTag("291", messageValues[23])); // Volume Type          Mandatory // new f,i
            record.Append(GenerateTag("292", messageValues[24])); // Volume Percentage    Mandatory
            // Tag 293 is not produced, so the output goes from 292 straight to 294.
            record.Append(GenerateTag("294", messageValues[25])); // Immediate            Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Four tags from indexes 0 to 3. Tag 38 here sits between 293 and 288 and is not in
        /// numeric order.
        /// </summary>
        public String MarketWatch_Broker_CustomerContactInformation(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("245", messageValues[0])); // CustomerID             Mandatory
            record.Append(GenerateTag("293", messageValues[1])); // CustomerMobileNumber   Mandatory
            record.Append(GenerateTag("38", messageValues[2])); // eMail                  Mandatory    
            record.Append(GenerateTag("288", messageValues[3])); // Portfolio              Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Emits tags 14, 135, 120 and 121 from indexes 0 to 3.
        /// </summary>
        public String MarketWatch_SymbolHistorical(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("14", messageValues[0])); // Symbol                 Mandatory
            record.Append(GenerateTag("135", messageValues[1])); // Transaction Date       Mandatory
            record.Append(GenerateTag("120", messageValues[2])); // Transaction Price      Mandatory
            record.Append(GenerateTag("121", messageValues[3])); // Quantity                 Mandatory
            return record.ToString();
        }
        /// <summary>
        /// Needs three values, written as tags 199, 135 and 200.
        /// </summary>
        public String MarketWatch_IndexHistorical(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("199", messageValues[0])); // indexId              Mandatory
            record.Append(GenerateTag("135", messageValues[1])); // indexDateTime         Mandatory
            record.Append(GenerateTag("200", messageValues[2])); // indexValue            Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Two tags, 124 and 125, from indexes 0 and 1.
        /// </summary>
        public String MarketWatch_Confirmation(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("124", messageValues[0])); // confID            Mandatory
            record.Append(GenerateTag("125", messageValues[1])); // permission        Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Lookup-table row with three consecutive tags, 210 to 212.
        /// </summary>
        public String MarketWatch_PriceTypes(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("210", messageValues[0])); // priceTypeId      Mandatory
            record.Append(GenerateTag("211", messageValues[1])); // priceTypeName    Mandatory
            record.Append(GenerateTag("212", messageValues[2])); // priceTypeNameS   Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Same shape as MarketWatch_PriceTypes, using tags 213 to 215.
        /// </summary>
        public String MarketWatch_PriceSides(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("213", messageValues[0])); // priceSideId     Mandatory
            record.Append(GenerateTag("214", messageValues[1])); // priceSideName    Mandatory
            record.Append(GenerateTag("215", messageValues[2])); // priceSideNameS   Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Same three-field shape, using tags 216 to 218.
        /// </summary>
        public String MarketWatch_OrderStatusTypes(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("216", messageValues[0])); // orderStatusId   Mandatory
            record.Append(GenerateTag("217", messageValues[1])); // orderStatusName  Mandatory
            record.Append(GenerateTag("218", messageValues[2])); // orderStatusNameS Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Same three-field shape, using tags 219 to 221.
        /// </summary>
        public String MarketWatch_OrderTypes(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("219", messageValues[0])); // orderTypeId   Mandatory
            record.Append(GenerateTag("220", messageValues[1])); // orderTypeName  Mandatory
            record.Append(GenerateTag("221", messageValues[2])); // orderTypeNameS Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Needs 13 values (indexes 0 to 12). The tags run 222, 14, 142, 118, 122, 119, 121, 135,
        /// 123, 120, 143, 144, 235 in that order.
        /// </summary>
        public String MarketWatch_OrdersStatus(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("222", messageValues[0])); // market              Mandatory
            record.Append(GenerateTag("14", messageValues[1])); // symbolIdL             Mandatory
            record.Append(GenerateTag("142", messageValues[2])); // type                  Mandatory
            record.Append(GenerateTag("118", messageValues[3])); // origQty               Mandatory
            record.Append(GenerateTag("122", messageValues[4])); // remainingQty          Mandatory
            record.Append(GenerateTag("119", messageValues[5])); // noOfSqueezed          Mandatory
            record.Append(GenerateTag("121", messageValues[6])); // ticketId              Mandatory
            record.Append(GenerateTag("135", messageValues[7])); // timeStamp             Mandatory
            record.Append(GenerateTag("123", messageValues[8])); // orderStatus           Mandatory
            record.Append(GenerateTag("120", messageValues[9])); // price                 Mandatory
            record.Append(GenerateTag("143", messageValues[10])); // priceType             Mandatory
            record.Append(GenerateTag("144", messageValues[11])); // priceSide             Mandatory
            record.Append(GenerateTag("235", messageValues[12])); // Line Number           Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Needs 20 values. Compared with MarketWatch_OrdersStatus, tag 245 is inserted at index 1,
        /// which shifts every later field by one index, and tags 249, 261, 246, 267, 311 and 288
        /// are added at the end.
        /// </summary>
        public String MarketWatch_Broker_OrdersStatus(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("222", messageValues[0])); // market              Mandatory
            record.Append(GenerateTag("245", messageValues[1])); // CustomerID            Mandatory 
            record.Append(GenerateTag("14", messageValues[2])); // symbolIdL             Mandatory        
            record.Append(GenerateTag("142", messageValues[3])); // type                  Mandatory
            record.Append(GenerateTag("118", messageValues[4])); // origQty               Mandatory
            record.Append(GenerateTag("122", messageValues[5])); // remainingQty          Mandatory
            record.Append(GenerateTag("119", messageValues[6])); // noOfSqueezed          Mandatory
            record.Append(GenerateTag("121", messageValues[7])); // ticketId              Mandatory
            record.Append(GenerateTag("135", messageValues[8])); // timeStamp             Mandatory
            record.Append(GenerateTag("123", messageValues[9])); // orderStatus           Mandatory
            record.Append(GenerateTag("120", messageValues[10])); // price                 Mandatory
            record.Append(GenerateTag("143", messageValues[11])); // priceType             Mandatory
            record.Append(GenerateTag("144", messageValues[12])); // priceSide             Mandatory
            record.Append(GenerateTag("235", messageValues[13])); // Line Number           Mandatory
            record.Append(GenerateTag("249", messageValues[14])); // Status Message        Mandatory
            record.Append(GenerateTag("261", messageValues[15])); // Broker EXCHANGEID     Mandatory
            record.Append(GenerateTag("246", messageValues[16])); // Broker TGID           Mandatory
            record.Append(GenerateTag("267", messageValues[17])); // Broker SeatID         Mandatory
            record.Append(GenerateTag("311", messageValues[18])); // Broker FirmID         Mandatory    
            record.Append(GenerateTag("288", messageValues[19])); // Portfolio ID          Mandatory    
            return record.ToString();
        }

        /// <summary>
        /// Five consecutive tags, 224 to 228, from indexes 0 to 4.
        /// </summary>
        public String MarketWatch_CustomerCommissions(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("224", messageValues[0]));// minimum
            record.Append(GenerateTag("225", messageValues[1]));// additive percentage
            record.Append(GenerateTag("226", messageValues[2]));// maximum
            record.Append(GenerateTag("227", messageValues[3]));// fixed amount
            record.Append(GenerateTag("228", messageValues[4]));// percentage value
            return record.ToString();
        }

        /// <summary>
        /// Output is identical to MarketWatch_CustomerCommissions for the same array.
        /// </summary>
        public String MarketWatch_DealsCommissions(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("224", messageValues[0]));// minimum
            record.Append(GenerateTag("225", messageValues[1]));// additive percentage
            record.Append(GenerateTag("226", messageValues[2]));// maximum
            record.Append(GenerateTag("227", messageValues[3]));// fixed amount
            record.Append(GenerateTag("228", messageValues[4]));// percentage value
            return record.ToString();
        }

        /// <summary>
        /// Two tags: 226 from index 0 and 229 from index 1.
        /// </summary>
        public String MarketWatch_SpecialRatios(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("226", messageValues[0]));// value
            record.Append(GenerateTag("229", messageValues[1]));// ratio
            return record.ToString();
        }

        /// <summary>
        /// Two tags: 227 from index 0 and 230 from index 1.
        /// </summary>
        public String MarketWatch_SpecialRatioTypes(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("227", messageValues[0]));// typeName
            record.Append(GenerateTag("230", messageValues[1]));// typeId
            return record.ToString();
        }

        /// <summary>
        /// Three tags, 234, 244 and 417, from indexes 0 to 2.
        /// </summary>
        public String MarketWatch_Theme(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("234", messageValues[0]));// Tag 1
            record.Append(GenerateTag("244", messageValues[1])); // User Type
            record.Append(GenerateTag("417", messageValues[2])); // isDefault
            return record.ToString();
        }

        /// <summary>
        /// Three tags, 231, 232 and 133, from indexes 0 to 2.
        /// </summary>
        public String MarketWatch_Notification(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("231", messageValues[0]));// title
            record.Append(GenerateTag("232", messageValues[1]));// type
            record.Append(GenerateTag("133", messageValues[2]));// message
            return record.ToString();
        }
        /// <summary>
        /// Needs six values. It shares tags 232 and 133 with MarketWatch_Notification but uses 233
        /// instead of 231 for the title, then adds 413 to 415.
        /// </summary>
        public String MarketWatch_News(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("233", messageValues[0]));// title
            record.Append(GenerateTag("232", messageValues[1]));// type
            record.Append(GenerateTag("133", messageValues[2]));// message
            record.Append(GenerateTag("413", messageValues[3]));// Market
            record.Append(GenerateTag("414", messageValues[4]));// Rotator
            record.Append(GenerateTag("415", messageValues[5]));// Breaking News Rotator
            return record.ToString();
        }

        /// <summary>
        /// Three consecutive tags, 255 to 257.
        /// </summary>
        public String MarketWatch_ShortcutKeys(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("255", messageValues[0]));// type
            record.Append(GenerateTag("256", messageValues[1]));// current
            record.Append(GenerateTag("257", messageValues[2]));// new
            return record.ToString();
        }

        /// <summary>
        /// Needs 17 values (indexes 0 to 16). Index 2 is written as tag 287, and the last two
        /// values reuse tag numbers 127 and 130.
        /// </summary>
        public String MarketWatch_Broker_AuditedOrdersList(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("222", messageValues[0])); // market              Mandatory
            record.Append(GenerateTag("14", messageValues[1])); // symbolIdL             Mandatory
            record.Append(GenerateTag("287", messageValues[2])); // LineNumber            Mandatory
            record.Append(GenerateTag("118", messageValues[3])); // origQty               Mandatory
            record.Append(GenerateTag("122", messageValues[4])); // remainingQty          Mandatory
            record.Append(GenerateTag("119", messageValues[5])); // noOfSqueezed          Mandatory
            record.Append(GenerateTag("121", messageValues[6])); // ticketId              Mandatory
            record.Append(GenerateTag("135", messageValues[7])); // timeStamp             Mandatory
            record.Append(GenerateTag("123", messageValues[8])); // orderStatus           Mandatory
            record.Append(GenerateTag("120", messageValues[9])); // price                 Mandatory
            record.Append(GenerateTag("261", messageValues[10])); // Exchange ID           Mandatory
            record.Append(GenerateTag("267", messageValues[11])); // SEAT ID               Mandatory
            record.Append(GenerateTag("245", messageValues[12])); // CUST ID               Mandatory new
            record.Append(GenerateTag("259", messageValues[13])); // Disclosed Qty         Mandatory
            record.Append(GenerateTag("246", messageValues[14])); // TGID                  Mandatory
            record.Append(GenerateTag("127", messageValues[15])); // Pending Qty           new Mandatory
            record.Append(GenerateTag("130", messageValues[16])); // Filled Qty            new Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Builds tags 251 and 252 from the name and string. The symbols go into a single tag 253
        /// joined by '|', followed by tag 254. For symbols ["A","B","C"] the symbol part is
        /// 253=A|B|C then 0x01. An empty array gives 253= then 0x01. A null array throws when
        /// Length is read.
        /// </summary>
        public String Customization_Message(String customizationName, String customizationString, String[] customizationSymbols, String customizationIsDefault)
        {
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("251", customizationName));
            record.Append(GenerateTag("252", customizationString));
            // Tag 253 is assembled by hand instead of with GenerateTag because several values
            // share one tag.
            String tagList = "253=";
            for (int i = 0; i < customizationSymbols.Length; i++)
            {
                // The separator is added after every symbol except the last, so the list never
                // ends with '|'.
                if (i + 1 == customizationSymbols.Length)
                    tagList += customizationSymbols[i];
                else
                    tagList += customizationSymbols[i] + "|";
            }
            // This closes tag 253 with the same 0x01 separator that GenerateTag uses.
            tagList += (char)1;
            // Tag 254 is also built by hand here. The result has the same shape GenerateTag would
            // give.
            tagList += "254=" + customizationIsDefault + (char)1;
            record.Append(tagList);
            return record.ToString();
        }

        /// <summary>
        /// Two tags: 243 for the confirmation flag and 244 for the user type.
        /// </summary>
        public String Allow_Confirmations(String allowConfirmation, String UserType)
        {
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("243", allowConfirmation));
            record.Append(GenerateTag("244",UserType)); 
            return record.ToString();
        }

        /// <summary>
        /// Two tags: 250 for the speed and 244 for the user type, the same user-type tag as
        /// Allow_Confirmations.
        /// </summary>
        public String RotatorSpeed(String Speed,String userType)
        {
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("250", Speed));
            record.Append(GenerateTag("244", userType));
            return record.ToString();
        }

        /// <summary>
        /// Needs five values, written as tags 120, 121, 135, 265 and 266.
        /// </summary>
        public String MarketWatch_OrderDetailsMessage(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("120", messageValues[0])); // Time              Mandatory
            record.Append(GenerateTag("121", messageValues[1])); // Ticket ID         Mandatory
            record.Append(GenerateTag("135", messageValues[2])); // Trans Time        Mandatory
            record.Append(GenerateTag("265", messageValues[3])); // Cancel Reason     Mandatory // C,E,D
            record.Append(GenerateTag("266", messageValues[4])); // Cancel Description Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Three tags, 261, 267 and 268, from indexes 0 to 2.
        /// </summary>
        public String MarketWatch_BrokerList(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("261", messageValues[0])); // EXCHANGEID     Mandatory
            record.Append(GenerateTag("267", messageValues[1])); // SEATID         Mandatory
            record.Append(GenerateTag("268", messageValues[2])); // Description    Mandatory
            return record.ToString();
        }

        /// <summary>
        /// A single tag 248 holding the caller's text unchanged. Any comma-separated list must
        /// already be formed by the caller.
        /// </summary>
        public String Message_End(String messageTypes)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("248", messageTypes)); // received message type separated by coma   Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Framed form of the share-balance message. The caller's prebuilt standardHeader text
        /// comes first, then tags 14 and 130 to 132. The length prefix is computed over header plus
        /// tags, and the checksum over the whole string.
        /// </summary>
        public String MarketWatch_ShareBalance(String standardHeader, String symbol, String shareBalance, String pendingSell, String filledBuy)
        {
            StringBuilder record = new StringBuilder();
            // Generate Standard Header elements
            String messageRest = "";
            // standardHeader is used verbatim. It must already contain its own tag separators,
            // because nothing is inserted between it and the first tag.
            messageRest = standardHeader;
            messageRest += GenerateTag("14", symbol); // symbolIdL          Mandatory
            messageRest += GenerateTag("130", shareBalance); // shareBalance       Mandatory
            messageRest += GenerateTag("131", pendingSell); // pendingSellBalance Mandatory
            messageRest += GenerateTag("132", filledBuy); // filledBuyBalance   Mandatory

            // Calculate the Length and add it to the message
            String messageLength = genericDLL.GetMessageLength(messageRest);
            record.Append(messageLength);
            record.Append(messageRest);
            // Calculate the checksum and add it to the end of the message
            String str = genericDLL.Checksum(record.ToString());
            return str;
        }

        /// <summary>
        /// Same framing as the five-argument MarketWatch_ShareBalance, with tag 245 for the
        /// customer added last and so included in the measured length.
        /// </summary>
        public String MarketWatch_ShareBalance_Broker(String standardHeader, String symbol, String shareBalance, String pendingSell, String filledBuy,String CustomerId)
        {
            StringBuilder record = new StringBuilder();
            // Generate Standard Header elements
            String messageRest = "";
            messageRest = standardHeader;
            messageRest += GenerateTag("14", symbol); // symbolIdL          Mandatory
            messageRest += GenerateTag("130", shareBalance); // shareBalance       Mandatory
            messageRest += GenerateTag("131", pendingSell); // pendingSellBalance Mandatory
            messageRest += GenerateTag("132", filledBuy); // filledBuyBalance   Mandatory
            messageRest += GenerateTag("245", CustomerId); // CustomerId        Mandatory

            // Calculate the Length and add it to the message
            String messageLength = genericDLL.GetMessageLength(messageRest);
            record.Append(messageLength);
            record.Append(messageRest);
            // Calculate the checksum and add it to the end of the message
            String str = genericDLL.Checksum(record.ToString());
            return str;
        }

        /// <summary>
        /// Four tags, 245, 246, 260 and 276, from indexes 0 to 3.
        /// </summary>
        public String Broker_Customers_List(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("245", messageValues[0])); // CustomerID     Mandatory
            record.Append(GenerateTag("246", messageValues[1])); // CustomerName     Mandatory
            record.Append(GenerateTag("260", messageValues[2])); //Client Account Number     Mandatory
            record.Append(GenerateTag("276", messageValues[3])); // Client type     Mandatory - 'c' corporate , 'o' Organization , 'p' personal
            return record.ToString();
        }

        /// <summary>
        /// Needs 17 values (indexes 0 to 16). Tags 410 to 412, 310 and 210 follow the common order
        /// fields.
        /// </summary>
        public String MarketWatch_OrderVersions_Broker_Message(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("222", messageValues[0])); // market              Mandatory
            record.Append(GenerateTag("245", messageValues[1])); // CutomerID             Mandatory
            record.Append(GenerateTag("14", messageValues[2])); // symbolIdL             Mandatory
            record.Append(GenerateTag("142", messageValues[3])); // type                  Mandatory
            record.Append(GenerateTag("118", messageValues[4])); // origQty               Mandatory
            record.Append(GenerateTag("121", messageValues[5])); // ticketId              Mandatory
            record.Append(GenerateTag("135", messageValues[6])); // timeStamp             Mandatory
            record.Append(GenerateTag("123", messageValues[7])); // orderStatus           Mandatory
            record.Append(GenerateTag("120", messageValues[8])); // price                 Mandatory
            record.Append(GenerateTag("143", messageValues[9])); // priceType             Mandatory
            record.Append(GenerateTag("144", messageValues[10])); // priceSide             Mandatory
            record.Append(GenerateTag("127", messageValues[11])); // Pending Quantity      Mandatory
            record.Append(GenerateTag("410", messageValues[12])); // Activation condition  Mandatory
            record.Append(GenerateTag("411", messageValues[13])); // Trigger price         Mandatory
            record.Append(GenerateTag("412", messageValues[14])); // Activation Time       Mandatory new
            record.Append(GenerateTag("310", messageValues[15])); // Releated order ticket Mandatory new
            record.Append(GenerateTag("210", messageValues[16])); // Order Execution id    Mandatory new
            return record.ToString();
        }

        /// <summary>
        /// Two tags: 275 from index 0 and 277 from index 1.
        /// </summary>
        public String MarketWatch_CurrencyExchangeMode(String[] messageValues)
        {
            // Generate the message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("275", messageValues[0])); // isSpecial Exchange    Mandatory
            record.Append(GenerateTag("277", messageValues[1])); // isSpecial sign         Mandatory
            return record.ToString();
        }

        /// <summary>
        /// Writes only tag 262 from index 0. Extra array entries are ignored.
        /// </summary>
        public String MarketWatch_Fix_ConnectionToMarket_Status(String[] messageValues)
        {
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("262", messageValues[0])); // Status 
            return record.ToString();
        }
        /// <summary>
        /// Output is identical to MarketWatch_Fix_ConnectionToMarket_Status.
        /// </summary>
        public String MarketWatch_Ticker_ConnectionToMarket_Status(String[] messageValues)
        {
            StringBuilder record = new StringBuilder();
            record.Append (GenerateTag("262", messageValues[0])); // Status 
            return record.ToString();
        }

        /// <summary>
        /// Output is identical to the two connection-status builders above. All three write tag 262
        /// alone.
        /// </summary>
        public String Server_SecondarySocket_Status(String[] messageValues)
        {
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("262", messageValues[0])); // Status 
            return record.ToString();
        }
        /// <summary>
        /// A single tag 135 from index 0.
        /// </summary>
        public String MarketWatch_ServerDateTime(String[] messageValues)
        {
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("135", messageValues[0]));
            return record.ToString();
        }

        /// <summary>
        /// Needs 18 values (indexes 0 to 17). Tag numbers are listed out of numeric order, so index
        /// positions must follow this sequence.
        /// </summary>
        public String MarketWatch_Broker_DailyTrades(String[] messageValues)
        {
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("222", messageValues[0]));
            record.Append(GenerateTag("265", messageValues[1]));
            record.Append(GenerateTag("14", messageValues[2]));
            record.Append(GenerateTag("135", messageValues[3]));
            record.Append(GenerateTag("120", messageValues[4]));
            record.Append(GenerateTag("143", messageValues[5]));
            record.Append(GenerateTag("144", messageValues[6]));
            record.Append(GenerateTag("121", messageValues[7]));
            record.Append(GenerateTag("266", messageValues[8]));
            record.Append(GenerateTag("118", messageValues[9]));
            record.Append(GenerateTag("142", messageValues[10]));
            record.Append(GenerateTag("245", messageValues[11]));
            record.Append(GenerateTag("259", messageValues[12]));
            record.Append(GenerateTag("246", messageValues[13]));
            record.Append(GenerateTag("261", messageValues[14]));
            record.Append(GenerateTag("267", messageValues[15]));
            record.Append(GenerateTag("311", messageValues[16]));
            record.Append(GenerateTag("288", messageValues[17]));
            return record.ToString();
        }

        /// <summary>
        /// Four tags, 14, 31, 121 and 120, from indexes 0 to 3.
        /// </summary>
        public String MarketWatch_TransactionHistorical(String[] messageValues)
        {
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("14", messageValues[0]));
            record.Append(GenerateTag("31", messageValues[1]));
            record.Append(GenerateTag("121", messageValues[2]));
            record.Append(GenerateTag("120", messageValues[3]));
            return record.ToString();
        }

        /// <summary>
        /// Returns every INDECIES_STATISTICS row for the index in ascending change-time order, as
        /// IndexHistoricalData items. A null indexID is sent as an empty string, which normally
        /// matches no rows. On success the connection is closed before returning.
        /// </summary>
        public ArrayList GetIndexHistorical(String indexID)
        {
            try
            {
                // Opening only when Closed avoids calling Open on a connection another method left
                // open, which would throw.
                if (connectionETM2.State == ConnectionState.Closed)
                    connectionETM2.Open();

                ArrayList list = new ArrayList();

                SqlCommand cmd = new SqlCommand("Select IndexID,IndexValue,IndexChangeDateTime from INDECIES_STATISTICS where IndexID = @IndexID order by IndexChangeDateTime asc", connectionETM2);
                cmd.Parameters.AddWithValue("@IndexID", indexID ?? "");
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    IndexHistoricalData element = new IndexHistoricalData();
                    element.indexID = reader[0].ToString();
                    element.indexValue = reader[1].ToString();
                    // The stored value is parsed from its text and then written back out with
                    // DateTime.ToString. indexDate therefore follows the current culture's format,
                    // not the database's.
                    DateTime date = DateTime.Parse(reader[2].ToString());
                    element.indexDate = date.ToString();

                    list.Add(element);
                }
                connectionETM2.Close();
                return list;

            }
            catch (Exception ex)
            {
                // On failure the connection is closed and a plain Exception is thrown whose
                // message is the full text of the original, stack trace included. The original
                // exception type is not preserved.
                connectionETM2.Close();
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Takes fromDate and toDate as day/month/year text and returns one entry per trading day
        /// for the symbol: the volume and price of that day's last trade, within the inclusive
        /// range. When both dates are the same day, every trade on that day is returned instead.
        /// Each output date is written as day/month/year.
        /// </summary>
        public ArrayList GetSymbolHistorical(String fromDate, String toDate, String symbolID)
        {
            try
            {
                SqlCommand cmd_transactions;
                SqlDataReader reader_transactions;
                ArrayList list = new ArrayList();
                SymbolHistoricalData element;

                // Swaps the first two slash-separated parts, so day/month/year becomes
                // month/day/year, the order CompareDates reads. Input with fewer than three parts
                // throws IndexOutOfRangeException, which the catch wraps.
                fromDate = fromDate.Split('/')[1] + "/" + fromDate.Split('/')[0] + "/" + fromDate.Split('/')[2];
                toDate = toDate.Split('/')[1] + "/" + toDate.Split('/')[0] + "/" + toDate.Split('/')[2];
                // CompareDates returns 2 when the days match, which switches the loop into
                // single-day mode. If fromDate is after toDate, no date can pass both range checks
                // below, so the list comes back empty.
                int com = CompareDates(fromDate, toDate);
                // Both branches select the same columns for the symbol with no date filter. Rows
                // are filtered by date in the loop, not in SQL.
                if (com == 2)
                {
                    cmd_transactions = new SqlCommand("select SymbolLastTradeVolume,SymbolLastTradePrice,SymbolLastTradeDateTime from Trade_Details_Message where SymbolID = @SymbolID order by SymbolLastTradeDateTime asc ", connectionHistoricalEngine);
                }
                else
                {
                    cmd_transactions = new SqlCommand("select SymbolLastTradeVolume,SymbolLastTradePrice    ,SymbolLastTradeDateTime from Trade_Details_Message where SymbolID = @SymbolID order by SymbolLastTradeDateTime asc ", connectionHistoricalEngine);
                }
                cmd_transactions.Parameters.AddWithValue("@SymbolID", symbolID ?? "");
                if (connectionHistoricalEngine.State == ConnectionState.Closed)
                    connectionHistoricalEngine.Open();
                
                // Rows arrive ordered by trade time ascending. The per-day logic depends on this,
                // since the last row seen for a day is that day's final trade.
                reader_transactions = cmd_transactions.ExecuteReader();

                String lastDate = "";
                String lastVolume = "";
                String lastPrice = "";

                String currentDate = "";
                String currentVolume = "";
                String currentPrice = "";

                String savedCurrentDate = "";
                String savedCurrentVolume = "";
                String savedCurrentPrice = "";
                char c = ' ';
                while (reader_transactions.Read())
                {
                    // Keeps only the text before the first space of the DateTime's string form.
                    // CompareDates then parses that as month/day/year, so this assumes the
                    // DateTime text has that shape.
                    currentDate = reader_transactions["SymbolLastTradeDateTime"].ToString().Split(c)[0];
                    currentVolume = reader_transactions["SymbolLastTradeVolume"].ToString();
                    currentPrice = reader_transactions["SymbolLastTradePrice"].ToString();

                    // In multi-day mode a day is emitted only when a row from a new date arrives.
                    // The first row (lastDate still empty) and rows on the same date only update
                    // the last* values and skip the range check.
                    if ((currentDate != lastDate && lastDate != "") || com == 2)
                    {
                        
                        // Single-day mode treats every row as its own entry, so the current row is
                        // saved as-is.
                        if (com == 2)
                        {
                            savedCurrentDate = currentDate;
                            savedCurrentVolume = currentVolume;
                            savedCurrentPrice = currentPrice;
                            lastDate = currentDate;
                            lastVolume = currentVolume;
                            lastPrice = currentPrice;
                        }
                        else
                        {
                            // At a date change, the saved values are those of the previous row,
                            // which is the last trade of the day that just ended. Example: rows
                            // day A price 5, day A price 6, day B price 7. On reaching B, day A is
                            // emitted with price 6.
                            savedCurrentDate = lastDate;
                            savedCurrentVolume = lastVolume;
                            savedCurrentPrice = lastPrice;
                            lastDate = currentDate;
                            lastVolume = currentVolume;
                            lastPrice = currentPrice;
                        }
                       
                    }
                    else
                        {
                            // Rows on the same date overwrite the last* values, so only the day's
                            // final trade survives. The continue skips the range check for this
                            // row.
                            lastDate = currentDate;
                            lastVolume = currentVolume;
                            lastPrice = currentPrice;
                            continue;
                        }

                    // com1 in {1,2} means the saved date is on or after fromDate. com2 in {1,2}
                    // means toDate is on or after it. Together they give an inclusive range.
                    int com1 = CompareDates(savedCurrentDate, fromDate);
                    int com2 = CompareDates(toDate, savedCurrentDate);

                    if ((com1 == 1 || com1 == 2) && (com2 == 1 || com2 == 2))
                    {
                        element = new SymbolHistoricalData();
                        String[] datearr2 = savedCurrentDate.Split('/');
                        // Swaps the parts back, so the month/day/year date read from the database
                        // is reported as day/month/year, matching the input format.
                        element.date = datearr2[1] + "/" + datearr2[0] + "/" + datearr2[2];
                        element.price = savedCurrentPrice;
                        element.quantitiy = savedCurrentVolume;
                        element.symbol = symbolID;
                        list.Add(element);
                    }
                }

                // The loop emits a day only when the next day begins, so the final day is added
                // here after the loop. In single-day mode every row is already emitted inside the
                // loop, so nothing is added here.
                if (lastDate != "" && com != 2)
                {
                    int com1 = CompareDates(lastDate, fromDate);
                    int com2 = CompareDates(toDate, lastDate);
                    if ((com1 == 1 || com1 == 2) && (com2 == 1 || com2 == 2))
                    {
                        element = new SymbolHistoricalData();
                        String[] datearr2 = lastDate.Split('/');
                        element.date = datearr2[1] + "/" + datearr2[0] + "/" + datearr2[2];
                        element.price = lastPrice;
                        element.quantitiy = lastVolume;
                        element.symbol = symbolID;
                        list.Add(element);
                    }
                }
                connectionHistoricalEngine.Close();
                return list;

            }
            catch (Exception ex)
            {
                connectionHistoricalEngine.Close();
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the object's text in a Windows Forms message box and waits until the user closes
        /// it. A null argument throws on ToString.
        /// </summary>
        private void TestMessageBox(object text)
        {
            MessageBox.Show(text.ToString());
        }

        /// <summary>
        /// Moves fromAmount out of the customer's fromCurrency balance and adds toAmount to their
        /// toCurrency balance, then records the exchange. It returns 0 on success, 1 when the
        /// available fromCurrency balance is too small, and -1 when the customer has no
        /// fromCurrency balance row. The rates and amounts are stored as given. The method does not
        /// check them against each other.
        /// </summary>
        public int CustomerCurrencyExchange(String clientAccountNumber, String fromCurrency, String toCurrency, float fromRate, float toRate, float fromAmount, float toAmount, String date)
        {
            try
            {
                // The transaction needs an open connection, so anything other than Open (such as
                // Closed or Broken) triggers Open.
                if (connectionOMS.State != ConnectionState.Open)
                    connectionOMS.Open();
                // Closing the connection without a commit rolls this transaction back.
                SqlTransaction transaction = connectionOMS.BeginTransaction();
                // Account number plus target currency code forms the key prefix used if a new
                // toCurrency balance row has to be inserted.
                String accountNumber = clientAccountNumber + toCurrency;
                double financeBalance = 0;
                double pendingBalance = 0;
                double filledBalance = 0;
                // UPDLOCK holds an update lock on the source balance row until the transaction
                // ends. Another transaction using UPDLOCK on the same row has to wait before it
                // can read the balance this one is about to change.
                SqlCommand cmd = new SqlCommand("select Financial_Balance, Pending_Orders_Balance_Buy, Filled_Orders_Balance_Sell, Balance_ID from Balances with (UPDLOCK) where Customer_ID_Market = @CustomerID and Currency_ID = @CurrencyID", connectionOMS, transaction);
                cmd.Parameters.AddWithValue("@CustomerID", clientAccountNumber ?? "");
                cmd.Parameters.AddWithValue("@CurrencyID", fromCurrency ?? "");
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    financeBalance = double.Parse(reader["Financial_Balance"].ToString());
                    pendingBalance = double.Parse(reader["Pending_Orders_Balance_Buy"].ToString());
                    filledBalance = double.Parse(reader["Filled_Orders_Balance_Sell"].ToString());

                    // Available funds are the financial balance minus pending buy orders plus
                    // filled sells. Example: 1000 - 200 + 50 = 850, so fromAmount 900 returns 1
                    // and fromAmount 800 continues.
                    double availableBalance = financeBalance - pendingBalance + filledBalance;
                    if (fromAmount > availableBalance)
                    {
                        // Returning here leaves both balances unchanged. The transaction was never
                        // committed and the connection is closed.
                        connectionOMS.Close();
                        return 1;
                    }
                    
                    String balance_id = reader["Balance_ID"].ToString();
                    // The reader must be closed before another command runs on this connection.
                    // Without multiple active result sets enabled in the connection string, a
                    // SqlConnection cannot execute a command while a reader is open.
                    reader.Close();

                    // Only Financial_Balance is reduced. The pending and filled columns used in
                    // the availability check are left as they are.
                    double newFromBalance = financeBalance - fromAmount;
                    cmd = new SqlCommand("update Balances set Financial_Balance = @Balance where Balance_ID = @BalanceID", connectionOMS, transaction);
                    cmd.Parameters.AddWithValue("@Balance", newFromBalance);
                    cmd.Parameters.AddWithValue("@BalanceID", balance_id);
                    cmd.ExecuteNonQuery();

                    // Looks up the target currency row in the same transaction. If it exists its
                    // balance is increased; otherwise a new row is inserted.
                    cmd = new SqlCommand("select Financial_Balance,Balance_ID from Balances where Customer_ID_Market = @CustomerID and Currency_ID = @CurrencyID", connectionOMS, transaction);
                    cmd.Parameters.AddWithValue("@CustomerID", clientAccountNumber ?? "");
                    cmd.Parameters.AddWithValue("@CurrencyID", toCurrency ?? "");
                    reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        financeBalance = double.Parse(reader[0].ToString());
                        balance_id = reader[1].ToString();
                        reader.Close();
                        // Adds toAmount to the existing target balance. Example: balance 300 with
                        // toAmount 150 is updated to 450.
                        double newToBalance = financeBalance + toAmount;
                        cmd = new SqlCommand("update Balances set Financial_Balance = @Balance where Balance_ID = @BalanceID", connectionOMS, transaction);
                        cmd.Parameters.AddWithValue("@Balance", newToBalance);
                        cmd.Parameters.AddWithValue("@BalanceID", balance_id);
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        reader.Close();
                        // The values list is positional, so it depends on the Balances column
                        // order: key, customer, currency, financial balance, then two columns set
                        // to 0.
                        cmd = new SqlCommand("insert into Balances values (@BalanceID, @CustomerID, @CurrencyID, @Amount, 0, 0)", connectionOMS, transaction);
                        // The new Balance_ID is accountNumber followed by one more than the
                        // largest numeric suffix already stored with that prefix, or suffix 0 if
                        // none exist. It is computed on a separate connection outside this
                        // transaction.
                        cmd.Parameters.AddWithValue("@BalanceID", GeneratePrimaryKey(accountNumber, connStringOMS, "Balance_ID", "Balances"));
                        cmd.Parameters.AddWithValue("@CustomerID", clientAccountNumber ?? "");
                        cmd.Parameters.AddWithValue("@CurrencyID", toCurrency ?? "");
                        cmd.Parameters.AddWithValue("@Amount", toAmount);
                        cmd.ExecuteNonQuery();
                    }
                    reader.Close();
                    
                    // Day and month are zero-padded to two digits. Day 7 of month 11 gives
                    // "11/07/" followed by the year, in month/day/year order.
                    String day = System.DateTime.Now.Day.ToString();
                    if (day.Length == 1)
                        day = "0" + day;
                    String month = System.DateTime.Now.Month.ToString();
                    if (month.Length == 1)
                        month = "0" + month;

                    cmd = new SqlCommand("insert into Currency_Exchange values (@ExchangeID, @CustomerID, @ExchangeDate, @FromCurrency, @ToCurrency, @FromRate, @ToRate, @FromAmount, @ToAmount, 'False')", connectionOMS, transaction);
                    // Exchange keys use the bare account number as their prefix, so they are
                    // numbered independently of Balance_ID keys.
                    cmd.Parameters.AddWithValue("@ExchangeID", GeneratePrimaryKey(clientAccountNumber, connStringOMS, "Exchange_ID", "Currency_Exchange"));
                    cmd.Parameters.AddWithValue("@CustomerID", clientAccountNumber ?? "");
                    cmd.Parameters.AddWithValue("@ExchangeDate", month + "/" + day + "/" + System.DateTime.Now.Year.ToString());
                    cmd.Parameters.AddWithValue("@FromCurrency", fromCurrency ?? "");
                    cmd.Parameters.AddWithValue("@ToCurrency", toCurrency ?? "");
                    cmd.Parameters.AddWithValue("@FromRate", fromRate);
                    cmd.Parameters.AddWithValue("@ToRate", toRate);
                    cmd.Parameters.AddWithValue("@FromAmount", fromAmount);
                    cmd.Parameters.AddWithValue("@ToAmount", toAmount);
                    cmd.ExecuteNonQuery();
                    // All three writes, the source debit, the target credit or insert, and the
                    // exchange record, take effect together only at this commit.
                    transaction.Commit();
                    connectionOMS.Close();
                    return 0;
                }
                // Reached when no fromCurrency balance row exists. The transaction is left
                // uncommitted and -1 is returned.
                connectionOMS.Close();
                return -1;
            }
            catch (Exception ex)
            {
                connectionOMS.Close();
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the State column of the first row read from MARKET_STATE_CHANGE_MESSAGE, or an
        /// empty string if the table has no rows. The query has no ORDER BY, so with several rows
        /// the one returned is whichever the server yields first.
        /// </summary>
        public String GetMarketState()
        {
            try
            {
                if (connectionETM2.State == ConnectionState.Closed)
                    connectionETM2.Open();

                SqlCommand cmd = new SqlCommand("select State from MARKET_STATE_CHANGE_MESSAGE", connectionETM2);
                SqlDataReader reader = cmd.ExecuteReader();
                String state = "";
                if (reader.Read())
                {
                    state = reader[0].ToString();
                }

                connectionETM2.Close();
                return state;

            }
            catch (Exception ex)
            {
                connectionETM2.Close();
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Returns trades for a symbol, or for all symbols when symbolID is "ALL" or blank. The
        /// source depends on the date range. If fromDate is today or later, only the ETM2 table is
        /// read. If toDate is today or later, the historical table is read up to the start of today
        /// and then the ETM2 table is read. Otherwise only the historical table is read, for the
        /// requested range.
        /// </summary>
        public ArrayList GetTransactionHistorical(String symbolID, DateTime fromDate, DateTime toDate)
        {
            TransactionsDetails element = new TransactionsDetails();
            ArrayList list = new ArrayList();
            try
            {
                // Both connections are opened before the branch is chosen, even when a branch uses
                // only one of them.
                if (connectionETM2.State == ConnectionState.Closed)
                    connectionETM2.Open();

                if (connectionHistoricalEngine.State == ConnectionState.Closed)
                    connectionHistoricalEngine.Open();

                String query = "";
                // fromDate is compared with its time part included against today at midnight, so
                // any time today selects the ETM2-only branch.
                if (fromDate >= System.DateTime.Today)
                {
                    // A symbolID of "ALL" in any case, or one that is blank after trimming,
                    // selects all symbols. A null symbolID throws on Trim, and the catch wraps
                    // that.
                    if (symbolID.Trim().ToUpper() != "ALL" && symbolID.Trim() != "")
                    {
                        query = "select * from TRADE_STATISTICS where SymbolID = @SymbolID order by SymbolLastTradeDate asc ";
                    }
                    else
                    {
                        query = "select * from TRADE_STATISTICS order by SymbolLastTradeDate asc ";

                    }
                    SqlCommand cmd = new SqlCommand(query, connectionETM2);
                    // @SymbolID is added in every branch, including the all-symbols query text
                    // that does not refer to it. An unused parameter does not change the result.
                    cmd.Parameters.AddWithValue("@SymbolID", symbolID);
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        element.symbol = reader["SymbolID"].ToString();
                        element.price = reader["SymbolLastTradePrice"].ToString();
                        element.volume = reader["SymbolLastTradeVolume"].ToString();
                        // ETM2 rows are cast straight to DateTime, while historical rows below go
                        // through Parse of their string form.
                        element.date = (DateTime)reader["SymbolLastTradeDate"];
                        list.Add(element);
                    }
                    reader.Close();
                }
                else
                {
                    // Drops the time of day from toDate so the comparison is by calendar day. A
                    // toDate of today at any hour takes the mixed branch.
                    DateTime tempDate = new DateTime(toDate.Year, toDate.Month, toDate.Day);
                    if (tempDate >= System.DateTime.Today)
                    {

                        // Historical rows are cut off at the start of today. The
                        // remaining rows come from the ETM2 query below.
                        DateTime tempToDate = System.DateTime.Today;

                        if (symbolID.Trim().ToUpper() != "ALL" && symbolID.Trim() != "")
                        {
                            // The historical range is half-open, at or after fromDate and strictly
                            // before today at midnight. This keeps it from overlapping the ETM2
                            // rows read next.
                            query = "select * from TRADE_STATISTICS where SymbolID = @SymbolID  and SymbolLastTradeDate< @EndDate and SymbolLastTradeDate>= @BeginDate order by SymbolLastTradeDate asc ";
                        }
                        else
                        {
                            query = "select * from TRADE_STATISTICS where SymbolLastTradeDate< @EndDate and SymbolLastTradeDate>= @BeginDate order by SymbolLastTradeDate asc ";

                        }
                        SqlCommand cmd = new SqlCommand(query, connectionHistoricalEngine);

                        cmd.Parameters.AddWithValue("@SymbolID", symbolID);
                        cmd.Parameters.AddWithValue("@EndDate", tempToDate);
                        cmd.Parameters.AddWithValue("@BeginDate", fromDate);
                        SqlDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            element.symbol = reader["SymbolID"].ToString();
                            element.price = reader["SymbolLastTradePrice"].ToString();
                            element.volume = reader["SymbolLastTradeVolume"].ToString();
                            element.date = System.DateTime.Parse(reader["SymbolLastTradeDate"].ToString());
                            list.Add(element);
                        }
                        reader.Close();

                        // The ETM2 part has no date filter. It adds every ETM2 row for the symbol,
                        // or all rows, after the historical rows.
                        if (symbolID.Trim().ToUpper() != "ALL" && symbolID.Trim() != "")
                        {
                            query = "select * from TRADE_STATISTICS where SymbolID = @SymbolID order by SymbolLastTradeDate asc ";
                        }
                        else
                        {
                            query = "select * from TRADE_STATISTICS order by SymbolLastTradeDate asc ";

                        }
                        cmd = new SqlCommand(query, connectionETM2);
                        cmd.Parameters.AddWithValue("@SymbolID", symbolID);
                        reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            element.symbol = reader["SymbolID"].ToString();
                            element.price = reader["SymbolLastTradePrice"].ToString();
                            element.volume = reader["SymbolLastTradeVolume"].ToString();
                            element.date = (DateTime)reader["SymbolLastTradeDate"];
                            list.Add(element);
                        }
                        reader.Close();
                    }
                    else
                    {

                        // Both dates are in the past here, so the historical table alone covers
                        // the range.
                        DateTime tempToDate = toDate;

                        if (symbolID.Trim().ToUpper() != "ALL" && symbolID.Trim() != "")
                        {
                            // Unlike the mixed branch, toDate is inclusive here (<=) and keeps its
                            // time of day. A toDate at midnight therefore includes only trades
                            // stamped exactly at midnight on that day.
                            query = "select * from TRADE_STATISTICS where SymbolID = @SymbolID  and SymbolLastTradeDate<= @EndDate and SymbolLastTradeDate>= @BeginDate order by SymbolLastTradeDate asc ";
                        }
                        else
                        {
                            query = "select * from TRADE_STATISTICS where SymbolLastTradeDate<= @EndDate and SymbolLastTradeDate>= @BeginDate order by SymbolLastTradeDate asc ";

                        }
                        SqlCommand cmd = new SqlCommand(query, connectionHistoricalEngine);

                        cmd.Parameters.AddWithValue("@SymbolID", symbolID);
                        cmd.Parameters.AddWithValue("@EndDate", tempToDate);
                        cmd.Parameters.AddWithValue("@BeginDate", fromDate);
                        SqlDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            element.symbol = reader["SymbolID"].ToString();
                            element.price = reader["SymbolLastTradePrice"].ToString();
                            element.volume = reader["SymbolLastTradeVolume"].ToString();
                            element.date = System.DateTime.Parse(reader["SymbolLastTradeDate"].ToString());
                            list.Add(element);
                        }
                        reader.Close();
                    }
                }
                // On the success path the connections are not closed here and stay open after the
                // method returns.
                return list;

            }
            catch (Exception ex)
            {
                // Both connections are closed on error, whichever branch was running.
                connectionETM2.Close();
                connectionHistoricalEngine.Close();
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Produces tagID, '=', the value and a 0x01 separator, so ("14", "X") gives 14=X followed
        /// by 0x01. A null value becomes empty text through string concatenation, giving 14= then
        /// 0x01 with no exception.
        /// </summary>
        private String GenerateTag(String tagID, String tagValue)
        {
            String tag = tagID + "=" + tagValue + ((char)0x01);
            return tag;
        }

        /// <summary>
        /// Compares two month/day/year dates, ignoring anything after the first space. Returns 1 if
        /// date1 is later, 0 if it is earlier and 2 if both are the same day. Non-numeric parts
        /// make int.Parse throw, and fewer than three slash parts throw IndexOutOfRangeException.
        /// </summary>
        private int CompareDates(String date1, String date2)
        {
            // Removing the time part lets full date-time text such as a database timestamp be
            // compared by day alone.
            date1 = date1.Split(' ')[0];
            date2 = date2.Split(' ')[0];

            // The parts are read as [0] month, [1] day, [2] year. Callers holding day/month/year
            // text must swap the first two parts first.
            int year1 = int.Parse(date1.Split('/')[2]);
            int month1 = int.Parse(date1.Split('/')[0]);
            int day1 = int.Parse(date1.Split('/')[1]);

            int year2 = int.Parse(date2.Split('/')[2]);
            int month2 = int.Parse(date2.Split('/')[0]);
            int day2 = int.Parse(date2.Split('/')[1]);

            // Year is checked first, then month, then day. Equal years with months 3 and 4 return
            // 0 without looking at the days.
            if (year1 > year2)
                return 1;
            if (year1 < year2)
                return 0;
            if (month1 > month2)
                return 1;
            if (month1 < month2)
                return 0;
            if (day1 > day2)
                return 1;
            if (day1 < day2)
                return 0;

            // Reached only when year, month and day all match.
            return 2;
        }

        /// <summary>
        /// Swaps the first two slash-separated parts and keeps the third, so a/b/c becomes b/a/c.
        /// Any parts after the third are dropped. Input with fewer than three parts throws.
        /// </summary>
        private String FlipDate(String date)
        {
            String newDate;
            newDate = date.Split('/')[1];
            newDate += "/";
            newDate += date.Split('/')[0];
            newDate += "/";
            newDate += date.Split('/')[2];
            return newDate;
        }

        /// <summary>
        /// Returns the prefix followed by one more than the largest numeric suffix found among
        /// values in the column that start with the prefix. With existing keys AC4 and AC9, prefix
        /// AC yields AC10. With no match it yields AC0. The column and table names are inserted
        /// into the SQL text directly; only the prefix is a parameter.
        /// </summary>
        private String GeneratePrimaryKey(String dependingColumnValue, String connectionString, String columnName, String inTable)
        {

            SqlConnection tempCon = new SqlConnection(connectionString);
            try
            {
                if (tempCon.State == ConnectionState.Closed)
                    tempCon.Open();
                long max = 0;
                // temp starts at -1 so that with no matching rows the pre-increment below produces
                // suffix 0.
                long temp = -1;
                String key = "";
                String sColumnName = columnName;
                String sInTable = inTable;

                // LIKE with prefix plus '%' matches values that start with the prefix. Any '%' or
                // '_' inside the prefix itself would also act as a wildcard.
                SqlCommand cmd1 = new SqlCommand("select " + sColumnName + " from " + sInTable + " where " + sColumnName + " like @Prefix", tempCon);
                cmd1.Parameters.AddWithValue("@Prefix", dependingColumnValue + "%");
                SqlDataReader reader = cmd1.ExecuteReader();
                while (reader.Read())
                {
                    // Strips the prefix and parses the rest as a long. A matching value whose
                    // remainder is not a whole number makes long.Parse throw, and the method then
                    // fails.
                    String current = reader.GetString(0).Substring(dependingColumnValue.Length, reader.GetString(0).Length - dependingColumnValue.Length);

                    max = long.Parse(current);

                    if (max > temp)
                        temp = max;
                }

                // Pre-increment adds one before concatenation, so a maximum suffix of 9 becomes 10
                // in the returned key.
                key = key + dependingColumnValue + ++temp;
                tempCon.Close();
                return key;
            }
            catch (Exception ex)
            {
                tempCon.Close();
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Returns one more than the column's current maximum, as text, computed with long
        /// arithmetic. On an empty table MAX yields NULL, whose string form is empty, so long.Parse
        /// throws and the method fails.
        /// </summary>
        private String GeneratePrimaryKey(String connectionString, String columnName, String inTable)
        {

            SqlConnection tempCon = new SqlConnection(connectionString);
            try
            {
                if (tempCon.State == ConnectionState.Closed)
                    tempCon.Open();
                String ser = "";
                String sColumnName = columnName;
                String sInTable = inTable;

                // The column and table names are concatenated into the SQL text, so they must be
                // valid identifiers supplied by code.
                SqlCommand cmd1 = new SqlCommand("select max(" + sColumnName + ") from " + sInTable + "" , tempCon);
                SqlDataReader reader = cmd1.ExecuteReader();
                if (reader.Read())
                {
                    ser = reader[0].ToString();
                }

                // Example: a maximum of 41 is read as "41", parsed, incremented and returned as
                // "42".
                long num = long.Parse(ser);
                num++;
                ser = num.ToString();

                tempCon.Close();
                return ser;
            }
            catch (Exception ex)
            {
                tempCon.Close();
                throw new Exception(ex.ToString());
            }
        }

		/// <summary>
		/// Same as the three-argument GeneratePrimaryKey but parses with int, so a maximum above
		/// int.MaxValue throws instead of being incremented. An empty table also throws, because
		/// the NULL maximum parses as empty text.
		/// </summary>
		private String GeneratePrimaryKeyForIntegers(String connectionString, String columnName, String inTable)
		{

			SqlConnection tempCon = new SqlConnection(connectionString);
			try
			{
				if (tempCon.State == ConnectionState.Closed)
					tempCon.Open();
				int ser = 0;
				String sColumnName = columnName;
				String sInTable = inTable;

				SqlCommand cmd1 = new SqlCommand("select max(" + sColumnName + ") from " + sInTable + "" , tempCon);
				SqlDataReader reader = cmd1.ExecuteReader();
				if (reader.Read())
				{
					// An aggregate query returns one row even for an empty table, so this branch
					// always runs. The zero initial value therefore never reaches the return.
					ser = int.Parse(reader[0].ToString());
				}

				// Example: a maximum of 7 gives "8".
				ser++;

				tempCon.Close();
				return ser.ToString();
			}
			catch (Exception ex)
			{
				tempCon.Close();
				throw new Exception(ex.ToString());
			}
		}

        /// <summary>
        /// A single tag 245 from index 0. The same tag number is used for customer IDs in the
        /// broker builders.
        /// </summary>
        public String NewsDetail(String[] messageValues)
        {
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("245", messageValues[0])); // News ID Mandatory
            
            return record.ToString();
        }

        /// <summary>
        /// Returns InsiderInfo rows whose InsiderTransDate lies within fromDate and toDate
        /// inclusive, optionally filtered to one symbol code. Empty or NULL date, price, time and
        /// volume columns leave those element fields unassigned. On success the connection is left
        /// open.
        /// </summary>
        public ArrayList GetInsiderInfo(DateTime fromDate, DateTime toDate, String symbol)
        {
            InsiderInfoDetails element = new InsiderInfoDetails();

            ArrayList list = new ArrayList();
            try
            {
                if (connectionETM2.State == ConnectionState.Closed)
                    connectionETM2.Open();

                String query = "";
                // "ALL" in any case, or a blank symbol, drops the symbol filter. A null symbol
                // throws on Trim and is wrapped by the catch.
                if (symbol.Trim().ToUpper() != "ALL" && symbol.Trim() != "")
                {
                    query = "select * from InsiderInfo where InsiderTransSymbolCode = @Symbol ";
                }
                else
                {
                    query = "select * from InsiderInfo ";

                }
                // The date filter is joined with "and" when the text already has a WHERE clause
                // and with "where" otherwise, so both query shapes stay valid SQL.
                if (query.Contains("where"))
                {
                    query = query + " and InsiderTransDate>= @FromDate and InsiderTransDate<= @ToDate ";
                }
                else
                {
                    query = query + " where InsiderTransDate>= @FromDate and InsiderTransDate<= @ToDate ";
                }
                SqlCommand cmd = new SqlCommand(query, connectionETM2);
                // @Symbol is always added. The all-symbols query does not reference it, which does
                // not affect the result.
                cmd.Parameters.AddWithValue("@Symbol", symbol);
                cmd.Parameters.AddWithValue("@FromDate", fromDate);
                cmd.Parameters.AddWithValue("@ToDate", toDate);
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    element.EmptyTag = reader["EmptyTag"].ToString();
                    element.ID = reader["ID"].ToString();
                    element.InsiderName = reader["InsiderName"].ToString();
                    element.InsiderRelationCode = reader["InsiderRelationCode"].ToString();
                    element.InsiderRelationDescription = reader["InsiderRelationDescription"].ToString();

                    // A database NULL arrives as DBNull, not null, and its string form is empty.
                    // The Trim check is what actually skips NULL columns before the cast.
                    if (reader["InsiderTransDate"] != null && reader["InsiderTransDate"].ToString().Trim() != "")
                        element.InsiderTransDate = (DateTime)reader["InsiderTransDate"];

                    if (reader["InsiderTransPrice"] != null && reader["InsiderTransPrice"].ToString().Trim() != "")
                        element.InsiderTransPrice = Double.Parse(reader["InsiderTransPrice"].ToString().Trim());

                    element.InsiderTransSymbolCode = reader["InsiderTransSymbolCode"].ToString();
                    
                    if (reader["InsiderTransTime"] != null && reader["InsiderTransTime"].ToString().Trim() != "")
                        element.InsiderTransTime = (DateTime)reader["InsiderTransTime"];

                    element.InsiderTransType = reader["InsiderTransType"].ToString();

                    if (reader["InsiderTransVolume"] != null && reader["InsiderTransVolume"].ToString().Trim() != "")
                        element.InsiderTransVolume = (Decimal)reader["InsiderTransVolume"];

                    // Ser is cast directly to int with no NULL check, so a NULL Ser throws
                    // InvalidCastException and the whole call fails.
                    element.Ser = (int)reader["Ser"];

                    list.Add(element);
                }
                reader.Close();

                return list;

            }
            catch (Exception ex)
            {
                connectionETM2.Close();
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Needs twelve values, written in order as the consecutive tags 77776 to 77787.
        /// </summary>
        public String InsiderInfo_CreateMessage(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("77776", messageValues[0]));
            record.Append(GenerateTag("77777", messageValues[1]));
            record.Append(GenerateTag("77778", messageValues[2]));
            record.Append(GenerateTag("77779", messageValues[3]));
            record.Append(GenerateTag("77780", messageValues[4]));
            record.Append(GenerateTag("77781", messageValues[5]));
            record.Append(GenerateTag("77782", messageValues[6]));
            record.Append(GenerateTag("77783", messageValues[7]));
            record.Append(GenerateTag("77784", messageValues[8]));
            record.Append(GenerateTag("77785", messageValues[9]));
            record.Append(GenerateTag("77786", messageValues[10]));
            record.Append(GenerateTag("77787", messageValues[11]));
            return record.ToString();
        }

        /// <summary>
        /// Four consecutive tags, 301 to 304.
        /// </summary>
        public String TradingVolumes(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("301", messageValues[0]));
            record.Append(GenerateTag("302", messageValues[1]));
            record.Append(GenerateTag("303", messageValues[2]));
            record.Append(GenerateTag("304", messageValues[3]));
            return record.ToString();
        }

        /// <summary>
        /// Three consecutive tags, 305 to 307.
        /// </summary>
        public String DailyCommissions(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("305", messageValues[0]));
            record.Append(GenerateTag("306", messageValues[1]));
            record.Append(GenerateTag("307", messageValues[2]));
            return record.ToString();
        }

        /// <summary>
        /// Six consecutive tags, 308 to 313. Tags 310 and 311 are also used by the broker order
        /// builders.
        /// </summary>
        public String MonthCommissions(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("308", messageValues[0]));
            record.Append(GenerateTag("309", messageValues[1]));
            record.Append(GenerateTag("310", messageValues[2]));
            record.Append(GenerateTag("311", messageValues[3]));
            record.Append(GenerateTag("312", messageValues[4]));
            record.Append(GenerateTag("313", messageValues[5]));
            return record.ToString();
        }

        /// <summary>
        /// Five consecutive tags, 314 to 318.
        /// </summary>
        public String MonthTradingAverages(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("314", messageValues[0]));
            record.Append(GenerateTag("315", messageValues[1]));
            record.Append(GenerateTag("316", messageValues[2]));
            record.Append(GenerateTag("317", messageValues[3]));
            record.Append(GenerateTag("318", messageValues[4]));
            return record.ToString();
        }

        /// <summary>
        /// Six consecutive tags, 319 to 324.
        /// </summary>
        public String YearCommissions(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("319", messageValues[0]));
            record.Append(GenerateTag("320", messageValues[1]));
            record.Append(GenerateTag("321", messageValues[2]));
            record.Append(GenerateTag("322", messageValues[3]));
            record.Append(GenerateTag("323", messageValues[4]));
            record.Append(GenerateTag("324", messageValues[5]));
            return record.ToString();
        }

        /// <summary>
        /// Five consecutive tags, 325 to 329.
        /// </summary>
        public String YearTradingAverages(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("325", messageValues[0]));
            record.Append(GenerateTag("326", messageValues[1]));
            record.Append(GenerateTag("327", messageValues[2]));
            record.Append(GenerateTag("328", messageValues[3]));
            record.Append(GenerateTag("329", messageValues[4]));
            return record.ToString();
        }

        /// <summary>
        /// Eight consecutive tags, 330 to 337.
        /// </summary>
        public String TodayOrders(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("330", messageValues[0]));
            record.Append(GenerateTag("331", messageValues[1]));
            record.Append(GenerateTag("332", messageValues[2]));
            record.Append(GenerateTag("333", messageValues[3]));
            record.Append(GenerateTag("334", messageValues[4]));
            record.Append(GenerateTag("335", messageValues[5]));
            record.Append(GenerateTag("336", messageValues[6]));
            record.Append(GenerateTag("337", messageValues[7]));
            return record.ToString();
        }

        /// <summary>
        /// Five consecutive tags starting at 337, the same number TodayOrders uses for its last
        /// value.
        /// </summary>
        public String TodaySymbols(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("337", messageValues[0]));
            record.Append(GenerateTag("338", messageValues[1]));
            record.Append(GenerateTag("339", messageValues[2]));
            record.Append(GenerateTag("340", messageValues[3]));
            record.Append(GenerateTag("341", messageValues[4]));
            return record.ToString();
        }

        /// <summary>
        /// Eight consecutive tags, 360 to 367, from indexes 0 to 7.
        /// </summary>
        public String GlobalMarketTradings(String[] messageValues)
        {
            // Generate the Message
            StringBuilder record = new StringBuilder();
            record.Append(GenerateTag("360", messageValues[0]));
            record.Append(GenerateTag("361", messageValues[1]));
            record.Append(GenerateTag("362", messageValues[2]));
            record.Append(GenerateTag("363", messageValues[3]));
            record.Append(GenerateTag("364", messageValues[4]));
            record.Append(GenerateTag("365", messageValues[5]));
            record.Append(GenerateTag("366", messageValues[6]));
            record.Append(GenerateTag("367", messageValues[7]));
            return record.ToString();
        }
    }
}
