-- ETM2: the market-data tables WindowsGenericServerDLL reads.
CREATE TABLE INDECIES_STATISTICS (IndexID nvarchar(20), IndexValue float, IndexChangeDateTime datetime);
CREATE TABLE TRADE_STATISTICS (SymbolID nvarchar(20), SymbolLastTradePrice float, SymbolLastTradeVolume bigint, SymbolLastTradeDate datetime);
CREATE TABLE InsiderInfo (
    Ser int NOT NULL PRIMARY KEY,
    ID nvarchar(20),
    InsiderName nvarchar(100),
    InsiderRelationCode nvarchar(10),
    InsiderRelationDescription nvarchar(100),
    InsiderTransDate datetime,
    InsiderTransTime datetime,
    InsiderTransPrice float,
    InsiderTransSymbolCode nvarchar(20),
    InsiderTransType nvarchar(10),
    InsiderTransVolume decimal(18, 0),
    EmptyTag nvarchar(10)
);
