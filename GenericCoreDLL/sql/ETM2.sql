-- ETM2: the market-data tables GenericCore reads (market and symbol state, order book) and the
-- market-watch layouts it keeps there.
CREATE TABLE MARKET_STATE_CHANGE_MESSAGE (State nvarchar(20));
-- char, so that a comparison such as SymbolState <> 'Delisted  ' ignores trailing spaces.
CREATE TABLE TRADE_DETAILS_MESSAGE (SymbolID nvarchar(20), SymbolState char(10), ShareID nvarchar(20));
CREATE TABLE Customization (Cust_ID int NOT NULL PRIMARY KEY, Cust_Name nvarchar(50), ColumnsWidths nvarchar(max), IsDefault bit, CustomerMarketId nvarchar(20));
CREATE TABLE Cust_Symbols (Cust_ID int, SymbolID nvarchar(20));
CREATE TABLE OrderBookDirectory (Orderbook_id int NOT NULL PRIMARY KEY, SymbolID nvarchar(20), SymbolName nvarchar(100));
CREATE TABLE OrderBook (Orderbook_id int, Side nvarchar(4), Price float, Quantity bigint, Orders int);
