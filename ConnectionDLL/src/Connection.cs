/*
 * Builds database connection strings from encrypted settings files kept in a folder derived from
 * the application's path, and creates default files when they are absent. ConnectionSettings.bin
 * and ConnectionSettings2.bin hold pipe-delimited SQL Server templates into which
 * GetConnectionStringStat, GetConnectionString and GetConnectionString2 splice a database name.
 * ShamelConnectionSettings.bin and ShamelConnectionSettings2.bin hold seven-field records that
 * GetShamelConnectionStringOld and GetShamelConnectionStringNew turn into key=value strings. A
 * constructor must run first, because it sets the static dllPath from which every read, write and
 * log path is built. Decrypted or freshly written text is kept in fields: the static ones
 * short-circuit later file reads, and the instance ones serve as fallbacks when a read throws.
 */
using System;
using Decryption;

namespace ConnectionDLL
{
      
    public class Connection
    {
        /// <summary>
        /// Folder holding the ConnectionSettings files. It is static, so the most recently
        /// constructed Connection decides it for every instance and for the static methods. It
        /// stays null until a constructor runs.
        /// </summary>
        private static string dllPath;
        /// <summary>
        /// Static cache of GetShamelConnectionStringNew's result. While it is non-empty, that
        /// method returns it for every instance without reading ShamelConnectionSettings2.bin.
        /// </summary>
        public static string ShamelconnectionString = "";
        /// <summary>
        /// Static cache of GetShamelConnectionStringOld's result. While it is non-empty, that
        /// method returns it for every instance without reading ShamelConnectionSettings.bin.
        /// </summary>
        public static string ShamelconnectionStringOld = "";
        /// <summary>
        /// Warms the shared cache. When connectionStringOnFailer1 is empty, the call reads and
        /// decrypts ConnectionSettings.bin into it and discards the built string, so later lookups
        /// for any database name skip the file.
        /// </summary>
        public static void InitiateConnectionString()
        {
           GetConnectionStringStat("OMS");
        }
        /// <summary>
        /// Static twin of GetConnectionString. Both share the connectionStringOnFailer1 cache, so
        /// whichever fills it first serves the other.
        /// </summary>
        public static string GetConnectionStringStat(string databaseName)
        {
            // Once the cache holds text, the file is not read again, so later edits to
            // ConnectionSettings.bin are not seen unless the two-argument SetConnectionSettings
            // replaces the cache.
            if (connectionStringOnFailer1 != "")
            {
                // The stored text "|Data Source=.\sqlexpress;Initial Catalog=|;Integrated
                // Security=False|;UID=u;PWD=p|" splits into an empty entry 0, the data-source part
                // at 1, the security part at 2, the credentials at 3 and an empty tail.
                string[] conSplitt = connectionStringOnFailer1.Split('|');
                string conString = "";
                // When the data-source part contains '*', every two-character sequence \* is
                // removed from it before use.
                if (conSplitt[1].ToString().Contains("*")){
                    conSplitt[1] = conSplitt[1].Replace("\\*", "");
                }
                conString += conSplitt[1];
                conString += databaseName;
                conString += conSplitt[2];
                // The database name goes right after "Initial Catalog=". The credentials part is
                // appended only when the text after '=' in part 2 is exactly False. With
                // databaseName OMS, the example gives "Data Source=.\sqlexpress;Initial
                // Catalog=OMS;Integrated Security=False;UID=u;PWD=p". The True template ends after
                // ";Integrated Security=True".
                if (conSplitt[2].Split('=')[1] == "False")
                {
                    conString += conSplitt[3];
                }
                return conString;
            }
            else
            {
                // dllPath must already be set by a constructor. There is no catch, so a missing
                // ConnectionSettings.bin throws FileNotFoundException to the caller.
                // FileAccess.Read lets a read-only file be opened.
                System.IO.FileStream File = new System.IO.FileStream(dllPath + @"\ConnectionSettings.bin", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader Reader = new System.IO.BinaryReader(File);
                Byte[] today = Reader.ReadBytes((int)File.Length);
                string char_data = System.Text.Encoding.UTF8.GetString(today);
                Decrypte NewDecrypt = new Decrypte();
                char_data = NewDecrypt.Decrypt(char_data);
                // The raw text is cached before the database name is added, so the cache can serve
                // any later databaseName.
                connectionStringOnFailer1 = char_data;
                string conString = "";
                string[] conSplitt = char_data.Split('|');
                if (conSplitt[1].ToString().Contains("*"))
                {
                    conSplitt[1] = conSplitt[1].Replace("\\*", "");
                }
                conString += conSplitt[1];
                conString += databaseName;
                conString += conSplitt[2];
                if (conSplitt[2].Split('=')[1] == "False")
                {
                    conString += conSplitt[3];
                }
                Reader.Close();
                File.Close();
                return conString;
            }
        }
        /// <summary>
        /// Decrypted text of ConnectionSettings2.bin for this instance. GetConnectionString2 and
        /// the two-argument SetConnectionSettings2 set it, and only GetConnectionString2's catch
        /// reads it.
        /// </summary>
        private string connectionStringOnFailer2 = "";
        /// <summary>
        /// Plain text of the first Shamel record on this instance. SetShamelConnectionSettings1 or
        /// a successful read in GetShamelConnectionStringOld sets it, and that method's catch
        /// parses it.
        /// </summary>
        string ShamelconnectionStringOnFailer1 = "";
        /// <summary>
        /// Plain text of the second Shamel record on this instance. SetShamelConnectionSettings2 or
        /// a successful read in GetShamelConnectionStringNew sets it, and that method's catch
        /// parses it.
        /// </summary>
        string ShamelconnectionStringOnFailer2 = "";

        /// <summary>
        /// Uses the process's current directory for all four settings files. It sets isWindows,
        /// which makes the Shamel methods use dllPath directly instead of a derived \Bin folder.
        /// Each missing file is recreated with default values and logged.
        /// </summary>
        public Connection() {
            isWindows = true;
            // Assigned before the existence checks because SetConnectionSettings and
            // write_error_log both build their paths from it. With current directory C:\Tools\App,
            // write_error_log still strips four characters, so its log lands under
            // C:\Tools\Bin\logfile.
            dllPath = System.Environment.CurrentDirectory;
            System.IO.FileInfo f = new System.IO.FileInfo(dllPath + @"\ConnectionSettings.bin");
            System.IO.FileInfo f2 = new System.IO.FileInfo(dllPath + @"\ConnectionSettings2.bin");
            if (!f.Exists) {
                // The four-argument overload writes a SQL-login template with Integrated
                // Security=False. Unlike the two-argument overload, it leaves
                // connectionStringOnFailer1 as it was.
                SetConnectionSettings(".", "sqlexpress", "sa", "PASSWORD_PLACEHOLDER");
                write_error_log("file not found :" + f.FullName);
            }
            if (!f2.Exists)
            {
                SetConnectionSettings2(".", "sqlexpress", "sa", "PASSWORD_PLACEHOLDER");
                write_error_log("file not found :" + f2.FullName);
            }
            // The current directory is used again, which matches the folder the Shamel setters and
            // getters choose because isWindows is already true.
            string orgPath = System.Environment.CurrentDirectory;
            System.IO.FileInfo fShamel = new System.IO.FileInfo(orgPath + @"\ShamelConnectionSettings.bin");
            System.IO.FileInfo fShamel2 = new System.IO.FileInfo(orgPath + @"\ShamelConnectionSettings2.bin");
            if (!fShamel.Exists)
            {
                write_error_log("file not found :" + fShamel.FullName);
                // Here the log line is written first, so if write_error_log throws, the default
                // record is not created.
                SetShamelConnectionSettings1("Data", "Parvasive ODBC Client Interface", "localhost", "8.10.117.017", "Data", "Shamel", "PWD_PLACEHOLDER");
            }
            if (!fShamel2.Exists)
            {
                write_error_log("file not found :" + fShamel2.FullName);
                SetShamelConnectionSettings2("Data", "Parvasive ODBC Client Interface", "localhost", "8.10.117.017", "Data", "Shamel", "PWD_PLACEHOLDER");
            }
        }
        /// <summary>
        /// When serverPath names the current directory, this behaves like the parameterless
        /// constructor for the two ConnectionSettings files but does not check the Shamel files.
        /// Any other path derives dllPath from serverPath and leaves isWindows false.
        /// </summary>
        public Connection (string serverPath)
        {
            serverPath = serverPath;
            // Matches the current directory with or without one trailing backslash. The comparison
            // is exact and case-sensitive.
            if (serverPath == System.Environment.CurrentDirectory + "\\" || serverPath == System.Environment.CurrentDirectory)
            {
                isWindows = true;
                dllPath = System.Environment.CurrentDirectory;
                System.IO.FileInfo f2 = new System.IO.FileInfo(dllPath + @"\ConnectionSettings.bin");
                System.IO.FileInfo f22 = new System.IO.FileInfo(dllPath + @"\ConnectionSettings2.bin");
                if (!f2.Exists)
                {
                    SetConnectionSettings(".", "sqlexpress", "sa", "PASSWORD_PLACEHOLDER");
                    write_error_log("file not found :" + f2.FullName);
                   
                }
                if (!f22.Exists)
                {
                    SetConnectionSettings2(".", "sqlexpress", "sa", "PASSWORD_PLACEHOLDER");
                    write_error_log("file not found :" + f22.FullName);

                }
            }
            else
            {
                try
                {
                    // Drops the last four characters when what remains contains "bin" but not
                    // "bin\". For C:\Site\bin\Bin, the first eleven characters C:\Site\bin pass,
                    // so dllPath becomes C:\Site\bin. For C:\Site\Bin, the remainder C:\Site has
                    // no lowercase "bin", so the path is kept whole.
                    if (serverPath.Substring(0, serverPath.Length - 4).Contains("bin") && !serverPath.Substring(0, serverPath.Length - 4).Contains("bin\\"))
                        dllPath = serverPath.Substring(0, serverPath.Length - 4);
                    else dllPath = serverPath;
                }
                catch { 
                    // Reached when Substring throws, for example when serverPath is under four
                    // characters. The path is kept, with "BinBin" collapsed to "Bin".
                    dllPath = serverPath; 
                    dllPath = dllPath.Replace("BinBin", "Bin");
                }
                System.IO.FileInfo f = new System.IO.FileInfo(dllPath + @"\ConnectionSettings.bin");
                System.IO.FileInfo f2 = new System.IO.FileInfo(dllPath + @"\ConnectionSettings2.bin");
                if (!f.Exists)
                {
                    SetConnectionSettings(".", "sqlexpress", "sa", "PASSWORD_PLACEHOLDER");
                    write_error_log("file not found :" + f.FullName);

                }
                if (!f2.Exists)
                {
                    SetConnectionSettings2(".", "sqlexpress", "sa", "PASSWORD_PLACEHOLDER");
                    write_error_log("file not found :" + f2.FullName);

                }


                // The Shamel files sit in a \Bin folder made by replacing the last four
                // characters, unless the path contains AccountSheetWebPage: C:\Site\bin gives
                // C:\Site\Bin. The Shamel setters and getters make the same choice while isWindows
                // is false, as it is on this branch.
                string orgPath = "";
                if (!dllPath.Contains("AccountSheetWebPage"))
                {
                    orgPath = dllPath.Remove(dllPath.Length - 4, 4) + @"\Bin";
                }
                else
                {
                    orgPath = dllPath;
                }

                System.IO.FileInfo fShamel = new System.IO.FileInfo(orgPath + @"\ShamelConnectionSettings.bin");
                System.IO.FileInfo fShamel2 = new System.IO.FileInfo(orgPath + @"\ShamelConnectionSettings2.bin");
                if (!fShamel.Exists)
                {
                    SetShamelConnectionSettings1("Data", "Parvasive ODBC Client Interface", "localhost", "8.10.117.017", "Data", "Shamel", "PWD_PLACEHOLDER");
                    write_error_log("file not found :" + fShamel.FullName);
                }

                if (!fShamel2.Exists)
                {
                    SetShamelConnectionSettings2("Data", "Parvasive ODBC Client Interface", "localhost", "8.10.117.017", "Data", "Shamel", "PWD_PLACEHOLDER");
                    write_error_log("file not found :" + fShamel2.FullName);
                }
            }
        }

        /// <summary>
        /// Initialised to false before either constructor body runs. Only the parameterless
        /// constructor and the current-directory branch of the other constructor set it true.
        /// </summary>
        bool isWindows = false;
        /// <summary>
        /// Writes the second Shamel record as the seven values joined by '|' with a leading and
        /// trailing pipe, so Split('|') finds them at indices 1 to 7. A value containing '|' shifts
        /// every later field when read back. FileMode.Create replaces any existing file, and the
        /// plain text is kept for GetShamelConnectionStringNew's catch.
        /// </summary>
        public void SetShamelConnectionSettings2(string Dsn, string driver, string serverName, string clientVersion, string dbq, string uid, string pwd)
        {

            Encryption.Encrypte NewEncrypt = new Encryption.Encrypte();
            string orgPath = "";
            if (!dllPath.Contains("AccountSheetWebPage") && !isWindows)
            {
                orgPath = dllPath.Remove(dllPath.Length - 4, 4) + @"\Bin";
            }
            else
            {
                orgPath = dllPath;
            }
            System.IO.FileStream newFile = new System.IO.FileStream(orgPath + @"\ShamelConnectionSettings2.bin", System.IO.FileMode.Create);
            System.IO.BinaryWriter w = new System.IO.BinaryWriter(newFile);
            string str = "|" + Dsn + "|" + driver + "|" + serverName + "|" + clientVersion + "|" + dbq + "|" + uid + "|" + pwd + "|";
            ShamelconnectionStringOnFailer2 = str;
            string encryStr = NewEncrypt.Encrypt(str);
            w.Write(encryStr);
            w.Close();
            newFile.Close();
        }
        /// <summary>
        /// Mirror of SetShamelConnectionSettings2 for ShamelConnectionSettings.bin, the source of
        /// GetShamelConnectionStringOld. The plain text is kept in ShamelconnectionStringOnFailer1.
        /// </summary>
        public void SetShamelConnectionSettings1(string Dsn, string driver, string serverName, string clientVersion, string dbq, string uid, string pwd)
        {
           
            Encryption.Encrypte NewEncrypt = new Encryption.Encrypte();
            string orgPath = "";
            if (!dllPath.Contains("AccountSheetWebPage") && !isWindows)
            {
                orgPath = dllPath.Remove(dllPath.Length - 4, 4) + @"\Bin";
            }
            else
            {
                orgPath = dllPath;
            }
            System.IO.FileStream newFile = new System.IO.FileStream(orgPath + @"\ShamelConnectionSettings.bin", System.IO.FileMode.Create);
            System.IO.BinaryWriter w = new System.IO.BinaryWriter(newFile);
            string str = "|" + Dsn + "|" + driver + "|" + serverName + "|" + clientVersion + "|" + dbq + "|" + uid + "|" + pwd + "|";
            ShamelconnectionStringOnFailer1 = str;
            string encryStr =  NewEncrypt.Encrypt(str);
            w.Write(encryStr);
            w.Close();
            newFile.Close();
        }

        /// <summary>
        /// Builds a string from the first Shamel record and stores it in the static
        /// ShamelconnectionStringOld. A non-empty cache is returned without touching the file, for
        /// any instance.
        /// </summary>
        public string GetShamelConnectionStringOld()
        {
            string retString = "";
            try
            {
                if (ShamelconnectionStringOld == "")
                {
                    string orgPath = "";
                    if (!dllPath.Contains("AccountSheetWebPage") && !isWindows)
                    {
                        orgPath = dllPath.Remove(dllPath.Length - 4, 4) + @"\Bin";
                    }
                    else
                    {
                        orgPath = dllPath;
                    }
                    System.IO.FileStream File = new System.IO.FileStream(orgPath + @"\ShamelConnectionSettings.bin", System.IO.FileMode.Open);
                    System.IO.BinaryReader Reader = new System.IO.BinaryReader(File);
                    Byte[] today = Reader.ReadBytes((int)File.Length);
                    string char_data = System.Text.Encoding.UTF8.GetString(today);
                    Decrypte NewDecrypt = new Decrypte();
                    char_data = NewDecrypt.Decrypt(char_data);
                    ShamelconnectionStringOnFailer1 = char_data;
                    // Splitting "|D|drv|localhost|v|db|u|p|" yields nine entries whose first and
                    // last are empty, so the fields sit at 1 to 7. A record with fewer fields
                    // makes these indexes throw into the catch.
                    string[] arrChar = char_data.Split('|');
                    string Dsn = arrChar[1];
                    string driver = arrChar[2];
                    string serverName = arrChar[3];
                    string clientVersion = arrChar[4];
                    string dbq = arrChar[5];
                    string uid = arrChar[6];
                    string pwd = arrChar[7];
                    // Only Dsn, serverName, clientVersion, uid and pwd are emitted, each as
                    // key=value followed by ';', and each is skipped when blank after trimming.
                    // With clientVersion blank, the example gives
                    // "Dsn=D;ServerName=localhost;uid=u;pwd=p;".
                    if (Dsn.Trim() != "")
                        retString = retString + "Dsn=" + Dsn + ";";
                    if (serverName.Trim() != "")
                        retString = retString + "ServerName=" + serverName + ";";
                    if (clientVersion.Trim() != "")
                        retString = retString + "clientversion=" + clientVersion + ";";
                    if (uid.Trim() != "")
                        retString = retString + "uid=" + uid + ";";
                    if (pwd.Trim() != "")
                        retString = retString + "pwd=" + pwd + ";";
                    ShamelconnectionStringOld = retString;
                    Reader.Close();
                    File.Close();
                }
                else retString = ShamelconnectionStringOld;
                return retString;
            }
            catch (Exception ex)
            {
                // Any exception lands here, including a missing file or a short record. The result
                // is rebuilt from ShamelconnectionStringOnFailer1, and when that is still empty,
                // arrChar[1] throws out of the catch.
                write_error_log("error geting con setting :" + ex.ToString());

                string[] arrChar = ShamelconnectionStringOnFailer1.Split('|');
                string Dsn = arrChar[1];
                string driver = arrChar[2];
                string serverName = arrChar[3];
                string clientVersion = arrChar[4];
                string dbq = arrChar[5];
                string uid = arrChar[6];
                string pwd = arrChar[7];
                if (Dsn.Trim() != "")
                    retString = retString + "Dsn=" + Dsn + ";";
                if (serverName.Trim() != "")
                    retString = retString + "ServerName=" + serverName + ";";
                if (clientVersion.Trim() != "")
                    retString = retString + "clientversion=" + clientVersion + ";";
                if (uid.Trim() != "")
                    retString = retString + "uid=" + uid + ";";
                if (pwd.Trim() != "")
                    retString = retString + "pwd=" + pwd + ";";
                // The fallback result is cached too, so later calls return it without trying the
                // file again.
                ShamelconnectionStringOld = retString;
                return retString;
            }
        }
        
       

        /// <summary>
        /// Counterpart of GetShamelConnectionStringOld for ShamelConnectionSettings2.bin. It uses
        /// ShamelconnectionString as its static cache and ShamelconnectionStringOnFailer2 as its
        /// fallback, and its output format is the same.
        /// </summary>
        public string GetShamelConnectionStringNew()
        {
            string retString = "";
            try
            {
                if (ShamelconnectionString == "")
                {
                
                    string orgPath = "";
                    if (!dllPath.Contains("AccountSheetWebPage") && !isWindows)
                    {
                        orgPath = dllPath.Remove(dllPath.Length - 4, 4) + @"\Bin";
                    }
                    else
                    {
                        orgPath = dllPath;
                    }
                    System.IO.FileStream File = new System.IO.FileStream(orgPath + @"\ShamelConnectionSettings2.bin", System.IO.FileMode.Open);
                    System.IO.BinaryReader Reader = new System.IO.BinaryReader(File);
                    Byte[] today = Reader.ReadBytes((int)File.Length);
                    string char_data = System.Text.Encoding.UTF8.GetString(today);
                    Decrypte NewDecrypt = new Decrypte();
                    char_data = NewDecrypt.Decrypt(char_data);
                    ShamelconnectionStringOnFailer2 = char_data;
                    string[] arrChar = char_data.Split('|');
                    string Dsn = arrChar[1];
                    string driver = arrChar[2];
                    string serverName = arrChar[3];
                    string clientVersion = arrChar[4];
                    string dbq = arrChar[5];
                    string uid = arrChar[6];
                    string pwd = arrChar[7];
                    if (Dsn.Trim() != "")
                        retString = retString + "Dsn=" + Dsn + ";";
                    if (serverName.Trim() != "")
                        retString = retString + "ServerName=" + serverName + ";";
                    if (clientVersion.Trim() != "")
                        retString = retString + "clientversion=" + clientVersion + ";";
                    if (uid.Trim() != "")
                        retString = retString + "uid=" + uid + ";";
                    if (pwd.Trim() != "")
                        retString = retString + "pwd=" + pwd + ";";
                    ShamelconnectionString = retString;
                    Reader.Close();
                    File.Close();
                }
                else  retString = ShamelconnectionString;
                return retString;
            }
            catch (Exception ex)
            {
                // Falls back to this instance's second-record text. If no setter or earlier read
                // filled it, arrChar[1] throws from inside the catch.
                write_error_log("error geting con setting : " + ex.ToString());
                string[] arrChar = ShamelconnectionStringOnFailer2.Split('|');
                string Dsn = arrChar[1];
                string driver = arrChar[2];
                string serverName = arrChar[3];
                string clientVersion = arrChar[4];
                string dbq = arrChar[5];
                string uid = arrChar[6];
                string pwd = arrChar[7];
                if (Dsn.Trim() != "")
                    retString = retString + "Dsn=" + Dsn + ";";
                if (serverName.Trim() != "")
                    retString = retString + "ServerName=" + serverName + ";";
                if (clientVersion.Trim() != "")
                    retString = retString + "clientversion=" + clientVersion + ";";
                if (uid.Trim() != "")
                    retString = retString + "uid=" + uid + ";";
                if (pwd.Trim() != "")
                    retString = retString + "pwd=" + pwd + ";";
                // Caching the fallback means later calls on any instance skip the file.
                ShamelconnectionString = retString;
                return retString;
            }
        }

        /// <summary>
        /// Shared by GetConnectionString and GetConnectionStringStat. It holds the decrypted text
        /// of ConnectionSettings.bin or the template written by the two-argument
        /// SetConnectionSettings, and once non-empty it replaces the file for every instance.
        /// </summary>
        static string connectionStringOnFailer1 = "";
        /// <summary>
        /// Same logic as GetConnectionStringStat, but the file is opened with FileMode.Open alone,
        /// which requests read and write access, whereas the static version requests only read.
        /// </summary>
        public string GetConnectionString(string databaseName)
        {
            if (connectionStringOnFailer1 != "")
            {
                string[] conSplitt = connectionStringOnFailer1.Split('|');
                string conString = "";
                if (conSplitt[1].ToString().Contains("*"))
                {
                    conSplitt[1] = conSplitt[1].Replace("\\*", "");
                }
                conString += conSplitt[1];
                conString += databaseName;
                conString += conSplitt[2];
                if (conSplitt[2].Split('=')[1] == "False")
                {
                    conString += conSplitt[3];
                }
                return conString;
            }
            else
            {
                System.IO.FileStream File = new System.IO.FileStream(dllPath + @"\ConnectionSettings.bin", System.IO.FileMode.Open);
                System.IO.BinaryReader Reader = new System.IO.BinaryReader(File);
                Byte[] today = Reader.ReadBytes((int)File.Length);
                string char_data = System.Text.Encoding.UTF8.GetString(today);
                Decrypte NewDecrypt = new Decrypte();
                char_data = NewDecrypt.Decrypt(char_data);
                connectionStringOnFailer1 = char_data;
                string conString = "";
                string[] conSplitt = char_data.Split('|');
                if (conSplitt[1].ToString().Contains("*"))
                {
                    conSplitt[1] = conSplitt[1].Replace("\\*", "");
                }
                conString += conSplitt[1];
                conString += databaseName;
                conString += conSplitt[2];
                if (conSplitt[2].Split('=')[1] == "False")
                {
                    conString += conSplitt[3];
                }
                Reader.Close();
                File.Close();
                return conString;
            }
        }


        /// <summary>
        /// Appends one line to logfile\ConenctionError.txt under the "\Bin" folder derived from
        /// dllPath. The logfile folder is created when it is missing. A dllPath shorter than four
        /// characters throws.
        /// </summary>
        public void write_error_log(string message)
        {
            // For dllPath C:\Site\bin, the log goes to C:\Site\Bin\logfile\ConenctionError.txt.
            string path = dllPath.Remove(dllPath.Length - 4, 4) + @"\Bin";
            System.IO.Directory.CreateDirectory(path + "\\logfile");
            // Opened in append mode so earlier messages stay, and each message ends with CRLF.
            System.IO.StreamWriter objStreamWriter = new System.IO.StreamWriter(path + "\\logfile\\ConenctionError.txt", true);
            objStreamWriter.Write(message);
            objStreamWriter.Write("\r\n");
            objStreamWriter.Flush();
            objStreamWriter.Close();
        }

        /// <summary>
        /// Unlike GetConnectionString, this reads ConnectionSettings2.bin on every call and
        /// refreshes the instance cache, so file edits are picked up. The cache is used only when
        /// something in the try throws.
        /// </summary>
        public string GetConnectionString2(string databaseName)
        {
            try
            {
                System.IO.FileStream File = new System.IO.FileStream(dllPath + @"\ConnectionSettings2.bin", System.IO.FileMode.Open);
                System.IO.BinaryReader Reader = new System.IO.BinaryReader(File);
                Byte[] today = Reader.ReadBytes((int)File.Length);
                string char_data = System.Text.Encoding.UTF8.GetString(today);
                Decrypte NewDecrypt = new Decrypte();
            
                char_data = NewDecrypt.Decrypt(char_data);
                connectionStringOnFailer2 = char_data;
                string conString = "";
                string[] conSplitt = char_data.Split('|');
                if (conSplitt[1].ToString().Contains("*"))
                {
                    conSplitt[1] = conSplitt[1].Replace("\\*", "");
                }
                conString += conSplitt[1];
                conString += databaseName;
                conString += conSplitt[2];
                if (conSplitt[2].Split('=')[1] == "False")
                {
                    conString += conSplitt[3];
                }
                Reader.Close();
                File.Close();
                return conString;
            }
            catch
            {
                // On any failure it falls back to this instance's file-2 settings. If
                // connectionStringOnFailer2 is still empty, conSplitt[1] throws.
                string[] conSplitt = connectionStringOnFailer2.Split('|');
                string conString = "";
                if (conSplitt[1].ToString().Contains("*"))
                {
                    conSplitt[1] = conSplitt[1].Replace("\\*", "");
                }
                conString += conSplitt[1];
                conString += databaseName;
                conString += conSplitt[2];
                if (conSplitt[2].Split('=')[1] == "False")
                {
                    conString += conSplitt[3];
                }
                return conString;
            }
        }
        /// <summary>
        /// Writes a Windows-authentication template: serverName and instanseName joined by a
        /// backslash, so "." and "sqlexpress" give Data Source=.\sqlexpress. The '|' after "Initial
        /// Catalog=" marks where the getters insert the database name. The plain text also replaces
        /// connectionStringOnFailer1, so GetConnectionString and GetConnectionStringStat use it at
        /// once for all instances.
        /// </summary>
        public void SetConnectionSettings(string serverName, string instanseName)
        {
            Encryption.Encrypte NewEncrypt = new Encryption.Encrypte();
            System.IO.FileStream newFile = new System.IO.FileStream(dllPath + @"\ConnectionSettings.bin", System.IO.FileMode.Create);
            System.IO.BinaryWriter w = new System.IO.BinaryWriter(newFile);
            string slash = @"\";
            string s = "|Data Source=" + serverName + slash + instanseName + ";Initial Catalog=|;Integrated Security=True|";
            connectionStringOnFailer1 = s;
            string encryStr = NewEncrypt.Encrypt(s);
            w.Write(encryStr);
            w.Close();
            newFile.Close();
        }
        /// <summary>
        /// Same template written to ConnectionSettings2.bin. Its plain text goes only to this
        /// instance's connectionStringOnFailer2.
        /// </summary>
        public void SetConnectionSettings2(string serverName, string instanseName)
        {
            Encryption.Encrypte NewEncrypt = new Encryption.Encrypte();
            System.IO.FileStream newFile = new System.IO.FileStream(dllPath + @"\ConnectionSettings2.bin", System.IO.FileMode.Create);
            System.IO.BinaryWriter w = new System.IO.BinaryWriter(newFile);
            string slash = @"\";
            string s = "|Data Source=" + serverName + slash + instanseName + ";Initial Catalog=|;Integrated Security=True|";
            connectionStringOnFailer2 = s;
            string encryStr = NewEncrypt.Encrypt(s);
            w.Write(encryStr);
            w.Close();
            newFile.Close();
        }
        /// <summary>
        /// SQL-login template: a third pipe-delimited part, ";UID=...;PWD=...", follows "Integrated
        /// Security=False", and the getters append it because the value after '=' is False. No
        /// cache field is updated, so GetConnectionString2's fallback keeps any earlier text.
        /// </summary>
        public void SetConnectionSettings2(string serverName, string instanseName, string userName, string password)
        {
            Encryption.Encrypte NewEncrypt = new Encryption.Encrypte();
            System.IO.FileStream newFile = new System.IO.FileStream(dllPath + @"\ConnectionSettings2.bin", System.IO.FileMode.Create);
            System.IO.BinaryWriter w = new System.IO.BinaryWriter(newFile);
            string slash = @"\";
            string s = "|Data Source=" + serverName + slash + instanseName + ";Initial Catalog=|;Integrated Security=False|;UID=" + userName + ";PWD=" + password + "|";
            string encryStr = NewEncrypt.Encrypt(s);
            w.Write(encryStr);
            w.Close();
            newFile.Close();
        }
        /// <summary>
        /// SQL-login form of the two-argument SetConnectionSettings for ConnectionSettings.bin.
        /// connectionStringOnFailer1 is not updated, so while it already holds text,
        /// GetConnectionString and GetConnectionStringStat keep building from that text instead of
        /// the new file.
        /// </summary>
        public void SetConnectionSettings(string serverName, string instanseName, string userName, string password)
        {
            Encryption.Encrypte NewEncrypt = new Encryption.Encrypte();
            System.IO.FileStream newFile = new System.IO.FileStream(dllPath + @"\ConnectionSettings.bin", System.IO.FileMode.Create);
            System.IO.BinaryWriter w = new System.IO.BinaryWriter(newFile);
            string slash = @"\";
            string s = "|Data Source=" + serverName + slash + instanseName + ";Initial Catalog=|;Integrated Security=False|;UID=" + userName + ";PWD=" + password + "|";
            string encryStr = NewEncrypt.Encrypt(s);
            w.Write(encryStr);
            w.Close();
            newFile.Close(); 
        }
        
    }
}
