-- OMS: the tables and columns GenericCore reads and writes. Tables that the code fills with a
-- positional INSERT (no column list) keep the column order of those inserts.
CREATE TABLE Customers (
    Customer_ID_Market nvarchar(20) NOT NULL PRIMARY KEY,
    Customer_Login nvarchar(400),
    Password nvarchar(400),
    PassChangeDate datetime,
    Login_Attempts int,
    login_Status nvarchar(20),
    Language_Preference nvarchar(10),
    Theme_ID nvarchar(10),
    Rotator_ScrollDelay int,
    Web_Or_Windows nvarchar(10),
    BranchID int,
    Name nvarchar(100),
    Ename nvarchar(100),
    isMarginInvestment bit,
    Allow_Minus_Balance bit,
    CreditLimit float,
    MaxSharesVolume float,
    Sending_Option_ID nvarchar(10),
    Allow_Confirmations bit,
    Send_ClosePrice bit
);
CREATE TABLE Broker_Users (
    Broker_ID nvarchar(20) NOT NULL PRIMARY KEY,
    broker_Login_ID nvarchar(400),
    Password nvarchar(400),
    broker_Name nvarchar(100),
    Is_Admin nvarchar(400),
    IsEntrerpriseAdmin bit,
    status nvarchar(10),
    BrokerType int,
    Language_Preference nvarchar(10),
    Theme_ID nvarchar(10),
    Rotator_ScrollDelay int,
    Customer_ID_Market nvarchar(20),
    Horizon_User bit,
    login_Status nvarchar(20),
    Allow_Confirmations bit,
    Allow_Dept_Confirmation bit
);
CREATE TABLE Branches (BranchID int NOT NULL PRIMARY KEY, BranchLeaderID nvarchar(20), BranchName nvarchar(100), BranchAName nvarchar(100));
CREATE TABLE Broker_Branches (Broker_ID nvarchar(20), Branch_ID int);
CREATE TABLE Broker_Customer (Broker_ID nvarchar(20), Customer_ID_Market nvarchar(20));
CREATE TABLE Brokers_Relations (Broker_ID nvarchar(20), Sub_Broker_ID nvarchar(20));
CREATE TABLE Broker_Settings (Broker_ID nvarchar(20) NOT NULL PRIMARY KEY, Max_Shares_Per_Order float, Max_Ammount_Dollar float, Max_Ammount_Dinar float, Allow_BuyInDebt bit);
-- A single row; the code names 27 columns and reads 30 by position (GetApplicationSettings), so
-- the last three (unnamed in the code) are plain extra columns.
CREATE TABLE Application_Settings (
    TradeTimeFrom nvarchar(20),
    TradeTimeTo nvarchar(20),
    Minimum_Shares bigint,
    Minimum_Value real,
    Minimum_Currency nvarchar(10),
    Minimum_Discount real,
    Maximum_Tries int,
    All_Or_None bit,
    Session_Expiry_Time int,
    Session_Wait_Time int,
    Remote_Machine_IP nvarchar(50),
    Local_Machine_IP nvarchar(50),
    Curr_Exch_Mode int,
    TryConnectionAt_Time nvarchar(20),
    TradingDays nvarchar(50),
    Minus_CRSign bit,
    ValidateSharesQuantity bit,
    NewsExpiary int,
    BlockAccountIfLoginFromElseWhere bit,
    ForceOrdersExpiration_Day bit,
    ForceOrdersExpiration_GTD bit,
    PassNeverExpiry bit,
    PassExpiryPeriod int,
    AllowGTD bit,
    GetBalanceFrom int,
    AccountSheetInMultiCurr bit,
    GTDMaxDays int,
    Setting28 nvarchar(50),
    Setting29 nvarchar(50),
    Setting30 nvarchar(50)
);
CREATE TABLE Languages (Language_Preference nvarchar(10) NOT NULL PRIMARY KEY, Language_Name nvarchar(50));
CREATE TABLE Currencies (Currency_ID nvarchar(10) NOT NULL PRIMARY KEY, Position int, Arabic_Name nvarchar(50), English_Name nvarchar(50), Division_Arabic_Name nvarchar(50), Divison_English_Name nvarchar(50), Decimals_Number int);
CREATE TABLE customerInfo (Customer_ID_Market nvarchar(20), [type] nvarchar(50), [value] nvarchar(200));
CREATE TABLE News (News_ID int NOT NULL PRIMARY KEY, News nvarchar(max), NewsTitle nvarchar(200), ByBroker bit, News_Date datetime, Expiry_Date int, Status nvarchar(10), Is_Rotator bit);
CREATE TABLE CustNews (customer_News_ID int NOT NULL PRIMARY KEY, Customer_ID_Market nvarchar(20), News_ID int, IsRead bit);
CREATE TABLE BrokerNews (Broker_News_ID int NOT NULL PRIMARY KEY, Broker_ID nvarchar(20), News_ID int, IsRead bit);
CREATE TABLE Notifications (Notification_ID int NOT NULL PRIMARY KEY, Customer_ID_Market nvarchar(20), Notification nvarchar(max), IsRead bit, Notification_Date datetime, IsFixNotification bit);
CREATE TABLE Notification_Broker (Notification_ID int NOT NULL PRIMARY KEY, Broker_ID nvarchar(20), Notification nvarchar(max), IsRead bit, Notification_Date datetime, IsFixNotification bit);
CREATE TABLE Status (Status nvarchar(10) NOT NULL PRIMARY KEY, Status_Name nvarchar(50));
CREATE TABLE Info (CompanyName nvarchar(100), LoginPageTitle nvarchar(200));
CREATE TABLE Themes (Theme_ID nvarchar(10) NOT NULL PRIMARY KEY, Theme nvarchar(50), ThemeArabic nvarchar(50), Status nvarchar(10));
CREATE TABLE Shortcut_Keys (Shortcut_ID int NOT NULL PRIMARY KEY, Shortcut_Key nvarchar(50), Description nvarchar(100));
CREATE TABLE Reset_Password_Trans (Reset_Date datetime, Customer_ID_Market nvarchar(20), Old_Password nvarchar(400), New_Password nvarchar(400), Changed_By nvarchar(100));
CREATE TABLE CustCategories (Customer_Category_ID int NOT NULL PRIMARY KEY, Customer_ID_Market nvarchar(20), Category_ID nvarchar(10));
CREATE TABLE IPRange (IPAdress nvarchar(50));
CREATE TABLE SMS_ClosePrice (ID int NOT NULL PRIMARY KEY, Customer_ID_Market nvarchar(20) NULL, Share_ID nvarchar(20));
CREATE TABLE Markets (
    Market_ID nvarchar(10) NOT NULL PRIMARY KEY,
    Market_EName nvarchar(100),
    Market_AName nvarchar(100),
    Country_ID nvarchar(10),
    Active bit,
    M_Ratio real,
    A_Ratio real,
    B_Ratio real,
    Vat real,
    UP_Limit real,
    Down_Limit real,
    MinimumRatio real,
    Minimum_Ratio_currency_ID nvarchar(10)
);
CREATE TABLE Sectors (Sector_ID nvarchar(10) NOT NULL PRIMARY KEY, Sector_EName nvarchar(100), Sector_AName nvarchar(100));
CREATE TABLE Countries (Country_ID nvarchar(10) NOT NULL PRIMARY KEY, Country_Name nvarchar(100));
CREATE TABLE Shares (
    Share_ID nvarchar(20) NOT NULL PRIMARY KEY,
    Symbol nvarchar(20),
    English_Name nvarchar(100),
    Arabic_Name nvarchar(100),
    Currency_ID nvarchar(10),
    Sector_ID nvarchar(10),
    Market_ID nvarchar(10),
    LimitUp real,
    LimitDown real,
    isMarginInvestment bit
);
CREATE TABLE Orders_PriceTypes (OP_ID nvarchar(10) NOT NULL PRIMARY KEY, Order_PriceType nvarchar(50), Order_PriceType_Arb nvarchar(50));
CREATE TABLE Orders_Types (OT_ID nvarchar(10) NOT NULL PRIMARY KEY, Order_Type nvarchar(50), Order_Type_Arb nvarchar(50));
CREATE TABLE Orders_Sides (OS_ID nvarchar(10) NOT NULL PRIMARY KEY, Order_Side nvarchar(50), Order_Side_Arb nvarchar(50));
CREATE TABLE Orders_Status (OST_ID nvarchar(10) NOT NULL PRIMARY KEY, Order_Status nvarchar(50), Order_Status_Arb nvarchar(50));
CREATE TABLE Rates (Currency_ID nvarchar(10), Date datetime, Rate float);
CREATE TABLE shamel_rates (currency_ID nvarchar(10), date datetime, rate float);
