/*
 * Loads and saves program settings as XML files. Config reads a whole settings object with
 * XmlSerializer into a temporary instance and passes it to the virtual SetNewValues, which
 * DBConfig overrides to copy each field into the current object; WriteXML writes the current
 * values out. DBConfig can also read a differently shaped file by walking its elements by
 * position, decoding a hex-wrapped password through DecryptData. It can also add or change one
 * attribute in that file in place. WriteIntialConfigToXML creates a default file only when none
 * exists.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;


namespace LogWriter
{
    /// <summary>
    /// Subclasses are read and written through XmlSerializer on their runtime type. Their public
    /// fields become XML elements, and the serializer needs the public parameterless constructor.
    /// </summary>
    [Serializable()]
    public class Config
    {
        public Config()
        {
        }
        /// <summary>
        /// Deserializes into a new instance and then copies it into this one through SetNewValues,
        /// because XmlSerializer cannot fill an existing object. The base SetNewValues is empty, so
        /// a plain Config gains nothing from this call.
        /// </summary>
        public void ReadXML(String filepath)
        {
            // The file is read as ASCII. The reader is closed in finally even when deserialization
            // throws; the exception then propagates before SetNewValues runs, leaving this object
            // unchanged.
            TextReader tr = new StreamReader(filepath, Encoding.ASCII);
            Config tempConfig;
            try
            {
                Type t = this.GetType();

                // Uses the runtime type, so a DBConfig is read and written with DBConfig's public
                // fields, and the tempConfig below has the same type as this.
                XmlSerializer xs = new XmlSerializer(t);

                tempConfig = (Config)xs.Deserialize(tr);
            }
            finally
            {
                tr.Close();
            }

            SetNewValues(tempConfig);
        }

        public void WriteXML(String filepath)
        {
            // Append is false, so an existing file is replaced; text is written as ASCII.
            TextWriter wr = new StreamWriter(filepath, false, Encoding.ASCII);
            try
            {
                Type t = this.GetType();

                XmlSerializer xs = new XmlSerializer(t);

                xs.Serialize(wr, this);
            }
            finally
            {
                wr.Close();
            }
        }

        /// <summary>
        /// Subclasses copy their fields from tempConfig, which ReadXML guarantees has the same
        /// runtime type as this.
        /// </summary>
        protected virtual void SetNewValues(Config tempConfig)
        {
        }
        #region Decrypt functionality

        //To convert the Hext String to str.
        public static byte[] ConvertHexToStr(String sHexString)
        {
            //Convert hex string into bytes
            try
            {
                // Two hex digits make one byte, so a string of length n yields n/2 bytes; with an
                // odd n the last digit is ignored. For "0aFF" the loop reads "0a" and "FF" and
                // returns {10, 255}.
                int iHexLen = sHexString.Length;
                int iOPLen = iHexLen / 2;

                byte[] bData = new byte[iOPLen];
                int j = 0;
                for (int i = 0; i < (iHexLen - 1); i = i + 2)
                {
                    String temp = sHexString.Substring(i, 2);
                    // Base-16 parsing of two digits gives 0 to 255, so the byte conversion cannot
                    // overflow; a pair that is not hex throws FormatException.
                    int iChar = Convert.ToInt32(temp, 16);
                    bData[j] = Convert.ToByte(iChar);
                    j++;
                }
                return bData;
            }
            catch (Exception ex)
            {
                // Any failure, including null input or a pair that is not hex, returns null rather
                // than a partial array.
                return null;
            }
        }
        //To Decrypt the Data
        public static String DecryptData(String sData)
        {
            try
            {
                // Empty or whitespace-only input yields an empty string; null input throws here
                // and reaches the catch, returning null.
                if (sData.Trim() == String.Empty)
                    return String.Empty;
                
                // Strings longer than two characters that lack the "0x" prefix are treated as
                // plain text and returned unchanged. Shorter strings skip this check and go
                // straight to hex decoding.
                if (sData.Length > 2)
                {
                    if (sData.Substring(0, 2) != "0x")
                        return sData;
                }
               
                // The first two characters are dropped before decoding. The bytes are then read as
                // ASCII and two characters are cut from each end, so 12 hex digits give 6
                // characters and the middle 2 are returned. With a two-character input the decoded
                // text is empty and the Substring below throws, so the result is null.
                byte[] arrEncryptedString = ConvertHexToStr(sData.Substring(2, sData.Length - 2));
                if (arrEncryptedString != null)
                {
                    string sPadVal = Encoding.ASCII.GetString(arrEncryptedString);
                    //Remove the padded value at the first 2 Bytes and Last 2 Bytes.
                    return sPadVal.Substring(2, sPadVal.Length - 4);
                }
                // Reached when the hex part could not be parsed.
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        #endregion
        /* Method to create a BCastExchangeMessages.xml file*/
        public void WriteIntialConfigToXML()
        {
            // A relative path, so the file is looked for and written in the current working
            // directory.
            FileInfo fileBCastExchMsgsXMLInfo = new FileInfo("BCastExchangeMessages.xml");
            //To create a file if one is not available
            if (fileBCastExchMsgsXMLInfo.Exists == true)
            {
                return;
            }
            try
            {
                this.WriteXML("BCastExchangeMessages.xml");
            }
            catch (Exception ex)
            {
                // Write errors are only printed to the console; the caller is not told that the
                // file was not created.
                Console.WriteLine(ex.Message);
            }
        }
    }

    /// <summary>
    /// Database and distribution settings. ReadXML fills them from a flat serialized file.
    /// ReadXML_NetNetGateway fills only the database, port, terminal and update fields, from a
    /// nested file.
    /// </summary>
    public class DBConfig : Config
    {
        #region Public API declaration
        public string DBServer;
        public string Database;
        public string UserId;
        public string Password;
        public string QueuePath;
        public bool EnableIRDChanges;
        public bool EnablePriceFactor;
        public bool OMSVersionIOB;        
        public bool ReconnectEnable;
        public bool RationalBinaries;
        /// <summary>
        /// Filled only from the LOGWRITERDBUPDATENEW attribute. It stays empty when that attribute
        /// was missing and has just been added.
        /// </summary>
        public string DBUpdate = "";
        public string ConfigurationParameter = "Stp_GetConfigurationParameters";
        #endregion
        //Tag name for DistributorType, MulticastIp and UDPPort
        public string DistributorType = "TCP";
        public string MulticastIp = "239.255.255.255";
        public string LocalIp = "";
        public string UDPIp = "";
        public string UDPPort = "9999";
        public bool EnableLogToFile = true;
        public string MISTCPIP = "172.25.102.58";
        public string MISTCPPORT = "7013";
        public string MISUDPIP = "172.25.102.58";
        public string MISUDPPORT = "8013";
        public string AUTH_DEALERID = "";
        public string sOCUserId = "";
        public string sOCPort = "";
        /// <summary>
        /// Sets eight fields; all the others keep their initializers.
        /// </summary>
        public DBConfig(string server, string database, string userid, string password, string path, string DistType, string MultiIP, string Port)
        {
            this.DBServer = server;
            this.Database = database;
            this.UserId = userid;
            this.Password = password;
            this.QueuePath = path;
            this.DistributorType = DistType;
            this.MulticastIp = MultiIP;
            this.UDPPort = Port;
        }
        public DBConfig()
        {
        }
        /* Reads XML In NetNetGateway Format*/
        /* Method to read the XML - Used in NetNetGateway where database info is under Execstream>Database*/
        public bool ReadXML_NetNetGateway(String filepath)
        {
            try
            {
                // Records whether the update attribute was found, which decides below whether the
                // file must be rewritten.
                bool m_bUpdateExist = false;
                //Traverse through the XML
                #region Traverse through XML
                XmlDocument doc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the file
                // refers to.
                doc.XmlResolver = null;
                doc.Load(filepath);
                XmlNode rootNode = doc.DocumentElement;
                // Elements are found by position, not by name. The settings node is the first
                // child of the first child of the root's first child, and three siblings follow it
                // in a fixed order. Reordering them or inserting a comment or other node shifts
                // every reference, and a missing node throws NullReferenceException.
                XmlNode executStreamNode = rootNode.FirstChild;
                XmlNode databaseNode = executStreamNode.FirstChild;
                XmlNode settingsNode = databaseNode.FirstChild;
                XmlNode OCCConfigNode = settingsNode.NextSibling;
                XmlNode MISNode = OCCConfigNode.NextSibling;
                XmlNode settingsNode1 = MISNode.NextSibling;
                XmlNode parameterNode = OCCConfigNode.FirstChild;
                XmlNode hostNode = MISNode.FirstChild;
                XmlNode authdealerNode = settingsNode1.FirstChild;
                #endregion
                #region Read Database Attributes
                int iAttrCnt = settingsNode.Attributes.Count;
                for (int i = 0; i < iAttrCnt; i++)
                {
                    // Attribute names are compared case-sensitively, and unknown attributes are
                    // ignored.
                    switch (settingsNode.Attributes[i].Name)
                    {
                        case "SERVER":
                            this.DBServer = settingsNode.Attributes[i].Value.ToString();
                            break;
                        case "DATABASE":
                            this.Database = settingsNode.Attributes[i].Value.ToString();
                            break;
                        case "UID":
                            this.UserId = settingsNode.Attributes[i].Value.ToString();
                            break;
                        case "PWD":
                            // The stored value may be hex-wrapped. DecryptData returns plain text
                            // unchanged and returns null when decoding fails, in which case the
                            // password becomes null.
                            this.Password = DBConfig.DecryptData(settingsNode.Attributes[i].Value.ToString());
                            break;
                        case "LOGWRITERDBUPDATENEW":
                            m_bUpdateExist = true;
                            DBUpdate = settingsNode.Attributes[i].Value.ToString();
                            break;
                    }
                }
                #endregion

                #region Read all Parameter from XML
                
                foreach (XmlNode node in hostNode.ChildNodes)
                {
                    // Every child of the host node must carry a name attribute, or the indexer
                    // returns null and the read throws. Only the child named Port is used, and a
                    // later Port overrides an earlier one.
                    String sAttName = node.Attributes["name"].Value.ToString();
                    switch (sAttName)
                    {
                        case "Port":
                            this.sOCPort = node.Attributes["data"].Value.ToString();
                            break;
                    }
                }

                // Takes TerminalId from the node that follows the MIS node.
                for (int iAttrInnerCnt = 0; iAttrInnerCnt < settingsNode1.Attributes.Count; iAttrInnerCnt++)
                {
                    switch (settingsNode1.Attributes[iAttrInnerCnt].Name)
                    {
                        case "TerminalId":
                            this.sOCUserId = settingsNode1.Attributes[iAttrInnerCnt].Value.ToString();
                            break;
                    }
                }

                #endregion
                #region Append the attribute If not exist (LOGWRITERDBUPDATENEW)
                // The missing attribute is added with the value N and the file is saved at once,
                // so later reads find it; DBUpdate itself stays empty for this read.
                if (!m_bUpdateExist)
                {
                    XmlAttribute attribute = doc.CreateAttribute("LOGWRITERDBUPDATENEW");
                    attribute.Value = "N";
                    settingsNode.Attributes.Append(attribute);
                    doc.Save(filepath);
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Returns true or throws; it never returns false.
            return true;
        }
        /// <summary>
        /// Walks to the same settings node as ReadXML_NetNetGateway and sets LOGWRITERDBUPDATENEW
        /// to sDBUpdateVal. It saves the file only when the value changes or the attribute has to
        /// be added, and it does not update the DBUpdate field.
        /// </summary>
        public bool UpdateDBUpdateInXML(String filepath, String sDBUpdateVal)
        {
            try
            {
                #region Traverse through XML
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filepath);
                XmlNode rootNode = doc.DocumentElement;
                XmlNode executStreamNode = rootNode.FirstChild;
                XmlNode databaseNode = executStreamNode.FirstChild;
                XmlNode setTingsNode = databaseNode.FirstChild;
                #endregion
                bool m_bUpdateExist = false;

                int iAttrCnt = setTingsNode.Attributes.Count;
                for (int i = 0; i < iAttrCnt; i++)
                {
                    switch (setTingsNode.Attributes[i].Name)
                    {
                        case "LOGWRITERDBUPDATENEW":
                            m_bUpdateExist = true;

                            if (setTingsNode.Attributes[i].Value != sDBUpdateVal)
                            {
                                setTingsNode.Attributes[i].Value = sDBUpdateVal;
                                doc.Save(filepath);
                            }
                            break;
                    }
                }

                #region Append the attribute If not exist (LOGWRITERDBUPDATENEW)
                if (!m_bUpdateExist)
                {
                    XmlAttribute attribute = doc.CreateAttribute("LOGWRITERDBUPDATENEW");
                    attribute.Value = sDBUpdateVal;
                    setTingsNode.Attributes.Append(attribute);
                    doc.Save(filepath);
                }
                #endregion

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
        /// <summary>
        /// Copies every field except DBUpdate and ConfigurationParameter, which keep this object's
        /// current values after ReadXML.
        /// </summary>
        protected override void SetNewValues(Config tempConfig)
        {
            DBConfig tempDBConfig = (DBConfig)tempConfig;

            Password = tempDBConfig.Password;
            UserId = tempDBConfig.UserId;
            Database = tempDBConfig.Database;
            DBServer = tempDBConfig.DBServer;
            QueuePath = tempDBConfig.QueuePath;
            DistributorType = tempDBConfig.DistributorType;
            MulticastIp = tempDBConfig.MulticastIp;
            UDPPort = tempDBConfig.UDPPort;
            EnableIRDChanges = tempDBConfig.EnableIRDChanges;
            EnablePriceFactor = tempDBConfig.EnablePriceFactor;
            EnableLogToFile = tempDBConfig.EnableLogToFile;
            OMSVersionIOB = tempDBConfig.OMSVersionIOB;
            ReconnectEnable = tempDBConfig.ReconnectEnable;
            LocalIp = tempDBConfig.LocalIp;
            UDPIp = tempDBConfig.UDPIp;
            RationalBinaries = tempDBConfig.RationalBinaries;
            MISTCPIP = tempDBConfig.MISTCPIP;
            MISTCPPORT = tempDBConfig.MISTCPPORT;
            MISUDPIP = tempDBConfig.MISUDPIP;
            MISUDPPORT = tempDBConfig.MISUDPPORT;
            AUTH_DEALERID = tempDBConfig.AUTH_DEALERID;
            this.sOCUserId = tempDBConfig.sOCUserId;
            this.sOCPort = tempDBConfig.sOCPort;
        }
    }
}
