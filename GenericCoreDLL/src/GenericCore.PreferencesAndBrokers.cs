using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using Encryption;
using Decryption;

namespace GenericCoreDLL
{
    /// <summary>
    /// This class is a generic helper class which provides helper methods for other classes.
    /// </summary>
    public partial class GenericCore
    {
        /// <summary>
        /// This method updates the customer's language preference for the given integer language preference value.
        /// </summary>
        /// <param name="customerIDMarket">This string contains the customer's Customer_ID_Market</param>         
        /// <param name="languagePreference">This string contains the integer preference value</param>   
        public void UpdateLanguagePreference(
            string customerIDMarket, 
            string languagePreference)
        {
            OpenConnection();
            SqlCommand sqlCommand = new SqlCommand("update Customers set Language_Preference=@LanguagePreference where Customer_ID_Market=@CustomerIDMarket", connection);
            sqlCommand.Parameters.AddWithValue("@LanguagePreference", languagePreference ?? "");
            sqlCommand.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
            sqlCommand.ExecuteNonQuery();
            CloseConnection();
        }

        /// <summary>
        /// This method updates the customer's theme
        /// </summary>
        /// <param name="customerIDMarket">This string contains the customer's Customer_ID_Market</param>         
        /// <param name="theme">This string contains the theme name</param>   
        /// <returns>A boolean of true for a successful update, and false if the update fails</returns>
        public bool UpdateTheme(string customerIDMarket, string theme)
        {
            bool result = false;
            Encrypte encrypte = new Encrypte();
            OpenConnection();
            string themeID = "";
            SqlCommand sqlcommand = new SqlCommand("Select Theme_ID from Themes where Theme = @ThemeName or ThemeArabic  = @ThemeName", this.connection);
            sqlcommand.Parameters.AddWithValue("@ThemeName", theme);
            SqlDataReader Reader = sqlcommand.ExecuteReader();
            if (Reader.Read())
            {
                themeID = Reader[0].ToString();
                result = true;
            }
            else
            {
                result = false;
            }
            Reader.Close();
            if (result)
            {
                sqlcommand = new SqlCommand("update Customers set Theme_ID = @ThemeID where Customer_ID_Market = @CustomerIDMarket", connection);
                sqlcommand.Parameters.AddWithValue("@ThemeID", themeID);
                sqlcommand.Parameters.Add("@CustomerIDMarket", customerIDMarket);
                sqlcommand.ExecuteNonQuery();
            }
            CloseConnection();
            
            return result;
        }

        /// <summary>
        /// This method updates the broker's theme.
        /// </summary>
        /// <param name="brokerID">This string contains the broker's ID</param>         
        /// <param name="theme">This string contains the theme name</param>   
        /// <returns>A boolean of true for a successful update, and false if the update fails</returns>
        public bool UpdateThemeBroker(string brokerID, string theme)
        {
            bool result = false;
            Encrypte encrypte = new Encrypte();
            OpenConnection();
            string themeID = "";
            if (theme.ToUpper() == "DEFAULT" )
            {
                 theme = "Blue" ;
                
            }
            SqlCommand sqlcommand = new SqlCommand("Select Theme_ID from Themes where Theme = @ThemeName or ThemeArabic  = @ThemeName", this.connection);
            sqlcommand.Parameters.AddWithValue("@ThemeName", theme);
            SqlDataReader Reader = sqlcommand.ExecuteReader();
            if (Reader.Read())
            {
                themeID = Reader[0].ToString();
                result = true;
            }
            else
            {
                result = false;
            }
            Reader.Close();
            if (result)
            {
                sqlcommand = new SqlCommand("update Broker_Users set Theme_ID=@ThemeID where Broker_ID = @BrokerID", this.connection);
                sqlcommand.Parameters.AddWithValue("@ThemeID", themeID);
                sqlcommand.Parameters.AddWithValue("@BrokerID", brokerID);
                sqlcommand.ExecuteNonQuery();
            }
            CloseConnection();
            return result;
        }

        /// <summary>
        /// This method updates the broker's language preference for the given integer language preference value.
        /// </summary>
        /// <param name="BrokerID">This string contains the broker's ID</param>         
        /// <param name="languagePreference">This string contains the integer preference value</param>   
        public void UpdateLanguagePreferenceForBroker(string BrokerID, string languagePreference)
        {
            OpenConnection();
            SqlCommand sqlCommand = new SqlCommand("update Broker_Users set Language_Preference=@LanguagePreference where Broker_ID=@BrokerID", connection);
            sqlCommand.Parameters.AddWithValue("@LanguagePreference", languagePreference ?? "");
            sqlCommand.Parameters.AddWithValue("@BrokerID", BrokerID ?? "");
            sqlCommand.ExecuteNonQuery();
            CloseConnection();
        }


        /// <summary>
        /// This method gets the integer language preference corresponding to the language title given 
        /// </summary>
        /// <param name="languageName">This string contains the language title</param>         
        /// <returns>A string of the integer language preference, else returns "" for error or null</returns>
        public string GetLanguagePreference(string languageName)
        {
            OpenConnection();
            string preference = "";
            SqlCommand sqlCommand = new SqlCommand("select Language_Preference from Languages where Language_Name=@LanguageName", connection);
            sqlCommand.Parameters.AddWithValue("@LanguageName", languageName ?? "");
            SqlDataReader dr = sqlCommand.ExecuteReader();
            if (dr.Read())
            {

                preference = dr[0].ToString();
            }
            CloseConnection();
            return preference;
        }

        /// <summary>
        /// This method retrieves the theme ID of the customer
        /// </summary>
        /// <param name="customerMarketID">This string contains the customer's Customer_ID_Market</param>         
        /// <returns>A string containing the customer's theme ID, else returns an empty string</returns>
       
        public string GetTheme(string customerMarketID)
        {
            OpenConnection();

            SqlCommand SqlCommand1 = new SqlCommand("select theme_ID from customers where customer_ID_Market=@CustomerMarketID", connection);
            SqlCommand1.Parameters.AddWithValue("@CustomerMarketID", customerMarketID ?? "");

            SqlDataReader SqlDataReader = SqlCommand1.ExecuteReader();

            string theme = "";
            if (SqlDataReader.Read())
            {
                theme = SqlDataReader.GetString(0);
            }
            CloseConnection();
            return theme;
        }


