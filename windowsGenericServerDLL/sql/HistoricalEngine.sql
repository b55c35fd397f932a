-- HistoricalEngine: the trade history WindowsGenericServerDLL reads.
CREATE TABLE Trade_Details_Message (SymbolID nvarchar(20), SymbolLastTradeVolume bigint, SymbolLastTradePrice float, SymbolLastTradeDateTime datetime);
CREATE TABLE TRADE_STATISTICS (SymbolID nvarchar(20), SymbolLastTradePrice float, SymbolLastTradeVolume bigint, SymbolLastTradeDate datetime);
