-- ETM2 seed: the market state, two symbols and an order book for one of them.
INSERT INTO MARKET_STATE_CHANGE_MESSAGE VALUES ('Open');
INSERT INTO TRADE_DETAILS_MESSAGE VALUES ('ARBK', 'Active', 'ARBK');
INSERT INTO TRADE_DETAILS_MESSAGE VALUES ('JOKB', 'Delisted', 'JOKB');
INSERT INTO OrderBookDirectory VALUES (1, 'ARBK', 'Arab Bank');
INSERT INTO OrderBook VALUES (1, 'B', 4.25, 1000, 3);
INSERT INTO OrderBook VALUES (1, 'S', 4.30, 500, 2);