        /// <summary>
        /// This method retrieves the theme ID of the broker
        /// </summary>
        /// <param name="brokerID">This string contains the broker's ID</param>         
        /// <returns>A string containing the broker's theme ID, else returns an empty string</returns>

        public string GetThemeBroker(string brokerID)
        {
            OpenConnection();
            SqlCommand SqlCommand1 = new SqlCommand("select theme_ID from Broker_Users where Broker_ID=@BrokerID", connection);
            SqlCommand1.Parameters.AddWithValue("@BrokerID", brokerID ?? "");

            SqlDataReader SqlDataReader = SqlCommand1.ExecuteReader();

            string theme = "";
            if (SqlDataReader.Read())
            {
                theme = SqlDataReader.GetString(0);
            }
            CloseConnection();
            return theme;
        }

        /// <summary>
        /// This method retrieves the theme name associated with the given theme ID
        /// </summary>
        /// <param name="themeID">This string contains the theme's ID</param>         
        /// <returns>A string containing the theme name, else returns an empty string for error or null</returns>
        public string GetThemeName(string themeID)
        {
            OpenConnection();


            SqlCommand SqlCommand1 = new SqlCommand("select theme from Themes where theme_ID=@ThemeID", connection);
            SqlCommand1.Parameters.AddWithValue("@ThemeID", themeID ?? "");

            SqlDataReader SqlDataReader = SqlCommand1.ExecuteReader();

            string theme = "";
            if (SqlDataReader.Read())
            {
                theme = SqlDataReader.GetString(0);
            }
            CloseConnection();
            return theme;
        }

        /// <summary>
        /// This method retrieves all the themes in the market
        /// </summary>
        /// <returns>An array list of structs containing each theme name and theme ID</returns>
        /// <exception cref="Exception">If an exception occured inside the method , an exception containing a string describing the error is thrown</exception>
        public ArrayList GetAllThemes()
        {
            ArrayList result = new ArrayList();
            OpenConnection();


            SqlCommand SqlCommand1 = new SqlCommand("select theme,theme_ID from Themes", connection);

            try
            {
                SqlDataReader SqlDataReader = SqlCommand1.ExecuteReader();


                Theme entry = new Theme();
                while (SqlDataReader.Read())
                {
                    entry = new Theme();
                    entry.ThemeName = SqlDataReader.GetString(0);
                    entry.ThemeID = SqlDataReader.GetString(1);
                    result.Add(entry);
                }
                CloseConnection();
                return result;
            }
            catch (Exception e)
            {
                CloseConnection();
                throw new Exception(e.ToString());
            }
        }

        public ArrayList GetActiveThemes()
        {

            ArrayList result = new ArrayList();
            OpenConnection();

            SqlCommand SqlCommand1 = new SqlCommand("select Theme, ThemeArabic, Theme_ID ThemeArabic from Themes where Status = '2'",  connection);

            try
            {
                SqlDataReader SqlDataReader = SqlCommand1.ExecuteReader();

                Theme entry = new Theme();
                while (SqlDataReader.Read())
                {
                    entry = new Theme();
                    entry.ThemeName = SqlDataReader.GetString(0);
                    entry.ThemeArabicName = SqlDataReader.GetString(1);
                    entry.ThemeID = SqlDataReader.GetString(2);
                    entry.status = true;

                    result.Add(entry);
                }
                CloseConnection();
                return result;
            }
            catch (Exception e)
            {
                CloseConnection();
                throw new Exception(e.ToString());
            }


        }


        /// <summary>
        /// This method retrieves the language title corresponding to the given language preference.
        /// </summary>
        /// <param name="languageID">This string contains the integer language preference value</param>         
        /// <returns>A string containing the language title corresponding to the preference name, else returns "" for error or if not found</returns>
        public string GetLanguageName(string languageID)
        {
            CloseConnection();
            OpenConnection();

            string LanguageName = "";
            SqlCommand sqlCommand = new SqlCommand("select Language_Name from Languages where Language_Preference=@LanguageID", connection);
            sqlCommand.Parameters.AddWithValue("@LanguageID", languageID ?? "");
            SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();

            if (sqlDataReader.Read())
            {
                LanguageName = sqlDataReader[0].ToString();
            }
            CloseConnection();

            return LanguageName;
        }

