-- DEMO-ETRADE: the mail log that ConnectionClass.InsertIntoMailLog fills through InsertIntoLog.
CREATE TABLE Mail_Log (Mail_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, ToName nvarchar(100), ToEMail nvarchar(200), Data nvarchar(max), Sent bit, Add_Date datetime);
GO
CREATE PROCEDURE InsertIntoLog @ToName nvarchar(100), @ToEMail nvarchar(200), @Data nvarchar(max), @Sent bit, @Add_Date datetime
AS
INSERT INTO Mail_Log (ToName, ToEMail, Data, Sent, Add_Date) VALUES (@ToName, @ToEMail, @Data, @Sent, @Add_Date);
SELECT SCOPE_IDENTITY();
GO
