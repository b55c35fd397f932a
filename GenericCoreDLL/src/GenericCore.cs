/*
 * Reads news and notifications for customers and brokers from SQL Server, records which items each
 * one has received, and searches news for administration. The four GetNewsAsArrayList methods
 * share one sequence on the shared connection: read unread notifications (except in the login
 * variants), mark the owner's notifications read, select live news not yet linked to the owner,
 * then insert one link row per returned item so it is not returned again. Dates come from the
 * provider's string form of each column and are rebuilt by hand into month/day/year values. The
 * two GetNews overloads only read and write nothing. Each method opens the connection itself and
 * calls CloseConnection before it returns or rethrows, except the DataTable search, which has no
 * catch.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace GenericCoreDLL
{
	public partial class GenericCore
	{
        /// <summary>
        /// Returns the customer's unread notifications followed by live news it has not yet been
        /// given, and records delivery of both: notifications by setting IsRead, news by adding a
        /// CustNews row per item. The method therefore changes state, and a second call for the
        /// same customer will not return the news or notifications from the first call. Items are
        /// NewsAndNotificationsStruct values in the ArrayList, and isNews tells the two kinds
        /// apart.
        /// </summary>
        public ArrayList GetNewsAsArrayList_Customers(string customerIDMarket)
        {
            try
            {
                // Everything from here runs inside the try, so the catch below also closes the
                // connection if opening it fails.
                OpenConnection();

                SqlCommand cmd;
                SqlDataReader dr;
                ArrayList messages = new ArrayList();

                // Only unread rows that are not fix notifications are returned; both flags are
                // compared with the strings 'True' and 'False'.
                cmd = new SqlCommand("select Notification_ID, Notification, Notification_Date from Notifications where Customer_ID_Market = @CustomerIDMarket and IsRead = 'False' and"
                                    + " IsFixNotification = 'False'", connection);
                // A null ID is bound as an empty string, which matches only rows whose
                // Customer_ID_Market is empty.
                cmd.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                dr = cmd.ExecuteReader();

                NewsAndNotificationsStruct nas;

                while (dr.Read())
                {
                    nas = new NewsAndNotificationsStruct();
                    // For notifications, text holds the message body; for news items further down
                    // it holds the News_ID instead.
                    nas.text = dr["Notification"].ToString();
                    nas.isNews = false;

                    try
                    {
                        // The value is assumed to be month/day/year followed by a time.
                        // Split('/')[2] is the year plus the time, so a 12-hour value splits on
                        // spaces into year, time and AM/PM (three parts) and a 24-hour value into
                        // year and time (two parts).
                        string letsCleanDatetime = dr["Notification_Date"].ToString();

                        string[] tempTime = letsCleanDatetime.Split('/')[2].Split(' ');

                        TimeSpan newTime;

                        // Two parts means a 24-hour time: '14:05:09' gives 14 h 5 min 9 s.
                        if (tempTime.Length == 2)
                        {
                            newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]), int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                        }
                        else if (tempTime.Length == 3)
                        {
                            // Any marker other than exactly 'PM' falls into the AM branch below.
                            if (tempTime[2] == "PM")
                            {
                                // 12 PM stays 12 (noon). Adding 12 would give a TimeSpan of 24 h,
                                // whose Hours is 0, so the DateTime below would be built at
                                // midnight.
                                if (int.Parse(tempTime[1].Split(':')[0]) == 12)
                                {
                                    newTime = new TimeSpan(12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                                else
                                {
                                    // Other PM hours gain 12: '2:05:09 PM' becomes 14:05:09.
                                    newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) + 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                            }
                            else
                            {
                                // Taking the hour modulo 12 maps '12:30:00 AM' to 00:30:00 and
                                // leaves '9:15:00 AM' at 09:15:00.
                                newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) % 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                            }

                        }

                        else
                        {
                            // Any other shape, such as a value with no time part, which splits
                            // into one part, gives midnight.
                            newTime = new TimeSpan(0, 0, 0);
                        }

                        // The year is the text before the space in the third '/' field, the month
                        // is the first field and the day the second. The result is stored as a
                        // string in the current culture's DateTime format, not as a DateTime.
                        nas.Date = new DateTime(int.Parse(letsCleanDatetime.Split('/')[2].Split(' ')[0]), int.Parse(letsCleanDatetime.Split('/')[0]),
                                                int.Parse(letsCleanDatetime.Split('/')[1]), newTime.Hours, newTime.Minutes, newTime.Seconds).ToString();
                    }
                    catch
                    {
                        // Any parse failure, such as a NULL date, whose empty string has no third
                        // '/' field, or a value not in the expected shape, stores the current
                        // local time instead of dropping the item.
                        nas.Date = DateTime.Now.ToString();
                    }

                    messages.Add(nas);

                }

                // The reader has to be closed before the next command runs on the same connection,
                // since SqlConnection allows one open reader at a time unless MARS is enabled.
                dr.Close();

                // Marks every notification of this customer read, not just the rows returned
                // above, so fix notifications and rows added since the select are flagged too.
                cmd = new SqlCommand("update Notifications set IsRead = 'True' where Customer_ID_Market=@CustomerIDMarket", connection);
                cmd.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                cmd.ExecuteNonQuery();


                // Selects published news (Status '2') that has no CustNews row for this customer
                // and is still live. The deadline is News_Date plus the row's Expiry_Date, or plus
                // the NewsExpiary value from Application_settings when Expiry_Date is NULL.
                StringBuilder query = new StringBuilder();
                query.Append("Select \r\n");
                query.Append("News.News, News.News_ID , News.ByBroker, News.News_Date , News.NewsTitle , \r\n");
                // Expired is '1' while GetDate() is on or before the deadline. With Expiry_Date =
                // 0 the deadline equals News_Date, so a past item is reported as '0', and it is
                // kept only by the 'or News.Expiry_Date = 0' condition further down; anything else
                // is '2'.
                query.Append("case when ((GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))))\r\n");
                query.Append("Then '1' Else case when News.Expiry_Date = 0 then '0' Else '2'	end end as [Expired],\r\n");
                query.Append("Is_Rotator\r\n");
                query.Append("from \r\n");
                query.Append("News\r\n");
                query.Append("Left Join Status On Status.Status = News.Status  \r\n");
                query.Append("where News.News_ID is not NULL\r\n");
                // Excluding IDs already in CustNews is what stops the same item from being
                // returned to this customer twice, because the loop below adds a row for each item
                // returned now.
                query.Append("and News_ID not in( select News_ID from CustNews where Customer_ID_Market=@CustomerIDMarket)\r\n");
                query.Append("and (GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings)) or News.Expiry_Date = 0) and News.Status = '2'\r\n");

                cmd = new SqlCommand(query.ToString(), connection);
                cmd.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");

                dr = cmd.ExecuteReader();

                ArrayList unreadNews = new ArrayList();

                while (dr.Read())
                {
                    // Column 1 is News_ID and column 0 is the News body, by the select order.
                    // GetString throws on a NULL body, which fails the whole call through the
                    // outer catch.
                    string News_ID = dr[1].ToString();

                    // Each entry is "body|id". Only the part after the last '|' is parsed later,
                    // so the ID must not contain '|'. A body containing '|' does not affect the
                    // ID, which is the last field.
                    unreadNews.Add(dr.GetString(0) + "|" + News_ID);

                    // News items carry the News_ID in both text and newsID.
                    nas = new NewsAndNotificationsStruct();
                    nas.isNews = true;
                    nas.text = dr["News_ID"].ToString();
                    nas.newsID = News_ID;
                    // ByBroker must render as 'True' or 'False'. Any other value, including the
                    // empty string of a NULL, throws outside the inner try and aborts the call.
                    nas.byBroker = bool.Parse(dr["ByBroker"].ToString());


                    try
                    {
                        // Same hand parsing as for notifications above, applied to News_Date.
                        string letsCleanDatetime = dr["News_Date"].ToString();

                        string[] tempTime = letsCleanDatetime.Split('/')[2].Split(' ');

                        TimeSpan newTime;

                        if (tempTime.Length == 2)
                        {
                            newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]), int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                        }
                        else if (tempTime.Length == 3)
                        {
                            if (tempTime[2] == "PM")
                            {
                                if (int.Parse(tempTime[1].Split(':')[0]) == 12)
                                {
                                    newTime = new TimeSpan(12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                                else
                                {
                                    newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) + 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                            }
                            else
                            {
                                newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) % 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                            }

                        }

                        else
                        {
                            newTime = new TimeSpan(0, 0, 0);
                        }

                        nas.Date = new DateTime(int.Parse(letsCleanDatetime.Split('/')[2].Split(' ')[0]), int.Parse(letsCleanDatetime.Split('/')[0]),
                                                int.Parse(letsCleanDatetime.Split('/')[1]), newTime.Hours, newTime.Minutes, newTime.Seconds).ToString();
                    }
                    catch
                    {
                        nas.Date = DateTime.Now.ToString();
                    }

                    // expiry receives the '1', '0' or '2' code from the query.
                    nas.title = dr["NewsTitle"].ToString();
                    nas.isRotator = dr["Is_Rotator"].ToString();
                    nas.expiry = dr["Expired"].ToString();
                    messages.Add(nas);
                }

                // Closing the reader is required before the loop below, because each iteration
                // runs two more commands on the connection.
                dr.Close();

                // Adds one CustNews row per news item returned above. There is no transaction, so
                // if an iteration throws, the earlier inserts and the IsRead update stay in place.
                foreach (string s in unreadNews)
                {
                    // The default of 1 means an empty CustNews table, where MAX returns NULL,
                    // yields a new ID of 2.
                    int customerNewsID = 1;

                    //Get increment:
                    cmd = new SqlCommand("select max(customer_News_ID) from CustNews", connection);

                    SqlDataReader sdr = cmd.ExecuteReader();

                    if (sdr.Read())
                    {
                        try
                        {
                            // A NULL maximum arrives as DBNull, so the cast throws and the
                            // swallowed exception keeps the default. A column type other than int
                            // would also fall back here. Example: a maximum of 41 inserts ID 42,
                            // and the next item in this loop reads 42 and inserts 43.
                            customerNewsID = (int)sdr[0];
                        }
                        catch { }
                    }

                    sdr.Close();


                    string news = s.Split('|')[0];
                    // The news ID is the text after the last '|'. A non-numeric ID throws here and
                    // stops the remaining inserts.
                    int newsID = int.Parse(s.Substring(s.LastIndexOf('|') + 1));

                    // The insert names no columns, so the values must follow CustNews column
                    // order: new ID, customer, news ID, 'False'. The numbers are concatenated into
                    // the text, while the customer ID is bound as a parameter.
                    cmd = new SqlCommand("insert into CustNews values(" + (customerNewsID + 1).ToString() + ",@CustomerIDMarket," + newsID.ToString() + ",'False')", connection);
                    cmd.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                    cmd.ExecuteNonQuery();
                }

                CloseConnection();

                return messages;
            }
            catch (Exception ex)
            {
                CloseConnection();
                // Rethrows as a plain Exception whose message is the original's full ToString text
                // (type, message and stack trace). The original exception is not attached as
                // InnerException.
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Broker counterpart of GetNewsAsArrayList_Customers. It reads Notification_Broker by
        /// Broker_ID and links delivered news through BrokerNews, in the same order: read, mark
        /// read, select, insert.
        /// </summary>
        public ArrayList GetNewsAsArrayList_Brokers(string brokerID)
        {
            try
            {
                OpenConnection();

                SqlCommand cmd;
                SqlDataReader dr;
                ArrayList messages = new ArrayList();

                // Same unread, non-fix filter as the customer version, keyed on Broker_ID.
                cmd = new SqlCommand("select Notification_ID, Notification, Notification_Date from Notification_Broker where Broker_ID = @BrokerID and IsRead = 'False' and IsFixNotification = 'False'", connection);
                cmd.Parameters.AddWithValue("@BrokerID", brokerID ?? "");
                dr = cmd.ExecuteReader();

                NewsAndNotificationsStruct nas;

                while (dr.Read())
                {
                    nas = new NewsAndNotificationsStruct();
                    nas.text = dr["Notification"].ToString();
                    nas.isNews = false;

                    try
                    {
                        // Same month/day/year parsing and fallback as in the customer method.
                        string letsCleanDatetime = dr["Notification_Date"].ToString();

                        string[] tempTime = letsCleanDatetime.Split('/')[2].Split(' ');

                        TimeSpan newTime;

                        if (tempTime.Length == 2)
                        {
                            newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]), int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                        }
                        else if (tempTime.Length == 3)
                        {
                            if (tempTime[2] == "PM")
                            {
                                if (int.Parse(tempTime[1].Split(':')[0]) == 12)
                                {
                                    newTime = new TimeSpan(12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                                else
                                {
                                    newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) + 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                            }
                            else
                            {
                                newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) % 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                            }

                        }

                        else
                        {
                            newTime = new TimeSpan(0, 0, 0);
                        }

                        nas.Date = new DateTime(int.Parse(letsCleanDatetime.Split('/')[2].Split(' ')[0]), int.Parse(letsCleanDatetime.Split('/')[0]),
                                                int.Parse(letsCleanDatetime.Split('/')[1]), newTime.Hours, newTime.Minutes, newTime.Seconds).ToString();
                    }
                    catch
                    {
                        nas.Date = DateTime.Now.ToString();
                    }

                    messages.Add(nas);

                }

                dr.Close();

                // Flags every notification of this broker read, regardless of IsFixNotification.
                cmd = new SqlCommand("update Notification_Broker set IsRead = 'True' where Broker_ID =@BrokerID", connection);
                cmd.Parameters.AddWithValue("@BrokerID", brokerID ?? "");
                cmd.ExecuteNonQuery();

                StringBuilder query = new StringBuilder();
                query.Append("Select \r\n");
                query.Append("News.News, News.News_ID , News.ByBroker, News.News_Date , News.NewsTitle , \r\n");
                query.Append("case when ((GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))))\r\n");
                query.Append("Then '1' Else case when News.Expiry_Date = 0 then '0' Else '2'	end end as [Expired],\r\n");
                query.Append("Is_Rotator\r\n");
                query.Append("from \r\n");
                query.Append("News\r\n");
                query.Append("Left Join Status On Status.Status = News.Status  \r\n");
                query.Append("where News.News_ID is not NULL\r\n");
                // A BrokerNews row stops the item from being returned to this broker again, as
                // CustNews does for customers.
                query.Append("and News_ID not in( select News_ID from BrokerNews where Broker_ID =@BrokerID)\r\n");
                query.Append("and ( GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings)) or News.Expiry_Date = 0) and News.Status = '2'\r\n");

                cmd = new SqlCommand(query.ToString(), connection);
                cmd.Parameters.AddWithValue("@BrokerID", brokerID ?? "");

                dr = cmd.ExecuteReader();

                ArrayList unreadNews = new ArrayList();

                while (dr.Read())
                {
                    string News_ID = dr[1].ToString();

                    unreadNews.Add(dr.GetString(0) + "|" + News_ID);

                    // Unlike the customer method, newsID is left unset, so the ID is carried only
                    // in text.
                    nas = new NewsAndNotificationsStruct();
                    nas.text = dr["News_ID"].ToString();
                    nas.isNews = true;
                    nas.byBroker = bool.Parse(dr["ByBroker"].ToString());

                    try
                    {
                        string letsCleanDatetime = dr["News_Date"].ToString();

                        string[] tempTime = letsCleanDatetime.Split('/')[2].Split(' ');

                        TimeSpan newTime;

                        if (tempTime.Length == 2)
                        {
                            newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]), int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                        }
                        else if (tempTime.Length == 3)
                        {
                            if (tempTime[2] == "PM")
                            {
                                if (int.Parse(tempTime[1].Split(':')[0]) == 12)
                                {
                                    newTime = new TimeSpan(12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                                else
                                {
                                    newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) + 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                            }
                            else
                            {
                                newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) % 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                            }

                        }

                        else
                        {
                            newTime = new TimeSpan(0, 0, 0);
                        }

                        nas.Date = new DateTime(int.Parse(letsCleanDatetime.Split('/')[2].Split(' ')[0]), int.Parse(letsCleanDatetime.Split('/')[0]),
                                                int.Parse(letsCleanDatetime.Split('/')[1]), newTime.Hours, newTime.Minutes, newTime.Seconds).ToString();
                    }
                    catch
                    {
                        nas.Date = DateTime.Now.ToString();
                    }

                    nas.title = dr["NewsTitle"].ToString();
                    nas.isRotator = dr["Is_Rotator"].ToString();
                    nas.expiry = dr["Expired"].ToString();
                    messages.Add(nas);
                }

                dr.Close();

                foreach (string s in unreadNews)
                {
                    // The default of 1 makes the first ID in an empty BrokerNews table 2.
                    int brokerNewsID = 1;

                    //Get increment:
                    cmd = new SqlCommand("select max(Broker_News_ID) from BrokerNews", connection);

                    SqlDataReader sdr = cmd.ExecuteReader();

                    if (sdr.Read())
                    {
                        try
                        {
                            // DBNull from MAX on an empty table fails the cast and keeps the
                            // default.
                            brokerNewsID = (int)sdr[0];
                        }
                        catch { }
                    }
                    sdr.Close();

                    string news = s.Split('|')[0];

                    int newsID = int.Parse(s.Substring(s.LastIndexOf('|') + 1));

                    // Positional insert in BrokerNews column order: new Broker_News_ID, broker ID,
                    // news ID, 'False'.
                    cmd = new SqlCommand("insert into BrokerNews values(" + (brokerNewsID + 1).ToString() + ",@BrokerID," + newsID.ToString() + ",'False')", connection);
                    cmd.Parameters.AddWithValue("@BrokerID", brokerID ?? "");
                    cmd.ExecuteNonQuery();
                }

                CloseConnection();

                return messages;
            }
            catch (Exception ex)
            {
                CloseConnection();
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Login-time variant for customers. It marks all of the customer's notifications read
        /// without returning any, then returns only live, unseen news flagged Is_Rotator = '1' and
        /// records each item in CustNews.
        /// </summary>
        public ArrayList GetNewsAsArrayList_Customers_LoginMessage(string customerIDMarket)
        {
            try
            {
                OpenConnection();

                SqlCommand cmd;
                SqlDataReader dr;
                ArrayList messages = new ArrayList();

                // This runs before anything is read, so notifications are consumed without
                // appearing in this call's result.
                cmd = new SqlCommand("update Notifications set IsRead = 'True' where Customer_ID_Market=@CustomerIDMarket", connection);
                cmd.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                cmd.ExecuteNonQuery();


                NewsAndNotificationsStruct nas;

                StringBuilder query = new StringBuilder();
                query.Append("Select \r\n");
                query.Append("News.News, News.News_ID , News.ByBroker, News.News_Date , News.NewsTitle , \r\n");
                query.Append("case when ((GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))))\r\n");
                query.Append("Then '1' Else case when News.Expiry_Date = 0 then '0' Else '2'	end end as [Expired],\r\n");
                query.Append("Is_Rotator\r\n");
                query.Append("from \r\n");
                query.Append("News\r\n");
                query.Append("Left Join Status On Status.Status = News.Status  \r\n");
                query.Append("where News.News_ID is not NULL\r\n");
                query.Append("and News_ID not in( select News_ID from CustNews where Customer_ID_Market=@CustomerIDMarket)\r\n");
                query.Append("and (GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings)) or News.Expiry_Date = 0) and News.Status = '2'\r\n");
                // This is the only difference from the news query in GetNewsAsArrayList_Customers:
                // only rotator news is selected.
                query.Append("and News.Is_Rotator = '1';");

                cmd = new SqlCommand(query.ToString(), connection);
                cmd.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");

                dr = cmd.ExecuteReader();

                ArrayList unreadNews = new ArrayList();

                while (dr.Read())
                {
                    string News_ID = dr[1].ToString();

                    // The "body|id" string is split again in the insert loop below, which parses
                    // the ID after the last '|'.
                    unreadNews.Add(dr.GetString(0) + "|" + News_ID);

                    nas = new NewsAndNotificationsStruct();
                    nas.isNews = true;
                    nas.text = dr["News_ID"].ToString();
                    nas.byBroker = bool.Parse(dr["ByBroker"].ToString());

                    try
                    {
                        // Same date parsing as the other methods, with the current time as
                        // fallback.
                        string letsCleanDatetime = dr["News_Date"].ToString();

                        string[] tempTime = letsCleanDatetime.Split('/')[2].Split(' ');

                        TimeSpan newTime;

                        if (tempTime.Length == 2)
                        {
                            newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]), int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                        }
                        else if (tempTime.Length == 3)
                        {
                            if (tempTime[2] == "PM")
                            {
                                if (int.Parse(tempTime[1].Split(':')[0]) == 12)
                                {
                                    newTime = new TimeSpan(12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                                else
                                {
                                    newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) + 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                            }
                            else
                            {
                                newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) % 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                            }

                        }

                        else
                        {
                            newTime = new TimeSpan(0, 0, 0);
                        }

                        nas.Date = new DateTime(int.Parse(letsCleanDatetime.Split('/')[2].Split(' ')[0]), int.Parse(letsCleanDatetime.Split('/')[0]),
                                                int.Parse(letsCleanDatetime.Split('/')[1]), newTime.Hours, newTime.Minutes, newTime.Seconds).ToString();
                    }
                    catch
                    {
                        nas.Date = DateTime.Now.ToString();
                    }

                    nas.title = dr["NewsTitle"].ToString();
                    nas.isRotator = dr["Is_Rotator"].ToString();
                    nas.expiry = dr["Expired"].ToString();
                    messages.Add(nas);
                }

                dr.Close();

                foreach (string s in unreadNews)
                {
                    // The default of 1 gives ID 2 when CustNews is empty.
                    int customerNewsID = 1;

                    //Get increment:
                    cmd = new SqlCommand("select max(customer_News_ID) from CustNews", connection);

                    SqlDataReader sdr = cmd.ExecuteReader();

                    if (sdr.Read())
                    {
                        try
                        {
                            customerNewsID = (int)sdr[0];
                        }
                        catch { }
                    }

                    sdr.Close();


                    string news = s.Split('|')[0];
                    int newsID = int.Parse(s.Substring(s.LastIndexOf('|') + 1));

                    // Positional insert in CustNews column order, as in
                    // GetNewsAsArrayList_Customers.
                    cmd = new SqlCommand("insert into CustNews values(" + (customerNewsID + 1).ToString() + ",@CustomerIDMarket," + newsID.ToString() + ",'False')", connection);
                    cmd.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                    cmd.ExecuteNonQuery();
                }

                CloseConnection();

                return messages;
            }
            catch (Exception ex)
            {
                CloseConnection();
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Login-time variant for brokers. It marks all of the broker's notifications read, returns
        /// only unseen live rotator news, and records each item in BrokerNews.
        /// </summary>
        public ArrayList GetNewsAsArrayList_Brokers_LoginMessage(string brokerID)
        {
            try
            {
                OpenConnection();

                SqlCommand cmd;
                SqlDataReader dr;
                ArrayList messages = new ArrayList();

                // This runs first, so the broker's notifications are consumed without being
                // returned.
                cmd = new SqlCommand("update Notification_Broker set IsRead = 'True' where Broker_ID =@BrokerID", connection);
                cmd.Parameters.AddWithValue("@BrokerID", brokerID ?? "");
                cmd.ExecuteNonQuery();

                NewsAndNotificationsStruct nas;

                StringBuilder query = new StringBuilder();
                query.Append("Select \r\n");
                query.Append("News.News, News.News_ID , News.ByBroker, News.News_Date , News.NewsTitle , \r\n");
                query.Append("case when ((GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))))\r\n");
                query.Append("Then '1' Else case when News.Expiry_Date = 0 then '0' Else '2'	end end as [Expired],\r\n");
                query.Append("Is_Rotator\r\n");
                query.Append("from \r\n");
                query.Append("News\r\n");
                query.Append("Left Join Status On Status.Status = News.Status  \r\n");
                query.Append("where News.News_ID is not NULL\r\n");
                query.Append("and News_ID not in( select News_ID from BrokerNews where Broker_ID =@BrokerID)\r\n");
                query.Append("and ( GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings)) or News.Expiry_Date = 0) and News.Status = '2'\r\n");
                // Only rotator news is selected, which is the only difference from the news query
                // in GetNewsAsArrayList_Brokers.
                query.Append("and News.Is_Rotator = '1';");

                cmd = new SqlCommand(query.ToString(), connection);
                cmd.Parameters.AddWithValue("@BrokerID", brokerID ?? "");

                dr = cmd.ExecuteReader();

                ArrayList unreadNews = new ArrayList();

                while (dr.Read())
                {
                    string News_ID = dr[1].ToString();

                    unreadNews.Add(dr.GetString(0) + "|" + News_ID);

                    nas = new NewsAndNotificationsStruct();
                    nas.text = dr["News_ID"].ToString();
                    nas.isNews = true;
                    nas.byBroker = bool.Parse(dr["ByBroker"].ToString());

                    try
                    {
                        string letsCleanDatetime = dr["News_Date"].ToString();

                        string[] tempTime = letsCleanDatetime.Split('/')[2].Split(' ');

                        TimeSpan newTime;

                        if (tempTime.Length == 2)
                        {
                            newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]), int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                        }
                        else if (tempTime.Length == 3)
                        {
                            if (tempTime[2] == "PM")
                            {
                                if (int.Parse(tempTime[1].Split(':')[0]) == 12)
                                {
                                    newTime = new TimeSpan(12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                                else
                                {
                                    newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) + 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                            }
                            else
                            {
                                newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) % 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                            }

                        }

                        else
                        {
                            newTime = new TimeSpan(0, 0, 0);
                        }

                        nas.Date = new DateTime(int.Parse(letsCleanDatetime.Split('/')[2].Split(' ')[0]), int.Parse(letsCleanDatetime.Split('/')[0]),
                                                int.Parse(letsCleanDatetime.Split('/')[1]), newTime.Hours, newTime.Minutes, newTime.Seconds).ToString();
                    }
                    catch
                    {
                        nas.Date = DateTime.Now.ToString();
                    }

                    nas.title = dr["NewsTitle"].ToString();
                    nas.isRotator = dr["Is_Rotator"].ToString();
                    nas.expiry = dr["Expired"].ToString();
                    messages.Add(nas);
                }

                dr.Close();

                foreach (string s in unreadNews)
                {
                    int brokerNewsID = 1;

                    //Get increment:
                    cmd = new SqlCommand("select max(Broker_News_ID) from BrokerNews", connection);

                    SqlDataReader sdr = cmd.ExecuteReader();

                    if (sdr.Read())
                    {
                        try
                        {
                            // A NULL maximum fails this cast and keeps the default of 1.
                            brokerNewsID = (int)sdr[0];
                        }
                        catch { }
                    }
                    sdr.Close();

                    string news = s.Split('|')[0];

                    int newsID = int.Parse(s.Substring(s.LastIndexOf('|') + 1));

                    // New ID is the current maximum plus one, read fresh for each item.
                    cmd = new SqlCommand("insert into BrokerNews values(" + (brokerNewsID + 1).ToString() + ",@BrokerID," + newsID.ToString() + ",'False')", connection);
                    cmd.Parameters.AddWithValue("@BrokerID", brokerID ?? "");
                    cmd.ExecuteNonQuery();
                }

                CloseConnection();

                return messages;
            }
            catch (Exception ex)
            {
                CloseConnection();
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the published news this broker has already been given (a BrokerNews row exists)
        /// with News_Date inside the whole days from startDate through endDate. The items are
        /// NewsStruct values, and nothing is written.
        /// </summary>
        public ArrayList GetNews(string brokerID, DateTime startDate, DateTime endDate)
        {
            try
            {
                OpenConnection();

                SqlCommand cmd;
                SqlDataReader dr;
                ArrayList messages = new ArrayList();

                NewsStruct ns;

                // The dates are written into the SQL as month/day/year literals ending 23:59:59
                // and 00:00:00. The time of day of the arguments is ignored, and both end days are
                // included in full.
                string whereClause = "News_Date <= '" + endDate.Month.ToString() + "/" + endDate.Day.ToString() + "/" + endDate.Year.ToString() + " 23:59:59' and News_Date >= '" + startDate.Month.ToString() + "/" + startDate.Day.ToString() + "/" + startDate.Year.ToString() + " 00:00:00'";

                // GetNews_BrokerGenericSelect has to leave the statement ready for a where clause
                // and supply the columns read below by name: News, ByBroker, IsRead, News_Date,
                // NewsTitle, Is_Rotator and Expired. EXISTS keeps only news linked to this broker.
                string sql = GetNews_BrokerGenericSelect() + "where  " + whereClause + "\r\n and News.Status = '2' \r\n" +
                    "and EXISTS\r\n(\r\n" +
                    "	Select News_ID from BrokerNews where Broker_ID = @BrokerID and News_ID = News.News_ID \r\n) \r\n";

                cmd = new SqlCommand(sql, connection);
                cmd.Parameters.AddWithValue("@BrokerID", brokerID ?? "");

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    ns = new NewsStruct();
                    ns.news = dr["News"].ToString();

                    ns.byBroker = bool.Parse(dr["ByBroker"].ToString());

                    // IsRead counts as not read when it is empty after trimming, which includes
                    // NULL. Any other value, even 'False', gives "R".
                    if (dr["IsRead"].ToString().Trim() == "")
                    {
                        ns.isRead = "NR"; //Not Read
                    }
                    else
                    {
                        ns.isRead = "R";//Read
                    }

                    try
                    {
                        string letsCleanDatetime = dr["News_Date"].ToString();

                        string[] tempTime = letsCleanDatetime.Split('/')[2].Split(' ');

                        TimeSpan newTime;

                        if (tempTime.Length == 2)
                        {
                            newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]), int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                        }
                        else if (tempTime.Length == 3)
                        {
                            if (tempTime[2] == "PM")
                            {
                                if (int.Parse(tempTime[1].Split(':')[0]) == 12)
                                {
                                    newTime = new TimeSpan(12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                                else
                                {
                                    newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) + 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                                }
                            }
                            else
                            {
                                newTime = new TimeSpan(int.Parse(tempTime[1].Split(':')[0]) % 12, int.Parse(tempTime[1].Split(':')[1]), int.Parse(tempTime[1].Split(':')[2]));
                            }

                        }

                        else
                        {
                            newTime = new TimeSpan(0, 0, 0);
                        }

                        // These three are set inside the try after the time parsing. If the date
                        // split throws before this point, they keep their defaults; a failure in
                        // the DateTime constructor below leaves them set.
                        ns.title = dr["NewsTitle"].ToString();

                        ns.isRotator = dr["Is_Rotator"].ToString();
                        ns.expiry = dr["Expired"].ToString();
                        
                        ns.Date = new DateTime(int.Parse(letsCleanDatetime.Split('/')[2].Split(' ')[0]), int.Parse(letsCleanDatetime.Split('/')[0]),
                                                int.Parse(letsCleanDatetime.Split('/')[1]), newTime.Hours, newTime.Minutes, newTime.Seconds).ToString();
                    }
                    catch
                    {
                        // On any failure above, the current local time is stored.
                        ns.Date = DateTime.Now.ToString();
                    }

                    messages.Add(ns);
                }

                dr.Close();
                CloseConnection();
                return messages;
            }
            catch (Exception ex)
            {
                CloseConnection();
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Administrative search over News that returns a DataTable named "News" with per-item read
        /// counts. The key, the date range and the status, expiry and rotator filters are combined
        /// into one query, and only the key and the dates are bound as parameters.
        /// </summary>
        public DataTable GetNews(string searchKey, NewsSearchType searchType, SearchFilter searchKeyFilter, DateTime startDate, DateTime endDate, NewsSpecialFilter specialFilter,NewsRotatorFilter IsRotatorNews)
        {
            OpenConnection();

            StringBuilder query = new StringBuilder();

            string wildcard = "";

            // Each filter yields a comparison that follows a column name. The key stays a
            // parameter, so '%' or '_' inside it still act as LIKE wildcards. Example: key "rate"
            // with Prefix gives like 'rate%'.
            if (searchKeyFilter == SearchFilter.Contains)
            {
                wildcard = @" like '%' + @SearchKey + '%' ";
            }
            else if (searchKeyFilter == SearchFilter.Exact)
            {
                wildcard = @" = @SearchKey ";
            }
            else if (searchKeyFilter == SearchFilter.Prefix)
            {
                wildcard = @" like @SearchKey + '%' ";
            }
            else if (searchKeyFilter == SearchFilter.Suffix)
            {
                wildcard = @" like '%' + @SearchKey ";
            }

            query.Append("Select \r\n");
            query.Append("News.News_ID, News.News [News Contents], \r\n");
            query.Append("News.News_Date [News Date], News.NewsTitle [Title], \r\n");
            // Expiary Date is NULL for news with Expiry_Date = 0; otherwise it is News_Date plus
            // the row's expiry or the NewsExpiary default.
            query.Append("case when (News.Expiry_Date = 0) then NULL else (News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))) end [Expiary Date], \r\n");
            query.Append("case when ((GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))))\r\n");
            // Text labels replace the codes used by the delivery queries: 'Not Yet' while on or
            // before the deadline, 'Never Expires' once past it with Expiry_Date = 0, and
            // 'Expired' otherwise.
            query.Append("Then 'Not Yet' Else case when News.Expiry_Date = 0 then 'Never Expires' Else 'Expired'	end end as [Expired],\r\n");
            query.Append("Status.Status_Name [News Status],\r\n");
            // SUM(1) over no rows is NULL, so COALESCE turns it into 0. Total Reads uses UNION
            // ALL, so an item with 3 CustNews rows and 2 BrokerNews rows shows 5.
            query.Append("COALESCE((Select SUM(1) [RCount] from (Select News_ID From CustNews ) DERIVEDTBL where News_ID = News.News_ID),0) [Read By Customers],\r\n");
            query.Append("COALESCE((Select SUM(1) [RCount] from (Select News_ID From BrokerNews) DERIVEDTBL where News_ID = News.News_ID),0) [Read By Brokers],\r\n");
            query.Append("COALESCE((Select SUM(1) [RCount] from (Select News_ID From BrokerNews UNION ALL Select News_ID From CustNews ) DERIVEDTBL where News_ID = News.News_ID),0) [Total Reads],\r\n");
            // Any Is_Rotator value of 1 or more is shown as 'True'.
            query.Append("case when (News.Is_Rotator >= 1) then 'True' else 'False' end as [Is_Rotator]\r\n");
            query.Append("from \r\n");
            query.Append("News\r\n");
            query.Append("Left Join Status On Status.Status = News.Status  \r\n");

            // A Both, ByText or ByTitle search needs searchKeyFilter to be one of the four values
            // above, because an empty wildcard leaves the column name without a comparison.
            if (searchType == NewsSearchType.Both)
            {
                query.Append(" where (News.NewsTitle " + wildcard + " or News.News " + wildcard + ") ");
            }
            else if (searchType == NewsSearchType.ByText)
            {
                query.Append(" where News.News " + wildcard + " ");
            }
            else if (searchType == NewsSearchType.ByTitle)
            {
                query.Append(" where News.NewsTitle " + wildcard + " ");
            }
            else
            {
                // Any other search type, including All, applies no text condition. This clause
                // gives the ' and' fragments below a where to attach to.
                query.Append(" where News.News_ID is not NULL");
            }

            // Start moves to 00:00:00 and end to 23:59:59, so both end days are covered in full:
            // an endDate at 15:20 still includes an item dated 23:00 that day.
            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);

            string filter = @" News.News_Date<= @EndDate and News.News_Date>= @StartDate ";

            // Both branches append the same date filter, so it applies to every search type.
            if (searchType == NewsSearchType.All)
            {
                
                query.Append(" and " + filter);
            }
            else
            {
                query.Append(" and " + filter);
            }

            // The trailing 'or News.Expiry_Date = 0' sits outside the status and deadline test, so
            // never-expiring news of any status passes each of these three filters. Any other
            // specialFilter value adds no condition.
            if (specialFilter == NewsSpecialFilter.Expired)
            {
                // Expired: past the deadline and published (Status '2').
                query.Append(@" and (( GetDate() >   News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings)) and News.Status = '2') or News.Expiry_Date = 0)");
            }
            else if (specialFilter == NewsSpecialFilter.Suspended)
            {
                // Suspended: not yet past the deadline and with Status '1'.
                query.Append(@" and (( GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings)) and News.Status = '1') or News.Expiry_Date = 0)");
            }
            else if (specialFilter == NewsSpecialFilter.None)
            {
                // None: still live and published, the same test the delivery queries use.
                query.Append(@" and (( GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings)) and News.Status = '2') or News.Expiry_Date = 0)");
            }

            // The raw column is compared with the strings 'False' and 'True'; any other
            // NewsRotatorFilter value adds no rotator condition.
            if (IsRotatorNews == NewsRotatorFilter.NonRotatorUse)
            {
                query.Append(@" and Is_Rotator = 'False'");
            }
            else if (IsRotatorNews == NewsRotatorFilter.RotatorUse)
            {
                query.Append(@" and Is_Rotator = 'True'");
            }
            

            SqlCommand cmd = new SqlCommand(query.ToString(), connection);
            // All three parameters are added even when the text does not use @SearchKey. A null
            // key is sent as an empty string, which with Contains becomes like '%%' and matches
            // any non-NULL text.
            cmd.Parameters.AddWithValue("@SearchKey", searchKey ?? "");
            cmd.Parameters.AddWithValue("@StartDate", startDate);
            cmd.Parameters.AddWithValue("@EndDate", endDate);

            // Fill leaves an already open connection open, so the CloseConnection call below is
            // still needed.
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable("News");
            sda.Fill(dt);
            CloseConnection();
            return dt;
        }
    }
}
