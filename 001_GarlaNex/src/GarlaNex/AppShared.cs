/*
 * Holds the agent application's shared static state and helpers: string and file encryption,
 * lenient value conversion, error logging, the parameter download and version check, agent rights,
 * SMS requests, the journey-date list, and many settings read across the program. The encrypted
 * XML cache goes through Encrypt_WriteXml and Decrypt_ReadXml. They stage a plain file in
 * TempDirectoryPath and keep the DES-encrypted copy under ITSXmlFilePath, keyed by SecretKey, so
 * all three must be set first. SetParameter fills the private database fields from a downloaded,
 * decrypted parameter string. Most failures are caught and passed to ErrorLog, which writes
 * through ITSBGW and, on the Local connection, also shows a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Data;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;

using System.Net.NetworkInformation;

namespace GarlaNex
{
    public static partial class AppShared
    {
        #region "ENCRYPTION FUNCTION"

        /// <summary>
        /// This function will encrypt the string
        /// </summary>
        /// <param name="paraMessage"></param>
        /// <param name="encKey"></param>
        /// <returns></returns>
        public static string EncryptString(string paraMessage, string encKey)
        {
            // The key is the 16-byte MD5 digest of the UTF-8 key text, which TripleDES accepts as
            // a two-part key. The cipher output is returned as base64 so it fits on one text line,
            // which is how GetNewGuid_SysName stores it. DecryptString reverses this only when
            // given the same key text, because it derives its key the same way.
            byte[] Results;
            UTF8Encoding UTF8 = new UTF8Encoding();

            // Step 1. We hash the passphrase using MD5
            // We use the MD5 hash generator as the result is a 128 bit byte array
            // which is a valid length for the TripleDES encoder we use below

            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(encKey));

            // Step 2. Create a new TripleDESCryptoServiceProvider object
            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();

            // Step 3. Setup the encoder
            TDESAlgorithm.Key = TDESKey;
            // ECB mode uses no IV, so the base64 text plus the key text is all DecryptString
            // needs. Encrypting the same text with the same key gives the same output each time.
            TDESAlgorithm.Mode = CipherMode.ECB;
            // PKCS7 pads to the 8-byte TripleDES block. For example, "hello" (5 bytes) becomes one
            // 8-byte block and 12 base64 characters. An empty string still yields one full padding
            // block, so its output is also 12 characters and decrypts back to "".
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            // Step 4. Convert the input string to a byte[]
            byte[] DataToEncrypt = UTF8.GetBytes(paraMessage);

            // Step 5. Attempt to encrypt the string
            try
            {
                ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
                // TransformFinalBlock encrypts the whole input and adds the padding in one call,
                // so no stream or loop is needed.
                Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
            }
            finally
            {
                // Clear the TripleDes and Hashprovider services of any sensitive information
                TDESAlgorithm.Clear();
                // This runs in the finally block, so the key objects are cleared even when the
                // transform throws. The exception itself still reaches the caller.
                HashProvider.Clear();
            }

            // Step 6. Return the encrypted string as a base64 encoded string
            string EncryptedString = Convert.ToBase64String(Results);
            return EncryptedString;
        }

        /// <summary>
        /// This function will decrypt the encrypted string 
        /// </summary>
        /// <param name="paraMessage"></param>
        /// <param name="decKey"></param>
        /// <returns></returns>
        public static string DecryptString(string paraMessage, string decKey)
        {
            // Input must be base64 text produced by EncryptString with the same key text.
            // Convert.FromBase64String throws FormatException on anything else, and that happens
            // before the try block.
            byte[] Results;
            UTF8Encoding UTF8 = new UTF8Encoding();

            // Step 1. We hash the passphrase using MD5
            // We use the MD5 hash generator as the result is a 128 bit byte array
            // which is a valid length for the TripleDES encoder we use below
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(decKey));

            // Step 2. Create a new TripleDESCryptoServiceProvider object
            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();

            // Step 3. Setup the decoder
            TDESAlgorithm.Key = TDESKey;
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            // Step 4. Convert the input string to a byte[]
            byte[] DataToDecrypt = Convert.FromBase64String(paraMessage);

            // Step 5. Attempt to decrypt the string
            try
            {
                ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
                // With a wrong key, the decrypted padding most often fails the PKCS7 check and a
                // CryptographicException escapes to the caller. GetNewGuid_SysName and
                // CheckITSVesrion depend on their own catch blocks for this.
                Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
            }
            finally
            {
                // Clear the TripleDes and Hashprovider services of any sensitive information
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }

            // Step 6. Return the decrypted string in UTF8 format
            String DecryptedString = UTF8.GetString(Results);
            return DecryptedString;
        }


        /// <summary>
        /// This function will encrypt the file and create a new encrypted file
        /// </summary>
        /// <param name="sInputFilename"></param>
        /// <param name="sOutputFilename"></param>
        /// <param name="encKey"></param>
        public static void EncryptFile(string sInputFilename, string sOutputFilename, string encKey)
        {
            // The output file is created or truncated. The whole input is encrypted with single
            // DES, whose Key and IV are both the ASCII bytes of encKey. DES requires exactly 8
            // bytes, so encKey must be 8 characters or the Key setter throws. Encrypt_WriteXml
            // passes SecretKey here, which ties SecretKey to that length for the file cache.
            FileStream fsInput = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
            FileStream fsEncrypted = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write);

            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            DES.Key = System.Text.Encoding.ASCII.GetBytes(encKey);
            DES.IV = System.Text.Encoding.ASCII.GetBytes(encKey);
            ICryptoTransform desencrypt = DES.CreateEncryptor();
            CryptoStream cryptostreamEncr = new CryptoStream(fsEncrypted, desencrypt, CryptoStreamMode.Write);

            // The buffer is the size of the whole file, so memory use grows with the file. The int
            // cast limits the input to files under 2 GB.
            byte[] bytearrayinput = new byte[fsInput.Length];
            int numBytesToRead = (int)fsInput.Length;
            fsInput.Read(bytearrayinput, 0, numBytesToRead);
            cryptostreamEncr.Write(bytearrayinput, 0, bytearrayinput.Length);
            // Closing the CryptoStream writes the final padded block. The output must not be used
            // before this, or it would lack its last block.
            cryptostreamEncr.Close();
            fsInput.Close();
            fsEncrypted.Close();
        }

        /// <summary>
        /// This function will decrypt the encrypted file providing output in a new file
        /// </summary>
        /// <param name="sInputFilename"></param>
        /// <param name="sOutputFilename"></param>
        /// <param name="decKey"></param>
        public static void DecryptFile(string sInputFilename, string sOutputFilename, string decKey)
        {
            #region "Create a new directory if not exists"

            // Creates the output folder when missing. Path.GetDirectoryName must return a folder
            // here, so sOutputFilename needs a directory part, as the TempDirectoryPath-based
            // paths from Decrypt_ReadXml have.
            if (!(System.IO.Directory.Exists(Path.GetDirectoryName(sOutputFilename))))
            {
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(sOutputFilename));
            }

            #endregion

            // Key and IV must be the same 8 ASCII characters that EncryptFile used, otherwise
            // reading fails or returns garbled data.
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            DES.Key = System.Text.Encoding.ASCII.GetBytes(decKey);
            DES.IV = System.Text.Encoding.ASCII.GetBytes(decKey);
            FileStream fsread = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
            ICryptoTransform desdecrypt = DES.CreateDecryptor();
            // Read mode decrypts while the StreamReader pulls bytes. The plain bytes are decoded
            // as text and rewritten through a StreamWriter, so the output is a text file. That
            // fits the XML files Decrypt_ReadXml reads back.
            CryptoStream cryptostreamDecr = new CryptoStream(fsread, desdecrypt, CryptoStreamMode.Read);
            StreamWriter fsDecrypted = new StreamWriter(sOutputFilename);
            fsDecrypted.Write(new StreamReader(cryptostreamDecr).ReadToEnd());
            fsDecrypted.Flush();
            fsDecrypted.Close();
            fsread.Close();
        }

        #endregion

        #region "PROPERTIES"

        private const string Declaration = "2";

        /// <summary>
        /// gets or sets domain name
        /// </summary>
        public static string DomainName = StringTable.Get(5853);
        /// <summary>
        /// Key text used by SetParameter to decrypt the downloaded parameter string. All of these
        /// defaults are read from StringTable when AppShared's static fields are initialised.
        /// </summary>
        public static string DefaultLoginEncKey = StringTable.Get(5896);
        /// <summary>
        /// Concatenates DomainName, which is declared above it in this file. Static initialisers in
        /// one file run in text order, so moving DomainName below this line would leave it null at
        /// this point and the result would be the suffix alone.
        /// </summary>
        public static string DefaultFileName = DomainName + StringTable.Get(5963);
        public static string KeyFileLocation = StringTable.Get(5963);
        public static string Login_Key = StringTable.Get(6070);
        /// <summary>
        /// Key text that SendMessage and SendMessage_Web pass to EncryptString when building the
        /// SMS request.
        /// </summary>
        public static string SMS_Key = StringTable.Get(6135);
        /// <summary>
        /// File name of the downloaded program. It is fetched from DomainName plus a table path
        /// and, in production, started by RunDownloadApplication.
        /// </summary>
        public static string DownloadableFile = StringTable.Get(6200);
        public static string DownloadableFileUAT = StringTable.Get(6241);
        public static string DownloadDirectory = StringTable.Get(3775);
        public static string DomainName_SMS = "";
        public static string DomainName_Email = "";
        public static string CopyRightYear = "";

        /// <summary>
        /// DbHostName, DbName, DbUser and DbPassword are written only by SetParameter in this file.
        /// </summary>
        private static string DbHostName = "";

        /// <summary>
        /// The static fields copy the private database fields when CurrentDatabase's statics are
        /// initialised. A change made to the private fields after that point does not reach these
        /// copies.
        /// </summary>
        public struct CurrentDatabase
        {
            public static string HostName = AppShared.DbHostName;
            public static string Name = AppShared.DbName;
            public static string User = AppShared.DbUser;
            public static string Password = AppShared.DbPassword;
        }

        /// <summary>
        /// Defaults to Production, because that member is 0. It switches behaviour in several
        /// places: ErrorLog shows a message box only on Local, CheckITSVesrion skips the version
        /// file on Local, and the SMS requests carry a Local flag.
        /// </summary>
        public static ConnectionType OnDatabase;

        /// <summary>
        /// Appended to a StringTable prefix and sent as a request header value on every WebClient
        /// call in this file.
        /// </summary>
        public static string CurrentGalveVexAssembly = "";

        private static string DbName = "";
        private static string DbUser = "";
        private static string DbPassword = "";

        /// <summary>
        /// Folder under the application's base directory that holds the machine key file read by
        /// GetNewGuid_SysName.
        /// </summary>
        public static string ITSObjectFolder = StringTable.Get(6278);
        /// <summary>
        /// Both CreateTempFolder and DeleteTempFolder delete this folder recursively, so it must
        /// point at a folder used for nothing else. File names are appended to it directly, so it
        /// must end with a path separator.
        /// </summary>
        public static string TempDirectoryPath = "";
        public static string ReportFilePath = System.AppDomain.CurrentDomain.BaseDirectory + StringTable.Get(6301);
        /// <summary>
        /// DownloadFile creates this folder when it is missing, before any download.
        /// </summary>
        public static string TempDirectory = System.AppDomain.CurrentDomain.BaseDirectory + StringTable.Get(6328);
        /// <summary>
        /// Folder of the encrypted XML cache. As with TempDirectoryPath, file names are appended
        /// directly, so it must end with a separator.
        /// </summary>
        public static string ITSXmlFilePath = "";
        #endregion

        #region "GENARATE PC REGISTRATION ID"
        /// <summary>
        /// Returns this machine's key. On the first run it builds a new GUID, a StringTable
        /// separator and the machine name, then stores that text encrypted with SecretKey in the
        /// key file. Later runs read the first line of the file and decrypt it. Either way the key
        /// is then registered with ITSBGW under RegistrationID, so SecretKey and RegistrationID
        /// must be set before the call. Any exception is logged and whatever fileText holds at that
        /// moment is returned, which may be empty.
        /// </summary>
        public static string GetNewGuid_SysName()
        {
            string fileText = "";
            try
            {
                try
                {
                    // Failures creating the cache folder are swallowed so they cannot stop the key
                    // lookup below.
                    if (!Directory.Exists(ITSXmlFilePath))
                    {
                        Directory.CreateDirectory(ITSXmlFilePath);
                    }
                }
                catch { }
                FileStream fs = null;

                // The key file sits at base directory + ITSObjectFolder + a StringTable file name.
                // It is separate from the encrypted XML cache.
                string logFilePath = System.AppDomain.CurrentDomain.BaseDirectory + ITSObjectFolder + StringTable.Get(5801);
                if (!File.Exists(logFilePath))
                {
                    fileText = System.Guid.NewGuid().ToString();
                    string machineName = System.Environment.MachineName;
                    // The machine name is appended only when it is non-empty.
                    if (machineName != "") fileText = fileText + StringTable.Get(5495) + machineName;
                    // File.Create makes an empty file and closes it at once. The StreamWriter
                    // below then opens the same path again to write the text.
                    using (fs = File.Create(logFilePath))
                    {
                        fs.Close();
                    }
                    if (fileText.Trim() != "")
                    {
                        //write in file
                        using (var sw = new StreamWriter(logFilePath))
                        {
                            // Written with no trailing newline, so the ReadLine on later runs
                            // returns the whole encrypted value.
                            sw.Write(EncryptString(fileText, SecretKey));
                            sw.Close();
                        }
                    }
                }
                else
                {
                    using (var objreader = new StreamReader(logFilePath))
                    {
                        // An empty key file makes ReadLine return null. The null passes the check
                        // below, the decrypt call throws, the catch logs it, and the method
                        // returns an empty string.
                        string sLine = objreader.ReadLine();
                        if (sLine != "") fileText = DecryptString(sLine, SecretKey);
                        objreader.Close();
                    }
                }

                bool Success = false;
                // Runs on both the create and read paths, so the key is sent to the server on
                // every call.
                Success = ITSBGW.UpdatePcRegistrationMaster(fileText, fileText, RegistrationID);
            }
            catch (Exception ex)
            {
                ErrorLog(StringTable.Get(5824) + ex.ToString());
            }

            return fileText;

        }



        #endregion

        #region "COMMOM FUNCTION"

        #region "GENERAL COMMON"

        /// <summary>
        /// This function will return the string value without null(if null returns empty string)
        /// </summary>
        /// <param name="paraStringValue"></param>
        /// <returns></returns>
        public static string SafeString(object paraStringValue)
        {
            // DBNull.Value.ToString() is an empty string, so both null and DBNull give "". Other
            // values are converted with ToString and trimmed, for example " ab " gives "ab".
            if (paraStringValue == null)
            {
                paraStringValue = String.Empty;
            }
            return paraStringValue.ToString().Trim();
        }

        /// <summary>
        /// This function will convert passed value to Int32 value (if null returns 0)
        /// </summary>
        /// <param name="paraIntValue"></param>
        /// <returns></returns>
        public static int ConvertToInt32(object paraIntValue)
        {
            // Before parsing, an input equal (ignoring case) to one StringTable word is replaced
            // by another table string, and likewise for a second pair. This lets word values
            // stored in the database convert to numbers.
            if (paraIntValue != null)
            {
                if (paraIntValue.ToString().ToUpper() == StringTable.Get(3238).ToUpper())
                {
                    paraIntValue = StringTable.Get(3247);
                }
                else if (paraIntValue.ToString().ToUpper() == StringTable.Get(3250).ToUpper())
                {
                    paraIntValue = StringTable.Get(3261);
                }

                // Blank or whitespace text becomes a boxed 0 so it parses to 0 below.
                paraIntValue = paraIntValue.ToString().Trim() == "" ? 0 : paraIntValue;
            }
            else
            {
                paraIntValue = paraIntValue ?? 0;
            }

            int NewValue = 0;
            // A TryParse failure leaves NewValue at 0, so any text that is not a whole number
            // gives 0. For example " 7 " gives 7, while "12.5", "abc" and "99999999999" (out of
            // range) all give 0.
            Int32.TryParse(paraIntValue.ToString(), out NewValue);

            return NewValue;
        }

        /// <summary>
        /// This function will convert passed value to Double value (if null returns 0)
        /// </summary>
        /// <param name="paraDoubleValue"></param>
        /// <returns></returns>
        public static double ConvertToDouble(object paraDoubleValue)
        {
            // Same blank and null handling as ConvertToInt32, but without the word mapping.
            // Double.TryParse follows the current culture's number format, so a decimal comma or
            // point reads differently between machines. Failure gives 0.
            if (paraDoubleValue != null)
            {
                paraDoubleValue = paraDoubleValue.ToString().Trim() == "" ? 0 : paraDoubleValue;
            }
            else
            {
                paraDoubleValue = paraDoubleValue ?? 0;
            }

            double NewValue = 0.0;
            Double.TryParse(paraDoubleValue.ToString(), out NewValue);

            return NewValue;
        }

        /// <summary>
        /// To convert Yes/No/1/0 to boolean value
        /// </summary>
        /// <param name="paraObjValue"></param>
        /// <returns></returns>
        public static bool ConvertToBoolean(object paraObjValue)
        {
            // A null input skips every branch, so TmpInt keeps its starting 1 and the result is
            // true. For non-null input only a value that parses as exactly 1 gives true. Blank,
            // DBNull, "2", "-1" and non-numbers give false, and the word mapping shared with
            // ConvertToInt32 runs first.
            int TmpInt = 1;
            if (paraObjValue != null)
            {
                if (paraObjValue.ToString().ToUpper() == StringTable.Get(3238).ToUpper())
                {
                    paraObjValue = StringTable.Get(3247);
                }
                else if (paraObjValue.ToString().ToUpper() == StringTable.Get(3250).ToUpper())
                {
                    paraObjValue = StringTable.Get(3261);
                }

                if (paraObjValue.ToString() == "")
                {
                    TmpInt = 0;
                }
                else
                {
                    bool IsSuccess = Int32.TryParse(paraObjValue.ToString(), out TmpInt);
                    if (IsSuccess && TmpInt == 1)
                    {
                        TmpInt = 1;
                    }
                    else
                    {
                        TmpInt = 0;
                    }
                }
            }

            return Convert.ToBoolean(TmpInt);
        }

        /// <summary>
        /// This function will return the object property of null
        /// </summary>
        /// <param name="paraValue"></param>
        /// <returns></returns>
        public static object ToDBNullValue(object paraValue)
        {
            // A blank value becomes 0 so the check below can turn it into DBNull.
            if (paraValue != null)
            {
                paraValue = paraValue.ToString().Trim() == "" ? 0 : paraValue;
            }

            // Any value for which ConvertToInt32 gives 0 becomes DBNull.Value: null, blank, "0"
            // and non-numeric text such as "abc". Only values that parse to a non-zero integer
            // come back, and they come back as the original object. For example "5" returns the
            // string "5".
            if (ConvertToInt32(paraValue) == 0 || SafeString(paraValue) == "")
            {
                paraValue = System.DBNull.Value;
            }

            return paraValue;
        }

        /// <summary>
        /// This will functin will validate date if invalid date then set minvalue of date
        /// </summary>
        /// <param name="ParaDateValue"></param>
        /// <returns></returns>
        public static DateTime ConvertToDateTime(object ParaDateValue)
        {
            // ParaDateValue must not be null, because ToString is called on it directly. Parsing
            // follows the current culture's date format.
            DateTime DtTemp;
            bool IsSuccess = DateTime.TryParse(ParaDateValue.ToString().Trim(), out DtTemp);

            if (!IsSuccess)
            {
                // Unparsable text yields SqlDateTime.MinValue (1 January 1753), the earliest date
                // SQL Server's datetime type holds. This lets the result go to the database
                // without an out-of-range error.
                DtTemp = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
            }

            return DtTemp;
        }

        #endregion

        #region "Server Time"
        /// <summary>
        /// This will get the current date of the server
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public static DateTime GetServerDateTime
        {
            // Each read calls ITSBGW.FetchServerDate again, so callers should copy the value into
            // a local when they need it more than once. The local clock is used only when the call
            // returns no rows.
            get
            {
                DataTable tmpDt = new DataTable();
                tmpDt = ITSBGW.FetchServerDate();

                DateTime ServerTime = default(DateTime);
                ServerTime = System.DateTime.Now;
                if (tmpDt.Rows.Count > 0)
                {
                    // The column is read as a string and reparsed with Convert.ToDateTime, which
                    // applies the current culture's date format.
                    ServerTime = Convert.ToDateTime(tmpDt.Rows[0][StringTable.Get(3264)].ToString());
                }

                return ServerTime;
            }
        }
        #endregion

        #region "Validate Email Address"

        /// <summary>
        ///Function will Validate email address 
        /// </summary>
        /// <param name="emailAddress"></param>
        /// <returns></returns>

        public static bool ValidateEmailAddress(string emailAddress)
        {

            // The pattern text comes from StringTable, and a new Regex is built on every call. A
            // null address makes IsMatch throw, and the empty catch turns that into false.
            bool functionReturnValue = false;

            try
            {
                string strIp = emailAddress;
                Regex objNamePattern = new Regex(StringTable.Get(3285));
                if (objNamePattern.IsMatch(strIp))
                {
                    functionReturnValue = true;
                }

            }
            catch
            {
            }

            return functionReturnValue;
        }
        #endregion

        #region "Write Error Log"
        /// <summary>
        /// This function will write the error log
        /// </summary>
        /// <param name="full_error"></param>
        public static void ErrorLog(string full_error)
        {
            // The entry is stored through ITSBGW.SetErrorLog with the local time, the branch and
            // user ids and the computer name. Its result is not checked. Nothing here catches an
            // exception from SetErrorLog, so one would surface in the caller's catch block.
            string ComputerName = SystemInformation.ComputerName;
            DateTime ErrorDateTime = DateTime.Now;

            bool IsSuccess = ITSBGW.SetErrorLog(full_error,
                                              ErrorDateTime,
                                              0,
                                              Branch_Id,
                                              Branch_User_Id,
                                              ComputerName);

            // Every logged error resets ShowError. CheckITSVesrion is the method in this file that
            // turns it on again.
            ShowError = false;
            if (OnDatabase == ConnectionType.Local)
            {
                MessageBox.Show(full_error, StringTable.Get(3346));
            }
        }
        #endregion

        #region "GET SECRET KEY"

        /// <summary>
        /// This function will get the secret key stored in ITS_SMSCONFIGURATION table & is to decrypt remote file content & to encrypt local file
        /// </summary>
        public static string GetSecretKey()
        {
            // Runs a StringTable query through ITSBGW.GetDataTable and returns the first row's key
            // column. It returns "" when there are no rows or on error. It does not assign
            // SecretKey itself; the caller has to store the result there.
            DataTable dt = new DataTable();
            string tmpSecretKey = "";
            try
            {
                dt = ITSBGW.GetDataTable(StringTable.Get(3357));
                if (dt.Rows.Count > 0)
                {
                    tmpSecretKey = dt.Rows[0][StringTable.Get(3444)].ToString();
                }
            }
            catch (Exception ex)
            {
                ErrorLog(ex.ToString());
            }

            return tmpSecretKey;
        }
        #endregion

        #region "READ XML FILE"
        /// <summary>
        /// This function read xml file
        /// </summary>
        /// <param name="paraXmlPath"></param>
        /// <returns></returns>
        public static DataSet ReadXml(string paraXmlPath)
        {
            // A missing file gives an empty DataSet with no tables, so callers test Tables.Count
            // before reading Tables[0].
            DataSet Ds = new DataSet();

            if (File.Exists(paraXmlPath))
            {
                Ds.ReadXml(paraXmlPath);
            }

            return Ds;
        }

        #endregion

        #region "Parameter File Function"
        /// <summary>
        /// This function will set the parameter & to check the version of the application & store the application into specific folder
        /// </summary>
        /// <returns></returns>
        public static bool SetParameter()
        {
            // Downloads the parameter text from dbParameterURL, which IsIConnectionAvail(string,
            // int) must have set. It decrypts the text with DefaultLoginEncKey, splits it on a
            // ValueTable separator character, and fills the private database fields. It returns
            // true when enough fields arrived. A failed download is logged and handled below. A
            // decrypt or read failure is not caught here and reaches the caller.
            bool IsSuccess = false;

            WebClient webClient = new WebClient();

            Stream strmRead = null;
            bool HasFile = true;
            try
            {
                webClient.Headers.Add(StringTable.Get(3457), StringTable.Get(3496) + CurrentGalveVexAssembly);
                strmRead = webClient.OpenRead(dbParameterURL);
            }
            catch (Exception ex)
            {
                ErrorLog(StringTable.Get(3519) + ex.ToString());
                HasFile = false;
            }

            string UGuidName = Guid.NewGuid().ToString();

            string ExtractedStr = "";

            string[] ams = null;

            if (HasFile)
            {
                using (StreamReader strmReader = new StreamReader(strmRead))
                {
                    ExtractedStr = strmReader.ReadToEnd();
                    // The whole response is decrypted as one base64 value, so the server must send
                    // it without extra lines or padding text.
                    ExtractedStr = DecryptString(ExtractedStr, DefaultLoginEncKey);
                    strmReader.Close();
                }
            }
            // When the download failed, ExtractedStr is "" and Split gives one empty field. The
            // length test below then returns false.
            ams = ExtractedStr.Split(new char[] { (char)ValueTable.GetInt32(1384) });

            if (ams != null)
            {
                // The loop visits fields 0, 3, 6 and 9 only: host, database name, user and
                // password. The other fields are skipped.
                IsSuccess = ams.Length < 3 ? false : true;

                for (int i = 0; i < ams.Length; i = i + 3)
                {
                    // Exactly 10 fields: each of the four values is trimmed and used as it is.
                    if (ams.Length == 10)
                    {
                        if (i == 0)
                        {
                            DbHostName = ams[i].ToString().Trim();
                        }

                        if (i == 3)
                        {
                            DbName = ams[i].ToString().Trim();
                        }

                        if (i == 6)
                        {
                            DbUser = ams[i].ToString().Trim();
                        }

                        if (i == 9)
                        {
                            DbPassword = ams[i].ToString().Trim();
                        }
                    }
                    else if (ams.Length >= 9)
                    {
                        if (i == 0)
                        {
                            DbHostName = SafeString(ams[i]) + StringTable.Get(3578) + SafeString(ams[i + 1]);
                        }

                        if (i == 3)
                        {
                            DbName = SafeString(ams[i]);
                        }

                        if (i == 6)
                        {
                            DbUser = SafeString(ams[i]);
                        }

                        if (i == 9)
                        {
                            DbPassword = SafeString(ams[i]);
                        }
                    }
                    else if (ams.Length < 9)
                    {
                        IsSuccess = false;
                        break;
                    }
                }
            }
            return IsSuccess;

        }

        /// <summary>
        /// This function will download the file
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="destinationFile"></param>
        /// <returns></returns>
        public static bool DownloadFile(string sourceFile, string destinationFile)
        {
            // Downloads sourceFile to destinationFile, overwriting any existing file, with the
            // same header as other requests. It returns true on success and false on any error,
            // which is logged with the source address. The folder it makes sure of is
            // TempDirectory, not the destination's folder.
            bool IsDownload = false;

            try
            {
                string FileName = Path.GetFileName(sourceFile);

                if (!Directory.Exists(TempDirectory))
                {
                    try
                    {
                        DirectoryInfo dInfo = Directory.CreateDirectory(TempDirectory);
                    }
                    catch { }
                }

                WebClient webClient = new WebClient();

                webClient.Headers.Add(StringTable.Get(3457), StringTable.Get(3496) + CurrentGalveVexAssembly);

                webClient.DownloadFile(sourceFile, destinationFile);
                webClient.Dispose();
                IsDownload = true;
            }
            catch (Exception ex)
            {
                IsDownload = false;
                ErrorLog(sourceFile + StringTable.Get(3581) + ex.Message);
            }

            return IsDownload;
        }


        public static bool CheckITSVesrion(DataTable paraDtKey)
        {
            bool IsDownload = false;

            try
            {
                if (paraDtKey.Rows.Count > 0)
                {
                    string ValidateKey = SafeString(paraDtKey.Rows[0][StringTable.Get(3584)]);
                    ITSVersion = ValidateKey;

                    ShowError = ConvertToBoolean(paraDtKey.Rows[1][StringTable.Get(3611)]);
                    HelpLineNo = SafeString(paraDtKey.Rows[2][StringTable.Get(3636)]);
                    DomainName_SMS = SafeString(paraDtKey.Rows[3][StringTable.Get(3663)]);
                    DomainName_Email = SafeString(paraDtKey.Rows[4][StringTable.Get(3690)]);
                    CopyRightYear = SafeString(paraDtKey.Rows[5][StringTable.Get(3721)]);

                    // On Local only the settings above are taken, and the result is false.
                    if (OnDatabase == ConnectionType.Local)
                    {
                        return IsDownload;
                    }

                    try
                    {
                        if ((!(System.IO.Directory.Exists(TempDirectoryPath))))
                        {
                            Directory.CreateDirectory(TempDirectoryPath);
                        }

                        FileStream fs = null;
                        string logFilePath = System.AppDomain.CurrentDomain.BaseDirectory + StringTable.Get(3754);
                        // Creates an empty version file when it is missing. An empty file reads as
                        // "", which differs from any non-blank server key, so a new install always
                        // counts as a mismatch.
                        if (!File.Exists(logFilePath))
                        {
                            using (fs = File.Create(logFilePath))
                            {
                                fs.Close();
                            }
                        }

                        // With no SecretKey the comparison is skipped and the method ends with
                        // false.
                        if ((SecretKey != ""))
                        {
                            string LocalKey = "";

                            using (var objreader = new StreamReader(logFilePath))
                            {
                                LocalKey = objreader.ReadLine();
                                objreader.Close();
                            }

                            LocalKey = SafeString(LocalKey);
                            if (LocalKey.Trim() != "") LocalKey = DecryptString(LocalKey, SecretKey);

                            if (ValidateKey != LocalKey)
                            {
                                // On a mismatch under Production, the program file is downloaded
                                // and false is returned. Under UAT the result is true. A matching
                                // key falls through to false.
                                if (OnDatabase == ConnectionType.Production)
                                {
                                    IsDownload = DownloadFile(DomainName + StringTable.Get(3775) + DownloadableFile, System.AppDomain.CurrentDomain.BaseDirectory + DownloadableFile);
                                    return false;
                                }
                                else if (OnDatabase == ConnectionType.Local || OnDatabase == ConnectionType.UAT)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLog(StringTable.Get(3796) + ex.ToString());

                        // After the failure is logged, an exception whose text contains any of
                        // four StringTable strings also triggers the program download and returns
                        // true. Any other exception falls through to false.
                        if (ex.ToString().Contains(StringTable.Get(3837)) || ex.ToString().Contains(StringTable.Get(3918)) || ex.ToString().Contains(StringTable.Get(3969)) || ex.ToString().Contains(StringTable.Get(4056)))
                        {
                            IsDownload = DownloadFile(DomainName + StringTable.Get(3775) + DownloadableFile, System.AppDomain.CurrentDomain.BaseDirectory + DownloadableFile);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog(StringTable.Get(4131) + ex.ToString());
                return IsDownload;
            }

            return IsDownload;
        }

        /// <summary>
        /// This function will run download application
        /// </summary>
        /// <returns></returns>
        public static bool RunDownloadApplication()
        {
            // In production it downloads the program file if it is missing and starts it through
            // the shell. Then, in every connection type, it closes this application. Kill ends the
            // current process, so the method does not return after that point. Only an exception
            // before it returns, with false, after a warning and a log entry.
            bool Success = false;
            try
            {
                if (OnDatabase == ConnectionType.Production)
                {
                    if (!File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + DownloadableFile))
                    {
                        DownloadFile(DomainName + StringTable.Get(3775) + DownloadableFile, System.AppDomain.CurrentDomain.BaseDirectory + DownloadableFile);
                    }
                }

                Process application = new Process();

                application.StartInfo.UseShellExecute = true;

                application.StartInfo.RedirectStandardOutput = false;

                if (OnDatabase == ConnectionType.Production)
                {
                    application.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + DownloadableFile;
                    application.Start();
                }

                // Application.Exit asks the message loops to close, and Kill then ends the process
                // at once. Code after these two calls does not run.
                Application.Exit();
                System.Diagnostics.Process.GetCurrentProcess().Kill();

                Success = true;
            }
            catch (Exception ex)
            {
                string ErrorMsg = StringTable.Get(4172);
                ITSMessageBox.Show(ErrorMsg, MessageTitle, ITSMessageBox.MessageIcon.Warnning);
                ErrorLog(StringTable.Get(4251) + ex.ToString());
            }

            return Success;
        }
        #endregion

        #region "Security Function"
        public struct AgentReports
        {
            /// <summary>
            /// Report layout file names, kept as constants so every place that loads a layout uses
            /// the same spelling.
            /// </summary>
            public const string AgentWiseCollection = "AgentWiseCollection.rpt";
            public const string AgentWiseRefund = "AgentWiseRefund.rpt";
            public const string AgentWiseCollection_JDate = "AgentWiseCollection_JDate.rpt";
            public const string AgentWiseRefund_JDate = "AgentWiseRefund_JDate.rpt";
            public const string AgentRechargeReport = "AgentRechargeReport.rpt";
            public const string AllDayAgentMemo = "AllDayAgentMemo.rpt";
            public const string MainRouteWiseChart = "MainRouteWiseChart.rpt";
            public const string MainRouteWiseAllBookingData = "MainRouteWiseAllBookingData.rpt";

            public const string Blank = "Blank.rpt";
            public const string AgentPrintTkt = "AgentPrintTkt.rpt";
            public const string NTTAgentPrintTkt = "NTTAgentTkt.rpt";
        }

        /// <summary>
        /// This will get the security rights of users
        /// </summary>
        public class AgentRights
        {
            #region "Private Variable"

            /// <summary>
            /// Every right defaults to false. SetUserRights fills them, and ReprintAgentTKT is the
            /// one it sets to true without reading a column.
            /// </summary>
            private bool reprintAgentTKT;
            private bool createAgentTKT;
            private bool modifyAgentTKT;
            private bool cancelAgentTKT;
            private bool allowFareChange;
            private bool allowHaveGstNo;
            private bool allowSendEmail;
            private bool allowModifyBFMin;
            private bool allowCancelBFmin;
            private bool allowSendSMS;
            private bool createAgentPhoneTKT;
            private bool modifyAgentPhoneTKT;
            private bool cancelAgentPhoneTKT;
            private bool allowCompanyCardBooking;
            private bool allowModifyCardBooking;
            private bool allowCardBookingCancel;
            private bool showRateOnSeat;
            private bool displayTotalFareOnChart;
            private bool allowToFetchAllPaxDetail;
            private bool ageRequired;

            #endregion

            #region "Properties"
            public bool ReprintAgentTKT
            {

                get { return reprintAgentTKT; }
                set { reprintAgentTKT = value; }
            }

            public bool CreateAgentTKT
            {

                get { return createAgentTKT; }
                set { createAgentTKT = value; }
            }

            public bool ModifyAgentTKT
            {

                get { return modifyAgentTKT; }
                set { modifyAgentTKT = value; }
            }


            public bool CancelAgentTKT
            {

                get { return cancelAgentTKT; }
                set { cancelAgentTKT = value; }
            }

            public bool AllowFareChange
            {

                get { return allowFareChange; }
                set { allowFareChange = value; }
            }

            public bool AllowHaveGstNo
            {
                get { return allowHaveGstNo; }
                set { allowHaveGstNo = value; }
            }

            public bool AllowSendEmail
            {

                get { return allowSendEmail; }
                set { allowSendEmail = value; }
            }

            public bool AllowModifyBFMin
            {
                get { return allowModifyBFMin; }
                set { allowModifyBFMin = value; }
            }

            public bool AllowCancelBFmin
            {
                get { return allowCancelBFmin; }
                set { allowCancelBFmin = value; }
            }

            public bool AllowSendSMS
            {
                get { return allowSendSMS; }
                set { allowSendSMS = value; }
            }

            public bool CreateAgentPhoneTKT
            {

                get { return createAgentPhoneTKT; }
                set { createAgentPhoneTKT = value; }
            }

            public bool ModifyAgentPhoneTKT
            {

                get { return modifyAgentPhoneTKT; }
                set { modifyAgentPhoneTKT = value; }
            }


            public bool CancelAgentPhoneTKT
            {

                get { return cancelAgentPhoneTKT; }
                set { cancelAgentPhoneTKT = value; }
            }

            public bool AllowCompanyCardBooking
            {

                get { return allowCompanyCardBooking; }
                set { allowCompanyCardBooking = value; }
            }

            public bool AllowModifyCardBooking
            {
                get { return allowModifyCardBooking; }
                set { allowModifyCardBooking = value; }
            }

            public bool AllowCardBookingCancel
            {
                get { return allowCardBookingCancel; }
                set { allowCardBookingCancel = value; }
            }

            /// <summary>
            /// The OS_ rights, along with AllowHaveGstNo, are read from the company table in
            /// SetUserRights. The other rights come from the agent table.
            /// </summary>
            public bool OS_ShowRateOnSeat
            {
                get { return showRateOnSeat; }
                set { showRateOnSeat = value; }
            }

            public bool OS_DisplayTotalFareOnChart
            {
                get { return displayTotalFareOnChart; }
                set { displayTotalFareOnChart = value; }
            }

            public bool OS_AllowToFetchAllPaxDetail
            {
                get { return allowToFetchAllPaxDetail; }
                set { allowToFetchAllPaxDetail = value; }
            }

            public bool OS_AgeRequired
            {
                get { return ageRequired; }
                set { ageRequired = value; }
            }

            private bool allowToRechargeFromPayTM;

            public bool AllowToRechargeFromPayTM
            {
                get { return allowToRechargeFromPayTM; }
                set { allowToRechargeFromPayTM = value; }
            }

            private bool isAskIDProof;

            public bool OS_IsAskIDProof
            {
                get { return isAskIDProof; }
                set { isAskIDProof = value; }
            }

            private bool allowPhoneOnHold;

            public bool ABRM_AllowPhoneOnHold
            {
                get { return allowPhoneOnHold; }
                set { allowPhoneOnHold = value; }
            }

            #endregion
        }

        /// <summary>
        /// This function will set the rights of the agent user for the given company
        /// </summary>
        /// <param name="paraCM_CompanyID"></param>
        /// <returns></returns>
        public static AgentRights SetUserRights(int paraCM_CompanyID)
        {
            // Builds the rights from a copy of ITSCache.ds_AgentUserRights, so the row filters
            // never change the cache. Two tables are filtered: the company table on
            // paraCM_CompanyID and the agent table on SelectedBookedBy_CM_CompanyID. Only the
            // first matching row of each is read. Rights with no matching row stay false. On error
            // the log gets an entry and the partly filled object is returned.
            AgentRights ObjRights = new AgentRights();
            try
            {
                DataSet DsRights = ITSCache.ds_AgentUserRights.Copy();
                if (DsRights.Tables.Count > 0)
                {
                    DataTable DtCompanyRights = DsRights.Tables[ValueTable.GetInt32(1540)].Copy();
                    // The company id is an int, so appending it to the filter prefix needs no
                    // quoting.
                    DtCompanyRights.DefaultView.RowFilter = StringTable.Get(4302) + paraCM_CompanyID;
                    // ToTable keeps only the filtered rows, so Rows[0] below is the first match
                    // rather than the first row of the whole table.
                    DtCompanyRights = DtCompanyRights.DefaultView.ToTable();
                    if (DtCompanyRights.Rows.Count > 0)
                    {
                        ObjRights.AllowHaveGstNo = ConvertToBoolean(DtCompanyRights.Rows[0][StringTable.Get(4331)]);
                        ObjRights.OS_ShowRateOnSeat = ConvertToBoolean(DtCompanyRights.Rows[0][StringTable.Get(4358)]);
                        ObjRights.OS_DisplayTotalFareOnChart = ConvertToBoolean(DtCompanyRights.Rows[0][StringTable.Get(4393)]);
                        ObjRights.ReprintAgentTKT = true;
                        ObjRights.OS_AllowToFetchAllPaxDetail = ConvertToBoolean(DtCompanyRights.Rows[0][StringTable.Get(4446)]);
                        ObjRights.OS_IsAskIDProof = ConvertToBoolean(DtCompanyRights.Rows[0][StringTable.Get(4501)]);
                        ObjRights.OS_AgeRequired = ConvertToBoolean(DtCompanyRights.Rows[0][StringTable.Get(4532)]);
                    }

                    DataTable DtAgentRights = DsRights.Tables[ValueTable.GetInt32(1576)].Copy();
                    // This filter uses the static SelectedBookedBy_CM_CompanyID, not the
                    // parameter. That field must be set to the intended company before the call.
                    DtAgentRights.DefaultView.RowFilter = StringTable.Get(4302) + SelectedBookedBy_CM_CompanyID;
                    DtAgentRights = DtAgentRights.DefaultView.ToTable();
                    if (DtAgentRights.Rows.Count > 0)
                    {
                        ObjRights.CreateAgentTKT = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(4561)]);
                        ObjRights.ModifyAgentTKT = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(4584)]);
                        ObjRights.CancelAgentTKT = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(4621)]);
                        ObjRights.CreateAgentPhoneTKT = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(4644)]);
                        ObjRights.ModifyAgentPhoneTKT = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(4689)]);
                        ObjRights.CancelAgentPhoneTKT = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(4712)]);
                        ObjRights.AllowCompanyCardBooking = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(4745)]);
                        ObjRights.AllowModifyCardBooking = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(4802)]);
                        ObjRights.AllowCardBookingCancel = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(4833)]);
                        ObjRights.AllowFareChange = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(4864)]);
                        ObjRights.AllowSendEmail = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(4905)]);
                        ObjRights.AllowSendSMS = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(4934)]);
                        ObjRights.AllowToRechargeFromPayTM = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(4959)]);
                        ObjRights.ABRM_AllowPhoneOnHold = ConvertToBoolean(DtAgentRights.Rows[0][StringTable.Get(5008)]);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog(StringTable.Get(5051) + ex.ToString());
            }

            return ObjRights;
        }

        #endregion

        #region "Internet Connection"

        /// <summary>
        /// This function will check the internet connection & fetch the live ip address
        /// </summary>
        /// <returns></returns>
        public static bool IsIConnectionAvail()
        {
            // Counts the connection as available when a request to DefaultFileName gets a
            // response. It then posts to a DomainName path to read this machine's public address
            // into LiveIP, falling back to a StringTable text if that post fails. A failure whose
            // message contains a given StringTable string also counts as available.
            bool IsAvailable = false;
            try
            {
                Uri ServerUri = new Uri(DefaultFileName);
                WebRequest Request = null;
                Request = WebRequest.Create(ServerUri);
                WebResponse Response = Request.GetResponse();
                try
                {
                    WebClient webClient = new WebClient();
                    webClient.Headers.Add(StringTable.Get(3457), StringTable.Get(3496) + CurrentGalveVexAssembly);
                    string StrUrl = "";
                    StrUrl = DomainName + StringTable.Get(5084);
                    // UploadString returns the response body, which is stored as it is in LiveIP.
                    LiveIP = webClient.UploadString(StrUrl, StringTable.Get(5125), "");
                }
                catch
                {
                    LiveIP = StringTable.Get(5134);
                }
                IsAvailable = true;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains(StringTable.Get(5161)))
                {
                    IsAvailable = true;
                }
                else
                {
                    IsAvailable = false;
                }
            }

            return IsAvailable;
        }

        /// <summary>
        /// This function will check the given server & store it as parameter source
        /// </summary>
        /// <param name="ServerName"></param>
        /// <param name="SLoading"></param>
        /// <returns></returns>
        public static bool IsIConnectionAvail(string ServerName, int SLoading)
        {
            // Probes only while HasInternet is false. The first server that answers sets
            // HasInternet, dbParameterURL and serviceLoadingSource, and later calls return false
            // without any request. For example, with servers A down, B up and C up tried in order:
            // A gives false, B gives true and becomes the parameter source, and C gives false
            // untried.
            bool IsAvailable = false;
            try
            {
                if (!HasInternet)
                {
                    Uri ServerUri = new Uri(ServerName);
                    WebRequest Request = null;
                    Request = WebRequest.Create(ServerUri);
                    WebResponse Response = Request.GetResponse();
                    HasInternet = true;
                    dbParameterURL = ServerName;
                    serviceLoadingSource = SLoading;
                    IsAvailable = true;
                }
            }
            catch
            {
                IsAvailable = false;
            }

            return IsAvailable;
        }

        #endregion

        #region "ENUMERATION"


        /// <summary>
        /// this will define the identity for script that are running on w3 server
        /// </summary>
        public enum ConnectionType
        {
            /// <summary>
            /// Production is 0, so it is the default of any unset ConnectionType field, including
            /// OnDatabase.
            /// </summary>
            Production = 0,
            Local = 1,
            UAT = 2,

        }

        /// <summary>
        /// The connection on which the agent reports fetch their missing layouts from the web.
        /// </summary>
        public static class OnDatabaseOrFile
        {
            public const ConnectionType OnDatabase = ConnectionType.Production;
        }

        /// <summary>
        /// Report ids of the booking screen's report list (PROP_CurBookingVars.ReportID).
        /// </summary>
        public enum AgentWiseReports
        {
            Tkts_Booked_Today = 1,
            Tkts_Booked_But_Not_Closed = 2,
            Self_Tkts_Today = 3,
            Business_Target = 4,
            Tkts_Booked_SeatPlanwise = 5,
            Daywise_Report = 6,
            Journeywise_Report = 7,
            BookingSummary = 8
        }

        /// <summary>
        /// Theme ids (Theme_Id) that the report form colours differently.
        /// </summary>
        public enum ThemeColour
        {
            Theme_Green = 1,
            Theme_Company = 2
        }

        /// <summary>
        /// The cache build's names for the servers, as ConnectionType values.
        /// </summary>
        public static class DatabaseServer
        {
            public const ConnectionType ProductionITS = ConnectionType.Production;
            public const ConnectionType TestITS = ConnectionType.UAT;
        }

        public enum EmailSms
        {
            Email = 0,
            SMS = 1,
            None = 2,
            /// <summary>
            /// Sms is an alias with the same value as SMS (1), so a switch cannot list both.
            /// </summary>
            Sms = SMS

        }

        public enum ITSBusType
        {
            Ac = 0,
            NonAc = 1
        }

        public enum ITSSeatType
        {
            Seat = 0,
            Sleeper = 1,
            Slumber = 2,
            None = 3
        }

        public enum LoadChart
        {
            From = 0,
            To = 1,
            JDate = 2,
            Route = 3,
            None = 4,
            /// <summary>
            /// The three Changed names are aliases of From, To and JDate. LoadSingle takes 5
            /// because None already uses 4.
            /// </summary>
            FromCityChanged = From,
            ToCityChanged = To,
            JourneyDateChanged = JDate,
            LoadSingle = 5

        }

        public enum ModifyType
        {
            LoadNModify = 0,
            DragNDrop = 1,
            None = 2
        }

        public enum OperationType
        {
            Swap = 0,
            ConfirmFromLink = 1,
            Save = 2,
            None = 3,
            SaveEdit = 4
        }

        public enum PickUpDrop
        {
            PickUp = 0,
            DropUp = 1
        }

        public enum SearchBy
        {
            PNRNO = 1,
            ChangeGSTDetail = 11,
            /// <summary>
            /// PNR is an alias of PNRNO (1). The other values are fixed numbers, so changing them
            /// changes what the code compares against.
            /// </summary>
            PNR = PNRNO,
            Day = 12,
            EPNR = 13
        }

        /// <summary>
        /// Booking type ids (BTM_BookingTypeID) whose create, modify and cancel rights are checked
        /// one by one. 1 is the booked (agent) ticket and 2 the phone booking, as the ticket list
        /// titles them (DorveLin.Buttons.cs); 6 is the company-card booking, the type whose card id is
        /// read back when a ticket is edited (DorveLin.LoadPnr.cs).
        /// </summary>
        public static class BookingType
        {
            public const int CardBooking = 1;
            public const int PhoneBooking = 2;
            public const int CompanyAc = 6;
        }

        /// <summary>
        /// Status of a booking (BP_Status) as the PNR action panel reads it.
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// Values are implicit: Confirmed 0, Confirmed_To_Be_Paid 1, InTransit 2, Cancelled 3.
            /// Reordering the members changes their numbers.
            /// </summary>
            Confirmed,
            Confirmed_To_Be_Paid,
            InTransit,
            Cancelled
        }

        /// <summary>
        /// Longest text the send-to box takes, by channel: a 10-digit mobile number or an e-mail
        /// address of up to 100 characters (the same limits as the recharge form's boxes).
        /// </summary>
        public enum SendToLength
        {
            /// <summary>
            /// Cast to int, these give the box's maximum length.
            /// </summary>
            SMS = 10,
            EMAIL = 100
        }

        public enum TransactionType
        {
            Insert = 0,
            Update = 1,
            Cancel = 2,
            Reprint = 3,
            None = 5,
            /// <summary>
            /// Members without a value continue from None = 5. AGENTBLOCKSEATTICKET is 6 and each
            /// following one adds one, up to VIEW at 23, and 4 is unused. SendMessage_Web sends a
            /// type's int value, so inserting a member in this run shifts the numbers of all later
            /// ones.
            /// </summary>
            AGENTBLOCKSEATTICKET,
            ActionTypeSelectDeactivationUI,
            AddNew,
            AddRecord,
            AddUI,
            BOOK,
            BOOK_NEW,
            Booking,
            Busy,
            Issue,
            Load,
            NA,
            Normal,
            R,
            Recommended,
            ReservedSeatFreeSeat,
            TypeBooked,
            VIEW,
            // A new booking is saved as Insert and a modified one as Update (AppConstants.TranState).
            Save = Insert,
            NewBooking = Insert,
            Modify = Update
        }
        #endregion

        #region "Refreshing Data Mins"
        public static int RefreshDataMins;
        public static bool IsRefreshDataActive;
        #endregion
        #region "Fill Journey Date"

        /// <summary>
        /// Fills a new table with one row per day from the server date minus BackDateDayShow
        /// through the server date plus AdvancedDateDayShow, both ends included. Each row holds a
        /// running number, a display text, the day, month and year, and a day-month-year key. With
        /// the defaults 8 and 0 this gives nine rows ending today.
        /// </summary>
        public static void FillJourneyDateDropDown(out DataTable paraDtJourneyDate)
        {
            paraDtJourneyDate = new DataTable();
            paraDtJourneyDate = new DataTable();

            paraDtJourneyDate.Columns.Add(StringTable.Get(5222), typeof(int));
            DataColumn dCol1 = paraDtJourneyDate.Columns.Add(StringTable.Get(5249), typeof(string));
            DataColumn D1Col3 = paraDtJourneyDate.Columns.Add(StringTable.Get(5272), typeof(int));
            DataColumn D1Col4 = paraDtJourneyDate.Columns.Add(StringTable.Get(5293), typeof(int));
            DataColumn D1Col5 = paraDtJourneyDate.Columns.Add(StringTable.Get(5318), typeof(int));
            DataColumn D1Col2 = paraDtJourneyDate.Columns.Add(StringTable.Get(5341), typeof(string));

            paraDtJourneyDate.Rows.Clear();

            // The server date is read once, through one call, and both range ends are computed
            // from it.
            DateTime SDate = GetServerDateTime;

            DateTime EDate = SDate;

            SDate = SDate.AddDays(-BackDateDayShow);
            EDate = EDate.AddDays(AdvancedDateDayShow);

            int Days, Month, Year;
            // The running number starts from a ValueTable value and adds a second ValueTable
            // offset before it is stored in each row.
            int CNT = ValueTable.GetInt32(1672);
            int Returns = 0;

            do
            {
                DataRow drow = paraDtJourneyDate.NewRow();
                Days = SDate.Day;
                Month = SDate.Month;
                Year = SDate.Year;


                // The row's date is rebuilt from its parts, so the time of day carried by SDate
                // does not reach the display text.
                DateTime tmpDate = new DateTime(Year, Month, Days);

                drow[StringTable.Get(5222)] = CNT + ValueTable.GetInt32(1680);
                drow[StringTable.Get(5249)] = tmpDate.ToString(StringTable.Get(5362));
                drow[StringTable.Get(5272)] = Days;
                drow[StringTable.Get(5293)] = Month;
                drow[StringTable.Get(5318)] = Year;
                drow[StringTable.Get(5341)] = Days.ToString(StringTable.Get(5383)) + Month.ToString(StringTable.Get(5383)) + Year.ToString();
                paraDtJourneyDate.Rows.Add(drow);

                CNT = CNT + 1;
                SDate = SDate.AddDays(1);
                // SDate and EDate keep the same time of day, so the compare gives 0 on the last
                // day and the loop runs once more to include it. The do-while always produces at
                // least one row.
                Returns = DateTime.Compare(SDate, EDate);
            } while (Returns <= 0);

        }
        #endregion

        #region "Delete Temp Folder"
        /// <summary>
        /// Deletes the staging folder and everything in it. Errors are swallowed, so a locked file
        /// leaves the folder in place without any notice.
        /// </summary>
        public static void DeleteTempFolder()
        {
            try
            {
                if (Directory.Exists(TempDirectoryPath))
                {
                    Directory.Delete(TempDirectoryPath, true);
                }
            }
            catch
            {
            }
        }


        #endregion

        #region "Download , Upload & Delete File"
        /// <summary>
        /// Wipes and recreates the staging folder. Encrypt_WriteXml and Decrypt_ReadXml both call
        /// this, so a staged plain file never survives into the next call.
        /// </summary>
        public static void CreateTempFolder()
        {
            try
            {
                if (Directory.Exists(TempDirectoryPath))
                {
                    Directory.Delete(TempDirectoryPath, true);
                }

                DirectoryInfo dinfo = Directory.CreateDirectory(TempDirectoryPath);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Writes the DataSet as plain XML into the staging folder and DES-encrypts it into
        /// ITSXmlFilePath with SecretKey, which must be 8 characters for EncryptFile. It then
        /// removes the staging folder and disposes the caller's DataSet, so the caller must not use
        /// that DataSet afterwards.
        /// </summary>
        public static void Encrypt_WriteXml(string paraXmlFileName, DataSet paraDsXmls)
        {
            CreateTempFolder();

            // WriteXml is outside the try block, so a write failure reaches the caller before the
            // DataSet is disposed.
            paraDsXmls.WriteXml(TempDirectoryPath + paraXmlFileName);

            try
            {
                if (!Directory.Exists(ITSXmlFilePath))
                {
                    DirectoryInfo dinfo = Directory.CreateDirectory(ITSXmlFilePath);
                }

                EncryptFile(TempDirectoryPath + paraXmlFileName, ITSXmlFilePath + paraXmlFileName, SecretKey);
                // A failure while encrypting is swallowed. DeleteTempFolder is then skipped, so
                // the plain copy stays in the staging folder until the next Create or
                // DeleteTempFolder call.
                DeleteTempFolder();
            }
            catch { }

            paraDsXmls.Dispose();
            GC.Collect();

        }

        /// <summary>
        /// Returns an empty DataSet when the cached file is missing or SecretKey is empty.
        /// Otherwise it decrypts the file into the staging folder, reads it, and removes the
        /// folder. A failure in DecryptFile or ReadXml reaches the caller and skips the cleanup.
        /// </summary>
        public static DataSet Decrypt_ReadXml(string paraXmlFileName)
        {
            DataSet Ds = new DataSet();
            if (File.Exists(ITSXmlFilePath + paraXmlFileName))
            {
                CreateTempFolder();
                if (SecretKey != "")
                {
                    DecryptFile(ITSXmlFilePath + paraXmlFileName, TempDirectoryPath + paraXmlFileName, SecretKey);
                    Ds.ReadXml(TempDirectoryPath + paraXmlFileName);
                }
                DeleteTempFolder();
            }

            return Ds;

        }
        /// <summary>
        /// Takes a full path. A missing file is ignored, and a failed delete is logged rather than
        /// thrown.
        /// </summary>
        public static void DeleteFile(string paraFilePath)
        {
            try
            {
                if (File.Exists(paraFilePath))
                {
                    File.Delete(paraFilePath);
                }
            }
            catch (Exception ex)
            {
                AppShared.ErrorLog(StringTable.Get(5388) + ex.ToString());
            }

        }
        /// <summary>
        /// Takes a bare file name and deletes it from the encrypted XML cache folder under
        /// ITSXmlFilePath.
        /// </summary>
        public static void DeleteFile(string paraFileName, Boolean IsXML)
        {
            try
            {
                if (File.Exists(ITSXmlFilePath + paraFileName))
                {
                    File.Delete(ITSXmlFilePath + paraFileName);
                }

            }
            catch (Exception ex)
            {
                AppShared.ErrorLog(StringTable.Get(5413) + ex.ToString());
            }

        }
        #endregion

        #region "SMS"

        /// <summary>
        /// Builds the SMS provider request: URL, user name, password, numbers, message and GSM
        /// setting as query pairs. It then encrypts the whole request with SMS_Key, applies seven
        /// replacements to the base64 text, and adds a connection flag. The result is posted to a
        /// path under DomainName_SMS. An empty message sends nothing, and all errors are logged.
        /// </summary>
        public static void SendMessage(TelsaRio.Class.PROP.PROP_SMS paraObjSMS)
        {
            try
            {
                if (paraObjSMS.Message == "")
                {
                    return;
                }

                WebClient webClient = new WebClient();

                webClient.Headers.Add(StringTable.Get(3457), StringTable.Get(3496) + CurrentGalveVexAssembly);

                // Numbers arrive as one string split on a ValueTable separator character. Blank
                // entries are skipped.
                string[] MobileNoAry = paraObjSMS.MobileNo.Split(new char[] { (char)ValueTable.GetInt32(1716) });
                string strMobileno = "";

                foreach (string MobileNo in MobileNoAry)
                {
                    if (SafeString(MobileNo) != "")
                    {
                        string tmpMobileNo = MobileNo;
                        if (tmpMobileNo.StartsWith(StringTable.Get(3261)))
                        {
                            tmpMobileNo = tmpMobileNo.Substring(StringTable.Get(3261).Length);
                        }

                        string ValidMobileNo = "";
                        // Only the out value is checked, not the bool result, so an entry
                        // ValidatePhoneNo rejects is still added when its out value is non-empty.
                        // The prefix is stripped both before and after validation.
                        ValidatePhoneNo(tmpMobileNo.ToString(), out ValidMobileNo);
                        if (ValidMobileNo != "")
                        {
                            if (ValidMobileNo.StartsWith(StringTable.Get(3261)))
                            {
                                ValidMobileNo = ValidMobileNo.Substring(StringTable.Get(3261).Length);
                            }
                            strMobileno = strMobileno + ValidMobileNo + StringTable.Get(3578);
                        }
                    }
                }

                // Each added number is followed by the separator, so the trailing one is cut off
                // here.
                if (strMobileno.EndsWith(StringTable.Get(3578)))
                {
                    strMobileno = strMobileno.Remove(strMobileno.Length - StringTable.Get(3578).Length);
                }

                paraObjSMS.Message = paraObjSMS.Message.Replace(StringTable.Get(5452), StringTable.Get(5455));

                string StrUrl = "";

                StrUrl = paraObjSMS.URL + StringTable.Get(5462);
                StrUrl = StrUrl + paraObjSMS.UserName_QS + StringTable.Get(5465) + paraObjSMS.UserName;
                StrUrl = StrUrl + StringTable.Get(5452) + paraObjSMS.Password_QS + StringTable.Get(5465) + paraObjSMS.Password;
                StrUrl = StrUrl + StringTable.Get(5452) + paraObjSMS.MobileNo_QS + StringTable.Get(5465) + strMobileno;
                StrUrl = StrUrl + StringTable.Get(5452) + paraObjSMS.Message_QS + StringTable.Get(5465) + paraObjSMS.Message;
                StrUrl = StrUrl + StringTable.Get(5452) + paraObjSMS.GSM_QS + StringTable.Get(5465) + paraObjSMS.GSM;

                // Nothing is posted unless the provider URL, user name and password are all
                // non-empty.
                if (paraObjSMS.URL != "")
                {
                    if (paraObjSMS.UserName != "" && paraObjSMS.Password != "")
                    {
                        string EnStr = EncryptString(StrUrl, SMS_Key);
                        // The seven replacements act on the base64 output of EncryptString. They
                        // must stay in this order, because the same texts are used by
                        // SendMessage_Web.
                        EnStr = EnStr.Replace(StringTable.Get(5468), StringTable.Get(5471));
                        EnStr = EnStr.Replace(StringTable.Get(5452), StringTable.Get(5478));
                        EnStr = EnStr.Replace(StringTable.Get(5485), StringTable.Get(5488));
                        EnStr = EnStr.Replace(StringTable.Get(5495), StringTable.Get(5498));
                        EnStr = EnStr.Replace(StringTable.Get(5465), StringTable.Get(5505));
                        EnStr = EnStr.Replace(StringTable.Get(5512), StringTable.Get(5515));
                        EnStr = EnStr.Replace(StringTable.Get(5522), StringTable.Get(5525));

                        // A different StringTable flag is appended for the Local connection than
                        // for Production or UAT.
                        EnStr = EnStr + StringTable.Get(5532) + ((OnDatabase == ConnectionType.Local) ? StringTable.Get(5548) : StringTable.Get(5545));
                        EnStr = DomainName_SMS + StringTable.Get(5551) + EnStr;
                        webClient.UploadString(EnStr, StringTable.Get(5125), "");
                    }

                }

            }
            catch (Exception ex)
            {

                ErrorLog(StringTable.Get(5606) + ex.ToString());

            }
        }
        /// <summary>
        /// Same number handling and encoding as SendMessage. The payload differs: company id,
        /// numbers, message, PNR, SMS type and the int value of TranType, joined by a StringTable
        /// separator. It still needs URL, user name and password to be non-empty, though none of
        /// them is sent, and it posts to another path under DomainName_SMS.
        /// </summary>
        public static void SendMessage_Web(TelsaRio.Class.PROP.PROP_SMS paraSMS, int CM_CompanyID)
        {
            try
            {
                if (paraSMS.Message == "")
                {
                    return;
                }

                WebClient webClient = new WebClient();

                webClient.Headers.Add(StringTable.Get(3457), StringTable.Get(3496) + CurrentGalveVexAssembly);

                string[] MobileNoAry = paraSMS.MobileNo.Split(new char[] { (char)ValueTable.GetInt32(1848) });
                string strMobileno = "";

                foreach (string MobileNo in MobileNoAry)
                {
                    if (SafeString(MobileNo) != "")
                    {
                        string tmpMobileNo = MobileNo;
                        if (tmpMobileNo.StartsWith(StringTable.Get(3261)))
                        {
                            tmpMobileNo = tmpMobileNo.Substring(StringTable.Get(3261).Length);
                        }

                        string ValidMobileNo = "";
                        ValidatePhoneNo(tmpMobileNo.ToString(), out ValidMobileNo);
                        if (ValidMobileNo != "")
                        {
                            if (ValidMobileNo.StartsWith(StringTable.Get(3261)))
                            {
                                ValidMobileNo = ValidMobileNo.Substring(StringTable.Get(3261).Length);
                            }
                            strMobileno = strMobileno + ValidMobileNo + StringTable.Get(3578);
                        }
                    }
                }

                if (strMobileno.EndsWith(StringTable.Get(3578)))
                {
                    strMobileno = strMobileno.Remove(strMobileno.Length - StringTable.Get(3578).Length);
                }

                paraSMS.Message = paraSMS.Message.Replace(StringTable.Get(5452), StringTable.Get(5455));
                string StrUrl = "";

                StrUrl = CM_CompanyID.ToString();
                StrUrl = StrUrl + StringTable.Get(5452) + strMobileno;
                StrUrl = StrUrl + StringTable.Get(5452) + paraSMS.Message;
                StrUrl = StrUrl + StringTable.Get(5452) + paraSMS.PNRNO;
                StrUrl = StrUrl + StringTable.Get(5452) + paraSMS.SMSType;
                // The numeric value is sent, not the member name, so renumbering TransactionType
                // changes what the receiver gets.
                StrUrl = StrUrl + StringTable.Get(5452) + (int)paraSMS.TranType;

                if (paraSMS.URL != "" && paraSMS.UserName != "" && paraSMS.Password != "")
                {
                    string EnStr = EncryptString(StrUrl, SMS_Key);
                    EnStr = EnStr.Replace(StringTable.Get(5468), StringTable.Get(5471));
                    EnStr = EnStr.Replace(StringTable.Get(5452), StringTable.Get(5478));
                    EnStr = EnStr.Replace(StringTable.Get(5485), StringTable.Get(5488));
                    EnStr = EnStr.Replace(StringTable.Get(5495), StringTable.Get(5498));
                    EnStr = EnStr.Replace(StringTable.Get(5465), StringTable.Get(5505));
                    EnStr = EnStr.Replace(StringTable.Get(5512), StringTable.Get(5515));
                    EnStr = EnStr.Replace(StringTable.Get(5522), StringTable.Get(5525));

                    EnStr = EnStr + StringTable.Get(5532) + ((OnDatabase == ConnectionType.Local) ? StringTable.Get(5548) : StringTable.Get(5545));
                    EnStr = DomainName_SMS + StringTable.Get(5633) + EnStr;
                    webClient.UploadString(EnStr, StringTable.Get(5125), "");
                }

            }
            catch (Exception ex)
            {

                ErrorLog(StringTable.Get(5606) + ex.ToString());

            }
        }

        /// <summary>
        /// Checks a phone number by length and numeric form and returns it without the StringTable
        /// prefix in outPhone. Without the prefix: under 9 characters fails, exactly 10 gets the
        /// prefix added before the numeric check, and 9 or 11 and more pass as they are. With the
        /// prefix, 12 characters or fewer fails. For example, "12345678" returns false with
        /// outPhone "12345678".
        /// </summary>
        public static bool ValidatePhoneNo(string paraPhone, out string outPhone)
        {
            bool IsSuccess = true;
            outPhone = paraPhone;

            if (!paraPhone.StartsWith(StringTable.Get(3261)))
            {
                if (paraPhone.Length < 9)
                {
                    IsSuccess = false;
                }
                else if (paraPhone.Length == 10)
                {
                    paraPhone = StringTable.Get(3261) + paraPhone;
                    outPhone = paraPhone;
                }
            }
            else
            {
                if (paraPhone.Length <= 12)
                {
                    IsSuccess = false;
                }
            }


            if (IsSuccess)
            {
                double TmpPhone = 0;
                // Double.TryParse accepts signs, decimal points and exponents, so this checks only
                // that the text reads as a number, not that it is all digits.
                IsSuccess = Double.TryParse(paraPhone, out TmpPhone);
            }

            if (paraPhone != "")
            {
                // outPhone is set even when IsSuccess is false, so callers that skip the bool
                // still get a normalised number.
                paraPhone = (paraPhone.StartsWith(StringTable.Get(3261))) ? paraPhone.Substring(StringTable.Get(3261).Length) : paraPhone;
                outPhone = paraPhone;
            }


            return IsSuccess;
        }

        #endregion

        #region "Convert Datatable to Dataset"

        /// <summary>
        /// DataSet.Tables.Add throws ArgumentException when dtTemp already belongs to another
        /// DataSet, so a table taken from an existing set must be copied first.
        /// </summary>
        public static DataSet ConvertDataTabelToDataSet(DataTable dtTemp)
        {
            DataSet dsTemp = new DataSet();
            dsTemp.Tables.Add(dtTemp);
            return dsTemp;
        }

        #endregion

        #region "CHANGE ODBC COLOR CODE TO HEXA COLOR CODE"

        /// <summary>
        /// Accepts a colour code with or without its StringTable prefix character. Every occurrence
        /// of that character is removed and one is put back in front before conversion. Blank input
        /// returns black without logging, and an invalid code is logged and also returns black.
        /// </summary>
        public static Color Hexa_ColorCode(string HexaColorCode)
        {
            System.Drawing.ColorConverter cc = new System.Drawing.ColorConverter();
            Color bgColor = System.Drawing.Color.Black;
            try
            {
                if (SafeString(HexaColorCode) != "")
                {
                    HexaColorCode = HexaColorCode.Replace(StringTable.Get(5495), "");

                    bgColor = (Color)cc.ConvertFromString(StringTable.Get(5495) + HexaColorCode);
                }
            }
            catch (Exception ex)
            {
                ErrorLog(StringTable.Get(5704) + ex.ToString());
            }

            return bgColor;
        }

        #endregion

        #endregion

        #region "STATIC COLOR CODE"

        /// <summary>
        /// Colours with no initialiser stay Color.Empty until something assigns them.
        /// </summary>
        public static Color ConfirmColor;
        public static Color AgentConfirmColor;
        public static Color AgentPhoneColor;
        public static Color AgentCompanyCardBackColor;//CompanyCardRowColor

        public static Color ConfirmForeColor = Color.YellowGreen;
        public static Color AgentConfirmForeColor = Color.Yellow;
        public static Color AgentPhoneForeColor = Color.Yellow;

        public static Color AgentCompanyCardForeColor = Color.YellowGreen;

        #endregion

        #region "General Static Variable"

        /// <summary>
        /// This is to identify the current company theme
        /// </summary>
        public static int Theme_Id = 5;

        /// <summary>
        /// This will give the current connected personcom's PC registration id for multicompany records
        /// </summary>
        public static int PCRM_PCRegistrationID = 0;

        /// <summary>
        /// This is to identify that agent has multiple company
        /// </summary>
        public static bool HasMultipleCompany = false;

        /// <summary>
        /// This flag used to indentify so that app to read xml from memory
        /// </summary>
        public static bool XmlSourceMemory = false;

        public static bool CompanySMSActive = false;

        /// <summary>
        /// This variables to flag ITS_MIS_OfflineBooking menu
        /// </summary>
        public static bool IsOfflineBookingOpen = false;
        public static bool IsOnlyOfflineBooking = false;

        /// <summary>
        /// This variable is static to generate the GUID using different unique number like SNO & syatem name
        /// </summary>
        public static string SecretKey = "";
        public static bool HasDBParameter = false;

        /// <summary>
        /// This is to identify that application has to close & new version will to downloaded
        /// </summary>
        public static bool NewVersionFound = false;
        /// <summary>
        /// This is to identify that internet connection is available
        /// </summary>
        public static bool HasInternet = false;

        /// <summary>
        /// This is to identify PC registration is synced with internet or not
        /// </summary>
        public static bool IsRegistered = false;

        /// <summary>
        /// This is to identify to if agent has to close application when PC Registration is not available inside DB / Not Active
        /// </summary>
        public static bool IsActive = false;

        /// <summary>
        /// This will to default backdate day show 
        /// </summary>
        public static int BackDateDayShow = 8;
        /// <summary>
        /// This will default advance day show
        /// </summary>
        public static int AdvancedDateDayShow = 0;
        /// <summary>
        /// This is to identify the error should be shown or not
        /// </summary>
        public static bool ShowError = false;

        /// <summary>
        /// This will to give the color that has to be shown for indentification of punblished seat
        /// </summary>
        public static Color ChartSeatBackColor = Color.DarkGray;

        /// <summary>
        /// Set from the first row of the key table by CheckITSVesrion.
        /// </summary>
        public static string ITSVersion;

        /// <summary>
        /// Title of the warning box that RunDownloadApplication shows when it fails.
        /// </summary>
        public static string MessageTitle = StringTable.Get(6374);

        public static bool IsDongle = false;

        public static double AgentBalance = 0;

        public static bool VersionOK = false;

        public static bool MessageFromLogin = false;

        public static bool HasToolTip = false;

        /// <summary>
        /// File name of the cached bus-arrangement data read through Decrypt_ReadXml.
        /// </summary>
        public static string XMLPath = "App_BusArrangement.xml";

        /// <summary>
        /// Date format of the journey date sent to the booking-data fetch.
        /// </summary>
        public static string DATE_FORMAT_BY_CODE = "yyyy-MM-dd";

        /// <summary>
        /// Date format of report dates sent to the database, and the one shown to the agent.
        /// </summary>
        public static string DateDBFieldFormat = "yyyy-MM-dd";
        public static string DateShowFormat = "dd-MMM-yyyy";

        /// <summary>
        /// Format of a number written with two digits.
        /// </summary>
        public static string TwoDigitFormat = "00";

        /// <summary>
        /// Whether the booking data of the same day's departures is fetched for display.
        /// </summary>
        public static bool propBkgDisplaySameDayDepature = false;

        /// <summary>
        /// Key sent by SendKeys to move the focus to the next control.
        /// </summary>
        public const string messageTab = "{TAB}";

        /// <summary>
        /// Text shown where a value is not available.
        /// </summary>
        public static string MessageNA = "NA";

        /// <summary>
        /// How many more times a call is tried when the database reports a broken connection or a
        /// timeout.
        /// </summary>
        public static int MaxDBConnectRetryCount = 3;

        /// <summary>
        /// Joins the values of the recharge request before they are encrypted into the pay link.
        /// </summary>
        public const string stringSeparator = "|";

        /// <summary>
        /// Theme ids (Theme_Id) of the named themes; the same ids the booking screen's theme
        /// painter (DorveLinBusAgent.LoadFormTheme) tells apart.
        /// </summary>
        public const int THEME_DEFAULT = 22;
        public const int THEME_akashWhite = 23;
        public const int THEME_AshanBlack = 24;
        public const int THEME_LaWhite = 25;
        public const int THEME_AshanWhite = 26;
        public const int THEME_LaBlack = 27;

        /// <summary>
        /// Format of an amount shown to the agent, of a journey date sent to the database, and of
        /// a journey date shown in the last-booking summary.
        /// </summary>
        public static string gCurrencyFormat = "0.00";
        public static string gSystemDateFormat = "yyyy-MM-dd";
        public static string DateFormat = "dd-MMM-yyyy";

        /// <summary>
        /// Font family of the large seat and caption labels.
        /// </summary>
        public static string Font = "Microsoft Sans Serif";

        /// <summary>
        /// Colour of a free seat on the chart.
        /// </summary>
        public static Color BlankSeatColor = Color.White;

        /// <summary>
        /// Marks a route time whose family number is blocked.
        /// </summary>
        public const string BellIcon = "\U0001F514";

        /// <summary>
        /// Passenger count the box falls back to when the count entered is not allowed.
        /// </summary>
        public static string MinSeatPassengers = "1";

        /// <summary>
        /// Tag of the mark-up agent combo, Tag of the destination combo and Name of the origin
        /// combo, which the type-ahead search tells apart.
        /// </summary>
        public const string MarkUpAgent = "MarkUpAgent";
        public const string ToCityShow = "TOCITYNAMES";
        public const string FromCityShow = "cmb_fcity";

        /// <summary>
        /// Web site the missing ticket layouts are downloaded from, and the user-agent prefix of
        /// those downloads.
        /// </summary>
        public static string ITSBGW_Url = DomainName;
        public static string AppPlatform = "GalveVex/";

        /// <summary>
        /// Booking types for which a changed booking offers to print the ticket (the same types,
        /// 1 and 2, for which a new booking offers it in DorveLin.Save.cs).
        /// </summary>
        public const int BookingType_ONLINE_ID = 1;
        public const int BookingType_API_ID = 2;

        /// <summary>
        /// Texts of the seat change (DorveLin.SeatChange.cs).
        /// </summary>
        public const string MsgYesPrint = "Do you want to print ticket?";
        public const string _EMPTY = "";
        public const string _ROUTE = "Route";
        public const string _JOURNEY_TIME = "Journey Time";
        public const string _NOT_AVAILABLE_ALL_SEAT = "All seats of the ticket are selected. At least one seat must stay unselected.";
        public const string _SELECT_ATLEAST_ONE_SEAT = "Please select at least one seat.";
        public const string _PNR_NO_NOT_AVAILABLE = "PNR No. not available.";
        public const string _SEAT_NAME_DISPLAY_LENGTH_ALLOWED = "The seat names are longer than the ticket can display.";
        public const string _ARRANGEMENT_CHANGE_DISPLAY = "The bus arrangement has changed. The seat chart is reloaded.";
        public const string _BOOKING_TIME_CHANGE_DISPLAY = "The booking time has changed. The seat chart is reloaded.";
        public const string _MSG_OPERATION_TIME_CHANGED = "The operation time of this service has changed. The seat chart is reloaded.";

        /// <summary>
        /// Text in the seat-change reply (@messageOutput, VarChar(20)) that says the operation
        /// time was extended.
        /// </summary>
        public const string _AN_OPERATION_TIME_EXTENDED = "TIME EXTENDED";


        #region "Agent Screen Color"

        public static Color ButtonBackColor;

        public static Color ButtonForeColor;

        public static Color GroupBoxFromBackColor;
        public static Color GroupBoxToBackColor;

        public static Color FormBackColor;

        public static Color PanelFromBackColor;
        public static Color PanelToBackColor;

        public static Color LabelForColor;

        public static Color SearchForeColor;
        public static Color SearchBackColor;

        #endregion

        #endregion

        #region "GET THE CURRENT USER AGENT BRANCH INFORMATION"

        /// <summary>
        /// Branch_User_Id and Branch_Id are sent with every ErrorLog entry, so entries written
        /// before login carry 0.
        /// </summary>
        public static string Branch_Name = "";
        public static int Branch_CityId = 0;
        public static int Branch_User_Id = 0;
        public static int AgentBranchID = 0;
        public static int AgentBranchUserID = 0;
        public static string Branch_PickName = "";

        public static string Agent_Name = "";
        public static int Agent_ID = 0;
        public static int CAM_CompanyAgentID = 0;

        /// <summary>
        /// This is to identify the company code which it use to display in front of PNR NO
        /// </summary>
        public static string CompanyCode = "";

        public static int Agent_CityID = 0;
        public static string Agent_CityName = "";
        public static double AddMarkUpAmount = 0.0;
        #endregion

        #region "CITY NAME"

        /// <summary>
        /// Name of the city with the given id, from the cached route cities; "" when it is not
        /// there.
        /// </summary>
        public static string CityName(int paraCityID)
        {
            // The cities come from memory when XmlSourceMemory is set. Otherwise the encrypted
            // file is decrypted through the staging folder on every call, which needs SecretKey
            // and both cache paths.
            DataSet dsCities = XmlSourceMemory ? ITSCache.ds_RTPickUpDrop : Decrypt_ReadXml("RoutePickupDrop.xml");
            if (dsCities.Tables.Count == 0)
            {
                return "";
            }
            // The int id is appended into the Select filter text, so no quoting is needed. Only
            // the first matching row's FromCityName is returned.
            DataRow[] rows = dsCities.Tables[0].Select("SourceFromAvlRouteID = " + paraCityID);
            return rows.Length > 0 ? SafeString(rows[0]["FromCityName"]) : "";
        }

        #endregion

        #region "GET HELPLINE NO"

        /// <summary>
        /// Starts from a StringTable default and is replaced by CheckITSVesrion with the value from
        /// the key table.
        /// </summary>
        public static string HelpLineNo = StringTable.Get(6339);

        #endregion

        #region "GET THE CURRENT PASSWORD"

        public static string CurrentUserPassword = "";
        public static string CurrentUserName = "";

        #endregion

        #region "GET THE COMPANY NAME AND ID"

        public static int Company_Id = 0;

        public static string CompanyName = "";

        public static string[] CompanyNameAry = { "" };

        public static DataTable dtAllCompany = new DataTable();

        public static string CM_CompanyIDCSV = "";
        #endregion

        #region "GET THE BRANCH NAME AND ID"

        /// <summary>
        /// Sent with every ErrorLog entry.
        /// </summary>
        public static int Branch_Id = 0;

        #endregion

        #region "GET PRINT TICKET REGARDING ARRANGEMENT"

        /// <summary>
        /// This flag will to whether Printer model has to to set or not
        /// </summary>
        public static bool PrintTicket = false;

        #endregion

        #region "GET PRINT TICKET REGARDING ARRANGEMENT"

        /// <summary>
        /// This function will to whether Printer model has to to set or not
        /// </summary>
        public static bool IsArrangementChanged = false;

        #endregion

        #region "GET THE TIME FACT"

        public static bool IsTimeChanged = false;
        public static bool IsRouteTimeInActive = false;

        #endregion

        #region "BOOKING TYPE"

        public static int DefaultBookingType = 0;

        #endregion

        #region "SET CURRENT DATE IN JOURNEY DATE"
        public static bool IsSetCurrentDate = false;
        #endregion

        #region "GET PRINT REPORT ORDER ID"

        public static int PrintReportID = 0;

        #endregion

        #region "GET RESPECTIVE REG ID"

        /// <summary>
        /// Passed to ITSBGW.UpdatePcRegistrationMaster by GetNewGuid_SysName, so it must be set
        /// before that call.
        /// </summary>
        public static int RegistrationID = 0;

        /// <summary>
        /// Machine key of this computer (GetNewGuid_SysName), sent with the registration lookup.
        /// </summary>
        public static string MachineID = "";

        // Columns of the registered company/branch list (ITSBA_P_CMR_selectBranchANDCompany) that
        // the login reads by name; the same columns ITSLogin.Compnay_BranchSelection and
        // ITSRegistration read.
        public const string PrimaryKeyName = "CompanyCode";
        public const string CompanyManagement_CompanyId = "CompanyCode";
        public const string BRM_ID = "BranchCode";
        public const string BRM_CityId = "CityID";
        public const string BRM_IsActive = "IsActive";

        /// <summary>
        /// Value and display columns of the same list: the registration row id and the branch name.
        /// </summary>
        public static class TableColumns
        {
            public const string ValueMember_DatabaseColumn = "ID";
            public const string DisplayMember_DatabaseColumn = "BranchName";
        }

        #endregion

        public static bool FemaleSeatInBerth;

        public static bool CheckForLadiesRestriction;

        #region "GET ADLABS INFO"
        public static string ADLABSURL = "";

        public static string ADLABSLINKNAME = "";

        public static bool ADLABSVISIBLE = false;

        #endregion

        #region "PASSWORD RULE"
        /// <summary>
        /// This is to identify that agent has to be change default password after particular interval
        /// </summary>
        public static string AgentPasswordChangeDate;

        #endregion

        #region "CARGO RULE"

        public static int ABRM_AllowCargoBooking = 0;

        public static string XK_AgentCargoLoginURL = "";

        public static string CargoLabelText;
        #endregion

        public static bool OS_IsChangePassword;


        #region "Get exe assembly Information"

        public static string Currentexe_assemblyInfo = StringTable.Get(6471);
         
        #endregion

        #region " To Store Company And Route"
        public static DataTable dtCompanyRouteShow = new DataTable();
        #endregion

        #region "Store Home Page Images"

        public static Image HomeIMG;

        #endregion

        #region "Store popup window message"
        public static DataTable dt_PopUp = new DataTable();
        #endregion

        #region " Store Time on CP Report"
        public static string Time1 = "";
        public static string Time2 = "";
        public static string Time3 = "";
        #endregion

        #region "Check Count & Clear Session Function"
        public static string ProcessID = "";

        public static DataTable dtRegisteredComBranch = new DataTable();

        #endregion

        #region "LIVE IP ADDRESS"
        /// <summary>
        /// Written by IsIConnectionAvail() from the server's reply, or from a StringTable fallback
        /// when that request fails.
        /// </summary>
        public static string LiveIP = "";

        #endregion
        #region "to store id proof of passenger"

        /// <summary>
        /// Written by the first server that answers IsIConnectionAvail(string, int) and read by
        /// SetParameter, so the server probe must come before the parameter download.
        /// </summary>
        public static string dbParameterURL = "";
        public static int serviceLoadingSource = 0;

        public static int TestServer1 = 0;
        public static int TestServer2 = 0;
        public static int TestServer3 = 0;
        public static int TestServer4 = 0;
        public static string journeySeats1 = "";
        public static string IDProofString = "";
        public static string idps = "";
        public static DataTable dt_IDProof = new DataTable();
        /// <summary>
        /// Filter value that SetUserRights uses for the agent rights table, independent of the
        /// company id passed to it.
        /// </summary>
        public static int SelectedBookedBy_CM_CompanyID = 0;
        #endregion

        public static DataTable dt_OtherStateTax = new DataTable();
    }
}
