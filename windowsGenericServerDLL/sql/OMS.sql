-- OMS: the tables WindowsGenericServerDLL.CustomerCurrencyExchange writes (positional inserts, so
-- the column order is the one the code relies on).
CREATE TABLE Balances (Balance_ID nvarchar(50) NOT NULL PRIMARY KEY, Customer_ID_Market nvarchar(20), Currency_ID nvarchar(10), Financial_Balance float, Pending_Orders_Balance_Buy float, Filled_Orders_Balance_Sell float);
CREATE TABLE Currency_Exchange (Exchange_ID nvarchar(50) NOT NULL PRIMARY KEY, Customer_ID_Market nvarchar(20), Exchange_Date datetime, From_Currency nvarchar(10), To_Currency nvarchar(10), From_Rate real, To_Rate real, From_Amount float, To_Amount float, Is_Posted bit);
