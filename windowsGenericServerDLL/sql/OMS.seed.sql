-- OMS seed: the customer's balance in dinars.
INSERT INTO Balances VALUES ('C100JOD0', 'C100', 'JOD', 1000, 200, 50);