        /// <summary>
        /// This method Changes the customer's password in the database based on the provided old and new passwords
        /// </summary>
        /// <param name="customerMarketID">This string contains the customer's Customer_ID_Market</param>
        /// <param name="oldPassword">This string contains the customer's current password</param>
        /// <param name="NewPassword">This string contains the customer's new password after changing it</param>
        /// <returns>A boolean value of true if the changing was successful, else returns false for a wrong 
        /// customer's password, or a failure in the database</returns>

            
        public bool ChangePassword( 
            string customerMarketID, 
            string oldPassword,
            string NewPassword, 
            bool writeToLogFileOnFail,
            string PersonChangedIt)
        {
            OpenConnection();            
            SqlCommand SqlCommand1;
            SqlDataReader SqlDataReader;
            Encrypte encrypter = new Encrypte();

            oldPassword = encrypter.Encrypt(oldPassword);
            NewPassword = encrypter.Encrypt(NewPassword);

            SqlCommand1 = new SqlCommand("select Password from Customers where Customer_ID_Market=@CustomerMarketID", connection);
            SqlCommand1.Parameters.AddWithValue("@CustomerMarketID", customerMarketID ?? "");
            SqlDataReader = SqlCommand1.ExecuteReader();

            if (SqlDataReader.Read())
            {
                if (SqlDataReader["password"].ToString().Equals(oldPassword))
                {
                    SqlDataReader.Close();
                    SqlCommand1 = new SqlCommand("update Customers set Password=@NewPassword,PassChangeDate='" + DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss ") + "' where Customer_ID_Market=@CustomerMarketID", connection);
                    SqlCommand1.Parameters.AddWithValue("@NewPassword", NewPassword ?? "");
                    SqlCommand1.Parameters.AddWithValue("@CustomerMarketID", customerMarketID ?? "");
                    try
                    {
                        SqlCommand1.ExecuteNonQuery();
                        SqlCommand1 = new SqlCommand("insert into Reset_Password_Trans Values('" + DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + "',@CustomerMarketID,@OldPassword,@NewPassword,@PersonChangedIt)", connection);
                        SqlCommand1.Parameters.AddWithValue("@CustomerMarketID", customerMarketID ?? "");
                        SqlCommand1.Parameters.AddWithValue("@OldPassword", oldPassword ?? "");
                        SqlCommand1.Parameters.AddWithValue("@NewPassword", NewPassword ?? "");
                        SqlCommand1.Parameters.AddWithValue("@PersonChangedIt", PersonChangedIt ?? "");
                        SqlCommand1.ExecuteNonQuery();
                    }
                    catch
                    {
                        if (writeToLogFileOnFail)
                        {
                            LogFile.Log logFile = new LogFile.Log(this.serverPath + "\\");
                            logFile.WriteToLogFileChangePassword(customerMarketID, NewPassword);
                        }
                        CloseConnection();
                        return false;
                    }
                    CloseConnection();
                    return true;
                }
                else
                {
                    CloseConnection();
                    return false;
                }
            }
            else
            {
                SqlDataReader.Close();
                CloseConnection();
                return false;
            }
        }        

         /// <summary>
        /// This method retrieves the account's status (Active or Blocked), by comparing tries to the maximum_tries value
        ///  stored in "Application_Settings"
        ///  however, this method is mainly used internally when creating the login request, it can be used externally as well.
        /// </summary>
         /// <param name="tries">This integer contains the number of tries the user has tried since his last active session</param>
         /// <param name="customerIDMarket">This string contains the customer's Customer_ID_Market</param>
        /// <returns>String containing "Blocked" or "Active"</returns>
        public string GetStatus(int tries, string customerIDMarket)
        {
            OpenConnection();
            int maximum_tries = 0;            
            SqlCommand sqlCommand = new SqlCommand("select Maximum_Tries from Application_Settings", connection);
            
            SqlDataReader dr = sqlCommand.ExecuteReader();
            if (dr.Read())
            {
                maximum_tries = (int)dr[0];
            }
            dr.Close();
           
            CloseConnection();


            if (tries >= maximum_tries)
            {
                return "Blocked";
            }
            else
            {
                return "Active";
            }
        }

        /// <summary>
        /// This method creates a new customer broadcast preference for the customer using the given customization name and customization categories array list
        /// If the customization name already exists for the customer, nothing is changed.
        ///  If it is a new customization name, then a new entry for the customer is added and made the default.
        /// </summary>
        /// <param name="customerIDMarket">This string contains the customer's Customer_ID_Market</param>          
        /// <param name="customizationName">This string contains the customization preference name</param>   
        /// <param name="customizedSymbols">An array list containing the symbols to be recieved while the customer is broadcasting and during login</param>   
        /// <param name="customizationCategories">An array list containing the categories to be recieved while the customer is broadcasting and during login</param>   
        /// <returns>A CustomizationRequest returned value containing:<p> </p> 
        /// <p>CustomizationNameAlreadyExist if the customization name given belongs to the customer already.</p>
        /// <p>DoneSuccessfully if the customization was created successfully</p> 
        /// <p>CustomizationArgumentsNumberError if the given categories count != 19</p>
        /// <p>StandaredCustomizationIsReadOnly if the given customization name is "All"</p>
        /// </returns>
        public CustomizationRequest CreateCustomerCustomization(
            string customerIDMarket,
            string customizationName,
            ArrayList customizedSymbols,
            ArrayList customizationCategories)
        {
            CustomizationRequest result = CustomizationRequest.DoneSuccessfully;
            if (customizationName == "All")
            {
                result = CustomizationRequest.StandaredCustomizationIsReadOnly;
                return result;
            }
            if (connectionETM2_1.State == System.Data.ConnectionState.Closed)
            {
                connectionETM2_1.Open();
            }
            SqlDataReader Reader;
            SqlCommand SqlCommand1 = new SqlCommand("select *  from Customization where customerMarketID = @CustomerIDMarket and cust_Name = @CustomizationName", connectionETM2_1);
            SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
            SqlCommand1.Parameters.AddWithValue("@CustomizationName", customizationName ?? "");
            Reader = SqlCommand1.ExecuteReader();
            if (Reader.Read())
            {
                // if already in the database
                result = CustomizationRequest.CustomizationNameAlreadyExist;
                connectionETM2_1.Close();
                return result;
            }

            Reader.Close();
            string columnsWidth = "";
            if (customizationCategories.Count != 19)
            {
                result = CustomizationRequest.CustomizationArgumentsNumberError;
                connectionETM2_1.Close();
                return result;
            }
            int counter = 0;
            // 19 times
            while (counter < 19)
            {
                columnsWidth += customizationCategories[counter].ToString();
                if (counter == 18)
                {
                }
                else
                {
                    columnsWidth += ",";
                }
                counter++;
            }
            // get an id for the customization
            string Cust_ID = GenerateIncrimentalPrimaryKey("Customization", "Cust_ID", connectionStringETM2);
            SqlCommand1 = new SqlCommand("insert into Customization values (@CustID,@CustomizationName,@ColumnsWidths,'True',@CustomerIDMarket)", connectionETM2_1);
            SqlCommand1.Parameters.AddWithValue("@CustID", Cust_ID);
            SqlCommand1.Parameters.AddWithValue("@CustomizationName", customizationName ?? "");
            SqlCommand1.Parameters.AddWithValue("@ColumnsWidths", columnsWidth);
            SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
            SqlCommand1.ExecuteNonQuery();
            if (!Reader.IsClosed)
            {
                Reader.Close();
            }
            SqlCommand1 = new SqlCommand("update Customization set IsDefault = 'False' where Cust_ID <> @CustID and CustomerMarketId = @CustomerIDMarket", connectionETM2_1);
            SqlCommand1.Parameters.AddWithValue("@CustID", Cust_ID);
            SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
            SqlCommand1.ExecuteNonQuery();
            for (counter = 0; counter < customizedSymbols.Count; counter++)
            {
                if (!Reader.IsClosed)
                {
                    Reader.Close();
                }
                if (!customizedSymbols[counter].ToString().Equals("") && customizedSymbols[counter].ToString() != null)
                {
                    SqlCommand1 = new SqlCommand("insert into Cust_Symbols values (@CustID,@SymbolID)", connectionETM2_1);
                    SqlCommand1.Parameters.AddWithValue("@CustID", Cust_ID);
                    SqlCommand1.Parameters.AddWithValue("@SymbolID", customizedSymbols[counter].ToString());
                    SqlCommand1.ExecuteNonQuery();
                }
            }
            
            connectionETM2_1.Close();
            return result;
        }

        /// <summary>
        /// This method creates a new customer broadcast preference for the customer using the given customization name and customization categories string
        /// If the same customization preference is already existing, then it is overwritten with the given new arguments
        ///  If it is a new customization name, then a new entry for the customer is added.
        /// The created or overwritten customization becomes the customer's default.
        /// </summary>
        /// <param name="customerIDMarket">This string contains the customer's Customer_ID_Market</param>          
        /// <param name="customizationName">This string contains the customization preference name</param>   
        /// <param name="customizedSymbols">An array containing the symbols to be recieved while the customer is broadcasting and during login</param>   
        /// <param name="customizationCategories">A string containing the categories to be recieved while the customer is broadcasting and during login</param>   
        /// <returns>A CustomizationRequest returned value containing:<p> </p> 
        /// <p>DoneSuccessfully if the customization was created or overwritten successfully</p> 
        /// <p>StandaredCustomizationIsReadOnly if the given customization name is "All"</p>
        /// </returns>
        public CustomizationRequest CreateCustomerCustomization(
            string customerIDMarket,
            string customizationName,
            string[] customizedSymbols,
            string customizationCategories)
        {
            CustomizationRequest result = CustomizationRequest.DoneSuccessfully;

            if (customizationName == "All")
            {
                result = CustomizationRequest.StandaredCustomizationIsReadOnly;
                return result;
            }
            if (connectionETM2_1.State == System.Data.ConnectionState.Closed)
            {
                connectionETM2_1.Open();
            }
            SqlDataReader Reader;
            SqlCommand SqlCommand1 = new SqlCommand("select *  from Customization where customerMarketID = @CustomerIDMarket and cust_Name = @CustomizationName", connectionETM2_1);
            SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
            SqlCommand1.Parameters.AddWithValue("@CustomizationName", customizationName ?? "");
            Reader = SqlCommand1.ExecuteReader();
            if (Reader.Read())
            {
                string Cust_ID = Reader["Cust_ID"].ToString();
                Reader.Close();
                SqlCommand1 = new SqlCommand("update Customization set Cust_Name = @CustomizationName, ColumnsWidths = @ColumnsWidths,IsDefault = 'True',CustomerMarketId = @CustomerIDMarket where Cust_ID = @CustID", connectionETM2_1);
                SqlCommand1.Parameters.AddWithValue("@CustomizationName", customizationName ?? "");
                SqlCommand1.Parameters.AddWithValue("@ColumnsWidths", customizationCategories ?? "");
                SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                SqlCommand1.Parameters.AddWithValue("@CustID", Cust_ID);
                SqlCommand1.ExecuteNonQuery();
                SqlCommand1 = new SqlCommand("update Customization set IsDefault = 'False' where Cust_ID <> @CustID and CustomerMarketId = @CustomerIDMarket", connectionETM2_1);
                SqlCommand1.Parameters.AddWithValue("@CustID", Cust_ID);
                SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                SqlCommand1.ExecuteNonQuery();
                SqlCommand1 = new SqlCommand("Delete from Cust_Symbols where Cust_ID = @CustID", connectionETM2_1);
                SqlCommand1.Parameters.AddWithValue("@CustID", Cust_ID);
                SqlCommand1.ExecuteNonQuery();
                for (int counter = 0; counter < customizedSymbols.Length; counter++)
                {
                    if (!Reader.IsClosed)
                    {
                        Reader.Close();
                    }
                    if (!customizedSymbols[counter].ToString().Equals("") && customizedSymbols[counter].ToString() != null)
                    {
                        SqlCommand1 = new SqlCommand("insert into Cust_Symbols values (@CustID,@SymbolID)", connectionETM2_1);
                        SqlCommand1.Parameters.AddWithValue("@CustID", Cust_ID);
                        SqlCommand1.Parameters.AddWithValue("@SymbolID", customizedSymbols[counter]);
                        SqlCommand1.ExecuteNonQuery();
                    }
                }
            }
            else
            {
                Reader.Close();
                // get an id for the customization
                string Cust_ID = GenerateIncrimentalPrimaryKey("Customization", "Cust_ID", connectionStringETM2);
                SqlCommand1 = new SqlCommand("insert into Customization values (@CustID,@CustomizationName,@ColumnsWidths,'True',@CustomerIDMarket)", connectionETM2_1);
                SqlCommand1.Parameters.AddWithValue("@CustID", Cust_ID);
                SqlCommand1.Parameters.AddWithValue("@CustomizationName", customizationName ?? "");
                SqlCommand1.Parameters.AddWithValue("@ColumnsWidths", customizationCategories ?? "");
                SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                SqlCommand1.ExecuteNonQuery();
                SqlCommand1 = new SqlCommand("update Customization set IsDefault = 'False' where Cust_ID <> @CustID and CustomerMarketId = @CustomerIDMarket", connectionETM2_1);
                SqlCommand1.Parameters.AddWithValue("@CustID", Cust_ID);
                SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                SqlCommand1.ExecuteNonQuery();
                for (int counter = 0; counter < customizedSymbols.Length; counter++)
                {
                    if (!Reader.IsClosed)
                    {
                        Reader.Close();
                    }
                    if (!customizedSymbols[counter].ToString().Equals("") && customizedSymbols[counter].ToString() != null)
                    {
                        SqlCommand1 = new SqlCommand("insert into Cust_Symbols values (@CustID,@SymbolID)", connectionETM2_1);
                        SqlCommand1.Parameters.AddWithValue("@CustID", Cust_ID);
                        SqlCommand1.Parameters.AddWithValue("@SymbolID", customizedSymbols[counter]);
                        SqlCommand1.ExecuteNonQuery();
                    }
                }
            }
            connectionETM2_1.Close();
            return result;
        }

        /// <summary>
        /// This method deletes a broadcast preference for the customer using the given customization name as the preference to be deleted.   
        /// </summary>
        /// <param name="customerIDMarket">This string contains the customer's Customer_ID_Market</param>          
        /// <param name="customizationName">This string contains the customization preference name which is to be deleted</param>   
        /// <returns>A CustomizationRequest returned value containing:<p> </p> 
        /// <p>DoneSuccessfully if the customization was deleted or was not found</p> 
        /// <p>Faield if the customization still exists after deleting it</p>
        /// <p>StandaredCustomizationIsReadOnly if the given customization name is "All"</p>
        /// </returns>
        public CustomizationRequest CustomerCustomizationDelete(string customerIDMarket, string customizationName)
        {

            CustomizationRequest result = CustomizationRequest.DoneSuccessfully;
            if (connectionETM2_1.State == System.Data.ConnectionState.Closed)
            {
                connectionETM2_1.Open();
            }
            if (customizationName.ToLower().Equals("all"))
            {
                result = CustomizationRequest.StandaredCustomizationIsReadOnly;
                connectionETM2_1.Close();
                return result;
            }
            SqlDataReader Reader;
            SqlCommand SqlCommand1 = new SqlCommand("select Cust_ID from Customization where Cust_Name = @CustomizationName and CustomerMarketId = @CustomerIDMarket", connectionETM2_1);
            SqlCommand1.Parameters.AddWithValue("@CustomizationName", customizationName);
            SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
            Reader = SqlCommand1.ExecuteReader();
            if (Reader.Read())
            {
                string Cust_Id = Reader["Cust_ID"].ToString();
                Reader.Close();
                SqlCommand1 = new SqlCommand("Delete From Cust_Symbols where Cust_ID = @CustID", connectionETM2_1);
                SqlCommand1.Parameters.AddWithValue("@CustID", Cust_Id);
                SqlCommand1.ExecuteNonQuery();
                SqlCommand1 = new SqlCommand("Delete From Customization where Cust_Name = @CustomizationName and CustomerMarketId = @CustomerIDMarket", connectionETM2_1);
                SqlCommand1.Parameters.AddWithValue("@CustomizationName", customizationName);
                SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                
                SqlCommand1.ExecuteNonQuery();
                SqlCommand1 = new SqlCommand("select Cust_ID from Customization where Cust_Name = @CustomizationName and CustomerMarketId = @CustomerIDMarket", connectionETM2_1);
                SqlCommand1.Parameters.AddWithValue("@CustomizationName", customizationName);
                SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                Reader = SqlCommand1.ExecuteReader();
                if (!Reader.Read())
                {
                    result = CustomizationRequest.DoneSuccessfully;
                }
                else
                {
                    result = CustomizationRequest.Faield;
                }
            }
            connectionETM2_1.Close();
            return result;
        }

        /// <summary>
        /// This method sets a customization to be the default customization for the customer using the given customization name.
        /// The default customization is loaded in the class in order to provide his massages with the selected categories and symbols.
        /// If the given name is "All", no customization of the customer remains the default.
        /// </summary>
        /// <param name="customerIDMarket">This string contains the customer's Customer_ID_Market</param>          
        /// <param name="customizationName">This string contains the customization preference name</param>   
        /// <returns>A CustomizationRequest returned value containing:<p> </p> 
        /// <p>DoneSuccessfully if the default was set successfully</p> 
        /// <p>Faield if the customization name was not found for the customer</p>
        /// </returns>
        public CustomizationRequest CustomerCustomizationSetDefault(string customerIDMarket, string customizationName)
        {
            CustomizationRequest result = CustomizationRequest.DoneSuccessfully;
            if (connectionETM2_1.State == System.Data.ConnectionState.Closed)
            {
                connectionETM2_1.Open();
            }
            if (customizationName.ToLower().Equals("all"))
            {
                SqlCommand SqlCommand1 = new SqlCommand("update Customization Set IsDefault = 'False' where CustomerMarketId = @CustomerIDMarket", connectionETM2_1);
                SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                SqlCommand1.ExecuteNonQuery();
                connectionETM2_1.Close();
                return result;
            }
            SqlCommand SqlCommand2 = new SqlCommand("select * From Customization where Cust_Name = @CustomizationName and CustomerMarketId = @CustomerIDMarket", connectionETM2_1);
            SqlCommand2.Parameters.AddWithValue("@CustomizationName", customizationName);
            SqlCommand2.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
            SqlDataReader Reader = SqlCommand2.ExecuteReader();
            if (Reader.Read())
            {
                Reader.Close();
                SqlCommand2 = new SqlCommand("update Customization Set IsDefault = 'True' where Cust_Name = @CustomizationName and CustomerMarketId = @CustomerIDMarket", connectionETM2_1);
                SqlCommand2.Parameters.AddWithValue("@CustomizationName", customizationName);
                SqlCommand2.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                SqlCommand2.ExecuteNonQuery();
                SqlCommand2 = new SqlCommand("update Customization Set IsDefault = 'False' where Cust_Name <> @CustomizationName and CustomerMarketId = @CustomerIDMarket", connectionETM2_1);
                SqlCommand2.Parameters.AddWithValue("@CustomizationName", customizationName);
                SqlCommand2.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                SqlCommand2.ExecuteNonQuery();
            }
            else
            {
                result = CustomizationRequest.Faield;
            }
            
            connectionETM2_1.Close();
            return result;
        }

        /// <summary>
        /// This method retrieves all customer's customizations, in an array list of customizations.
        /// </summary>
        /// <param name="customerIDMarket">This string contains the customer's Customer_ID_Market</param>          
        /// <returns>An Array list containing Customizations struct variables, where each variable contains  :<p> </p> 
        /// <p> the customization name.</p>
        /// <p>Description about what categories  were updated by this customization name</p> 
        /// <p>An array list containing all the symbols associated with the customizationn name</p>
        /// </returns>
        public ArrayList GetCustomerCustomization(string customerIDMarket)
        {
            ArrayList result = new ArrayList();
            Customization customizationElement = new Customization();
            if (connectionETM2_1.State == System.Data.ConnectionState.Closed)
            {
                connectionETM2_1.Open();
            }
            SqlDataReader Reader;
            SqlCommand SqlCommand1 = new SqlCommand("select Cust_ID,Cust_Name,ColumnsWidths,IsDefault  from Customization where customerMarketID = @CustomerIDMarket", connectionETM2_1);
            SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");

            Reader = SqlCommand1.ExecuteReader();

            
            while (Reader.Read())
            {
                customizationElement.customizationID = Reader["cust_ID"].ToString();
                customizationElement.customizationString = Reader["ColumnsWidths"].ToString();
                customizationElement.customizationName = Reader["Cust_Name"].ToString();
                customizationElement.isDefault =bool.Parse(Reader["IsDefault"].ToString());
                if (connectionETM2_2.State == System.Data.ConnectionState.Closed)
                {
                    connectionETM2_2.Open();
                }
                SqlDataReader SubReader;
                SqlCommand SqlCommand2 = new SqlCommand("select SymbolID from Cust_Symbols where Cust_ID =@CustID", connectionETM2_2);
                SqlCommand2.Parameters.AddWithValue("@CustID", customizationElement.customizationID);
                SubReader = SqlCommand2.ExecuteReader();

                
                customizationElement.customizationSymbols = new ArrayList();
                while (SubReader.Read())
                {
                    customizationElement.customizationSymbols.Add(SubReader["SymbolID"].ToString());
                }
                SubReader.Close();
                connectionETM2_2.Close();
                result.Add(customizationElement);
            }
            connectionETM2_1.Close();
            return result;
        }
        
        /// <summary>
        /// This method generates an ID, in order to keep the database primery key unique.
        /// </summary>
        /// <param name="tableName">The table to access</param>
        /// <param name="primaryKeyColumn">primery keyy name</param>
        /// <param name="connectionString">Database connection string</param>
        /// <returns>A unique ID</returns>
        private string GenerateIncrimentalPrimaryKey(string tableName, string primaryKeyColumn, string connectionString)
        {
            string generatedID;
            SqlConnection connection = new SqlConnection(connectionString);
            connection.Open();
            ArrayList idList = new ArrayList();
            SqlCommand sqlCommand = new SqlCommand("select " + primaryKeyColumn + " from " + tableName, connection);
            SqlDataReader dr = sqlCommand.ExecuteReader();
            while (dr.Read())
            {
                
                idList.Add(int.Parse(dr[0].ToString()));
            }
            
            
            if (idList.Count == 0)
                generatedID = "1";
            else
            {
                idList.Sort();
                int newID = int.Parse(idList[idList.Count - 1].ToString());
                newID++;
                generatedID = newID.ToString();

            }
            connection.Close();
            return generatedID;
        }

        /// <summary>
        /// This method sets the category sending preferences for a given customer
        /// </summary>
        /// <param name="customerIDMarket">This string contains the customer's Customer_ID_Market</param>         
        /// <param name="sendingOptionsArray">An array list of strings containing the sending options</param>   
        public void SetCustomerSendingOptions(string customerIDMarket, ArrayList sendingOptionsArray)
        {
            OpenConnection();

            SqlCommand SqlCommand1;
            SqlDataReader sqlDataReader;

            //delete old customer categories
            SqlCommand1 = new SqlCommand("delete from CustCategories where Customer_ID_Market=@CustomerIDMarket", connection);
            SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
            SqlCommand1.ExecuteNonQuery();

            // get new customer category id (max category id so far)
            int startingCategoryID = 1;

            SqlCommand1 = new SqlCommand("select max(Customer_Category_ID) from CustCategories", connection);
            sqlDataReader = SqlCommand1.ExecuteReader();
            if (sqlDataReader.Read())
            {
                try
                {
                    startingCategoryID = (int)sqlDataReader[0];
                }
                catch
                {
                    //keep it at 1 
                }
            }
            sqlDataReader.Close();
            int startingCategoryIDTemporary = startingCategoryID + 1;

            if (sendingOptionsArray.Count == 1 && "All".Equals(sendingOptionsArray[0]) )
            {
                // get the default values for the customer categories

                SqlCommand1 = new SqlCommand("insert into CustCategories values(" + startingCategoryIDTemporary++ + ",@CustomerIDMarket,'12')", connection);
                SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                SqlCommand1.ExecuteNonQuery();
            }
            else
            {
                foreach (string newCategoryValue in sendingOptionsArray)
                {
                    SqlCommand1 = new SqlCommand("insert into CustCategories values(" + startingCategoryIDTemporary++ + ",@CustomerIDMarket,@CategoryValue)", connection);
                    SqlCommand1.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                    SqlCommand1.Parameters.AddWithValue("@CategoryValue", newCategoryValue ?? "");
                    SqlCommand1.ExecuteNonQuery();
                }
            }
            CloseConnection();
        }

        /// <summary>
        /// This method returns the status corrseponding to a given status ID.
        /// If the ID is not assigned to any status returns Empty string
        /// </summary>
        /// <param name="statusID">This string contains the ID of the status</param>          
        /// <returns>This function returns the status corrseponding to a given status ID.</returns>
        public string GetStatusByID(string statusID)
        {
            SqlConnection connection = new SqlConnection(connectionString);
            string status = "";
            try
            {
                connection.Open();


                SqlCommand SqlCommand1 = new SqlCommand("select Status_Name from Status where status = @StatusID", connection);
                SqlCommand1.Parameters.AddWithValue("@StatusID", statusID ?? "");


                SqlDataReader SqlDataReader = SqlCommand1.ExecuteReader();
                if (SqlDataReader.Read())
                {
                    status = SqlDataReader["Status_Name"].ToString();
                }
            }
            catch
            {
            }
            finally
            {
                connection.Close();
            }
            return status;
        }


        /// <summary>
        /// This method returns the status ID corrseponding to a given status name.
        /// If the name is not assigned to any status returns Empty string
        /// </summary>
        /// <param name="status">This string contains the name of the status</param>          
        /// <returns>This function returns the status ID corrseponding to a given status name.</returns>
        public string GetStatusID (string status)
        {
            SqlConnection connection = new SqlConnection(connectionString);
            string statusID = "";
            try
            {
                connection.Open();


                SqlCommand SqlCommand1 = new SqlCommand("select status from Status where Status_Name = @StatusName", connection);
                SqlCommand1.Parameters.AddWithValue("@StatusName", status ?? "");


                SqlDataReader SqlDataReader = SqlCommand1.ExecuteReader();
                if (SqlDataReader.Read())
                {
                    statusID = SqlDataReader["status"].ToString();
                }
            }
            catch
            {
            }
            finally
            {
                connection.Close();
            }
            return statusID;
        }


        

        /// <summary>
        /// This method gets all the brokers accounts according to the filter given.
        /// </summary>
        /// <param name="type">Enumuration of the type of brokers to filter with.</param>          
        /// <param name="tagedList">If true, returns the list in a taged fix format, else it returns array list of strcutres of  
        /// BrokerMiniInfo</param>
        /// <returns>This function returns the arraylist of broker taged strings or BrokerMiniInfo strcutures.</returns>
        public ArrayList GetAllBrokers(BrokerType type, bool tagedList)
        {
            OpenConnection();
          
            BrokerMiniInfo item;
            ArrayList result = new ArrayList();
           
            string query = "";
            string statusValue = null;
            string isAdminValue = null;
            switch (type)
            {
                case BrokerType.ACTIVE_ONLY:
                    query = "select Broker_ID, Is_Admin, status, broker_Name from Broker_Users where status = @Status";
                    statusValue = GetStatusID("Active");
                    break;
                case BrokerType.ADMIN_ONLY:
                    Encrypte encrypte = new Encrypte();
                    string str_true = encrypte.Encrypt("True");
                    query = "select Broker_ID, Is_Admin, status, broker_Name from Broker_Users where Is_Admin like @IsAdmin";
                    isAdminValue = str_true;
                    break;
                case BrokerType.ALL:
                    query = "select Broker_ID, Is_Admin, status, broker_Name from Broker_Users";
                    break;
                case BrokerType.NOTADMIN_ONLY:
                    Encrypte encrypte2 = new Encrypte();
                    string str_false = encrypte2.Encrypt("False");
                    query = "select Broker_ID, Is_Admin, status, broker_Name from Broker_Users where Is_Admin like @IsAdmin and status = @Status";
                    isAdminValue = str_false;
                    statusValue = GetStatusID("Active");
                    break;
                case BrokerType.SUSPENDED_ONLY:
                    query = "select Broker_ID, Is_Admin, status, broker_Name from Broker_Users where status = @Status";
                    statusValue = GetStatusID("Suspended");
                    break;
            }

            SqlCommand SqlCommand1 = new SqlCommand(query, connection);
            if (statusValue != null)
            {
                SqlCommand1.Parameters.AddWithValue("@Status", statusValue);
            }
            if (isAdminValue != null)
            {
                SqlCommand1.Parameters.AddWithValue("@IsAdmin", isAdminValue);
            }
            SqlDataReader SqlDataReader1 = SqlCommand1.ExecuteReader();
            Decrypte decrypter = new Decrypte();
            if (tagedList)
            {
                while (SqlDataReader1.Read())
                {
                    StringBuilder holder = new StringBuilder();
                    holder.Append("261=" + SqlDataReader1["Broker_ID"].ToString() + Convert.ToChar(0x01));
                    holder.Append("267=" + SqlDataReader1["Broker_Name"].ToString() + Convert.ToChar(0x01));
                    holder.Append("268=" + decrypter.Decrypt(SqlDataReader1["Is_Admin"].ToString()) + Convert.ToChar(0x01));
                    result.Add(holder.ToString());
                }
            }
            else
            {

                while (SqlDataReader1.Read())
                {
                    item = new BrokerMiniInfo();
                    item.accountStatus = GetStatusByID(SqlDataReader1["status"].ToString());
                    item.ID = SqlDataReader1["Broker_ID"].ToString();
                    item.isAdmin = bool.Parse(decrypter.Decrypt(SqlDataReader1["Is_Admin"].ToString()));
                    item.name = SqlDataReader1["Broker_Name"].ToString();
                    result.Add(item);
                }
            }
            CloseConnection();
            return result;
        }
        /// <summary>
        /// This method gets all the brokers accounts with the second parameter is equal to brokerID only.
        /// </summary>
        /// <param name="brokerID">This string contains the id of broker.We will get the information in this case from the database by this ID.
        /// </param>          
        /// <param name="tagedList">If true, returns the list in a taged fix format, else it returns array list of strcutres of  
        /// BrokerMiniInfo</param>
        /// <returns>This function returns the arraylist of broker taged strings or BrokerMiniInfo strcutures.</returns>
        public ArrayList GetAllBrokers( string brokerID, bool tagedList)
        {
            OpenConnection();
            BrokerMiniInfo item;
            ArrayList result = new ArrayList();
            string query = "select Broker_ID, Is_Admin, status, broker_Name from Broker_Users where Broker_ID = @BrokerID";
           
            SqlCommand SqlCommand1 = new SqlCommand(query, connection);
            SqlCommand1.Parameters.AddWithValue("@BrokerID", brokerID ?? "");
            SqlDataReader SqlDataReader1 = SqlCommand1.ExecuteReader();
            Decrypte decrypter = new Decrypte();
            if (tagedList)
            {
                while (SqlDataReader1.Read())
                {
                    StringBuilder holder = new StringBuilder();
                    holder.Append("261=" + SqlDataReader1["Broker_ID"].ToString() + Convert.ToChar(0x01));
                    holder.Append("267=" + SqlDataReader1["Broker_Name"].ToString() + Convert.ToChar(0x01));
                    holder.Append("268=" + decrypter.Decrypt(SqlDataReader1["Is_Admin"].ToString()) + Convert.ToChar(0x01));
                    result.Add(holder.ToString());
                }
            }
            else
            {

                while (SqlDataReader1.Read())
                {
                    item = new BrokerMiniInfo();
                    item.accountStatus = GetStatusByID(SqlDataReader1["status"].ToString());
                    item.ID = SqlDataReader1["Broker_ID"].ToString();
                    item.isAdmin = bool.Parse(decrypter.Decrypt(SqlDataReader1["Is_Admin"].ToString()));
                    item.name = SqlDataReader1["Broker_Name"].ToString();
                    result.Add(item);
                }
            }
            SqlDataReader1.Close();
            return result;
        }

        /// <summary>
        /// This method returns if the broker is admin or not.
        /// </summary>
        /// <param name="brokerID">This string contains the id of broker.We will get the information in this case from the database by this ID.
        /// </param>          
        /// <returns>This function returns true if broker is Admin false other wise.</returns>
        public bool CheckIfBrokerIsAdmin(string brokerID)
        {
            OpenConnection();
            Encrypte encrypte = new Encrypte();
            string str_true = encrypte.Encrypt("True");
            string query = "select Broker_ID from Broker_Users where Broker_ID = @BrokerID and Is_Admin like @IsAdmin";
           
            SqlCommand SqlCommand1 = new SqlCommand(query, connection);
            SqlCommand1.Parameters.AddWithValue("@BrokerID", brokerID ?? "");
            SqlCommand1.Parameters.AddWithValue("@IsAdmin", str_true);
            SqlDataReader SqlDataReader1 = SqlCommand1.ExecuteReader();
            bool result = false;
            if (SqlDataReader1.Read())
            {
                result = true;
            }
            SqlDataReader1.Close();
           CloseConnection();
            return result;
        }
        /// <summary>
        /// This method returns if the broker is an enterprise admin or not.
        /// </summary>
        /// <param name="brokerID">This string contains the id of broker.We will get the information in this case from the database by this ID.
        /// </param>          
        /// <returns>This function returns true if broker is an enterprise admin false other wise.</returns>
        public bool CheckIfBrokerIsEnterprise(string brokerID)
        {
            OpenConnection();
            string query = "select Broker_ID from Broker_Users where Broker_ID = @BrokerID and IsEntrerpriseAdmin = 'True'";
            SqlCommand SqlCommand1 = new SqlCommand(query, connection);
            SqlCommand1.Parameters.AddWithValue("@BrokerID", brokerID ?? "");
            SqlDataReader SqlDataReader1 = SqlCommand1.ExecuteReader();
            bool result = false;
            if (SqlDataReader1.Read())
            {
                result = true;
            }
            SqlDataReader1.Close();
            CloseConnection();
            return result;
        }

        /// <summary>
        /// Insert Ip Range 
        /// This is used to insert Ip range,after checking for existence.
        /// </summary>
        public bool InsertIpRange(string Ip)
        {
            bool result = false;
            try
            {
                OpenConnection();
                SqlCommand SqlCommand1;
                SqlDataReader SqlDataReader;
                string query1 = " Select IPAdress from IPRange where IPAdress=@Ip ";
                SqlCommand1 = new SqlCommand(query1, connection);
                SqlCommand1.Parameters.AddWithValue("@Ip", Ip ?? "");
                SqlDataReader = SqlCommand1.ExecuteReader();

                bool entered = false;

                #region insert new
                if (SqlDataReader.Read())
                {
                    //The Ip already exists in Database so nothing is inserted
                    if (!SqlDataReader.IsDBNull(0))
                    {
                        entered = true;
                        result = true;
                    }

                }
                if (entered == false)
                {
                    //The Ip doesn't exist in Database then we insert it.
                    SqlDataReader.Close();
                    string query2 = " insert into IPRange Values(@Ip)";
                    SqlCommand1 = new SqlCommand(query2, connection);
                    SqlCommand1.Parameters.AddWithValue("@Ip", Ip ?? "");
                    SqlCommand1.ExecuteNonQuery();
                    result = true;
                }
                #endregion insert new

            }
            catch
            {
                result = false;
            }
            finally
            {
                CloseConnection();
            }
            return result;
        } 

        /// <summary>
        /// Delete Ip Range 
        /// This is used to delete Ip range.
        /// </summary>
        public bool DeleteIpRange(string Ip)
        {
            bool result = false;
            try
            {
                OpenConnection();
                SqlCommand SqlCommand1;
                string query1 = " Delete from IPRange where IPAdress=@Ip ";
                SqlCommand1 = new SqlCommand(query1, connection);
                SqlCommand1.Parameters.AddWithValue("@Ip", Ip ?? "");
                SqlCommand1.ExecuteNonQuery();
                result = true;
                
            }
            catch
            {
                result = false;
            }
            finally
            {
                CloseConnection();
            }
            return result;
        } 

        /// <summary>
        /// Get all IpRanges 
        /// This is used to get all IpRanges.
        /// </summary>
        public ArrayList GetAllIpRanges()
        {
            
            OpenConnection();
            ArrayList result = new ArrayList();
            SqlCommand SqlCommand1 = new SqlCommand("select IpAdress from IPRange", connection);
            SqlDataReader SqlDataReader1 = SqlCommand1.ExecuteReader();
            while (SqlDataReader1.Read())
            {
                result.Add(SqlDataReader1[0].ToString());
            }
            CloseConnection();
            return result;
        } 
 

        /// <summary>
        /// This method Gets the Broker's name given his broker ID, see the function "BrokerLogin" for usage.
        /// </summary>
        /// <param name="brokerID">This string contains the broker ID</param>
        /// <returns>A string containing the broker's name with the given broker ID</returns>
        public string GetBrokerName (string brokerID)
        {
            OpenConnection();
            string result ="";
            SqlCommand SqlCommand1 = null;
            SqlCommand1 = new SqlCommand("select broker_Name from Broker_Users where Broker_ID =@BrokerID", connection);
            SqlCommand1.Parameters.AddWithValue("@BrokerID", brokerID ?? "");
            SqlDataReader Reader = SqlCommand1.ExecuteReader();
            if (Reader.Read())
            {
                result = Reader[0].ToString();
                if (result == "")
                {
                    Reader.Close();
                    CloseConnection();
                    
                    OpenConnection();
                    SqlCommand1 = new SqlCommand("select broker_Name from Broker_Users where Customer_ID_Market=@BrokerID", connection);
                    SqlCommand1.Parameters.AddWithValue("@BrokerID", brokerID ?? "");
                    Reader = SqlCommand1.ExecuteReader();
                    if (Reader.Read())
                    {
                        result = Reader[0].ToString();
                    }
                }
            }
            Reader.Close();
            CloseConnection();
            return result;
        } 


    }
}
