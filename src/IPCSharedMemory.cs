/*
 * Collects log records sent over a named native IPC channel and turns stored records back into
 * readable text. A read-only instance opens the receive handle and an AutoQueue whose Enqueued
 * event runs ProcessData. RecvData then starts StartInternal, which splits each message into a
 * 14-byte tagMessageHeaderLog and a body and enqueues an stLogData. ProcessData writes a summary
 * line, then appends the record, compressed when enabled, to a per-type day file with
 * BinaryFormatter and, when database updates are on, to a bulk insert. ReadAndGenerateLogFiles and
 * ReadFromDB reverse this: they decode payloads by MsgCode into field dumps in text files that
 * roll over by size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace LogWriter
{
    public class IPCSharedMemory: SharedMemory
    {
        /// <summary>
        /// Send-side handle, set by the constructor when isReadOnly is false or by Initialize, and
        /// used by SendData and IPCWrite. It is static, so every instance in the process shares it.
        /// A later constructor call replaces the handle an earlier one opened, and Close on any
        /// instance closes it for all of them.
        /// </summary>
        private static IntPtr handleSharedMemory = IntPtr.Zero;
        /// <summary>
        /// Receive-side handle, set only when the constructor gets isReadOnly true; StartInternal
        /// reads every message from it. It is static like the send handle, so there is one
        /// receiving channel per process, and Close on any instance ends it.
        /// </summary>
        private static IntPtr handleSharedMemoryReceive = IntPtr.Zero;
        /// <summary>
        /// Named mutex created in ReadConfig from the user id and port. Holding it in a static
        /// field keeps it alive for the life of the process, which is what lets a second process
        /// with the same pair find that it already exists.
        /// </summary>
        private static Mutex processMutex = null;
        /// <summary>
        /// Hands records from the receiver thread to ProcessData. Only the read-only constructor
        /// creates and starts it; on a send-only instance it stays null. StartInternal and both
        /// InitializeDBBulkInsert methods therefore need the read-only instance.
        /// </summary>
        private AutoQueue IPCDataSender;

        /// <summary>
        /// Opens the named channel and returns the handle that the other three imports take. The
        /// constructor and Initialize store the result straight into the static handle fields.
        /// </summary>
        [DllImport("IPC64.dll")]
        internal static extern IntPtr InitializeIPC(String strName, int nType, UInt32 nAppSpecificId, Boolean bReadOnly);

        /// <summary>
        /// Writes nSize bytes of pBuff with a label to the channel. SendData treats a negative
        /// return as failure and any other value as success.
        /// </summary>
        [DllImport("IPC64.dll")]
        internal static extern int SendIPCData(IntPtr hIPC, byte[] pBuff, UInt32 nSize, String cLabel, UInt32 nLabelSize);

        /// <summary>
        /// nSize is in/out: the caller passes the buffer capacity and gets back the number of bytes
        /// received, and dwLabel is passed by reference the same way. StartInternal passes
        /// int.MaxValue as the timeout, so a call can block for a long time while nothing arrives.
        /// </summary>
        [DllImport("IPC64.dll")]
        internal static extern int RecvIPCData(IntPtr hIPC, byte[] pBuff, ref UInt32 nSize, String cLabel, ref UInt32 dwLabel, UInt32 nTimeout);

        /// <summary>
        /// Releases a handle obtained from InitializeIPC; Close calls it for each non-zero static
        /// handle.
        /// </summary>
        [DllImport("IPC64.dll")]
        internal static extern void CloseIPC(IntPtr hIPC);

        /// <summary>
        /// Thread running StartInternal. RecvData replaces it on every call, and Close aborts it.
        /// </summary>
        private Thread sharedMemReceivedThread;
        /// <summary>
        /// Loop flag for StartInternal. RecvData sets it false before starting a thread, and the
        /// thread sets it true on entry. A header with MsgCode -1 or a call to Close sets it false,
        /// which ends the loop.
        /// </summary>
        public bool IsAlreadyStarted = false;
        /// <summary>
        /// Marshalled size of tagMessageHeaderLog, worked out once in the constructor. With Pack =
        /// 1 its fields are three Int16 values and one Int64, so the size is 2 + 2 + 2 + 8 = 14
        /// bytes. StartInternal expects each message body to begin at that offset.
        /// </summary>
        public Int32 nHeaderSize;

        /// <summary>
        /// Diagnostic writers. The unhandled-type and exception writers are opened, written and
        /// closed within each call, so they are null between calls. The all-codes writer stays open
        /// once created, so the first record fixes the date in its name.
        /// </summary>
        private StreamWriter LogWriter_UnHandledMsgTypes;
        private StreamWriter LogWriter_Exception;
        private StreamWriter LogWriter_AllMsgCodes;

        /// <summary>
        /// Text writers for the decode path, one per output kind. Each opens on the first record of
        /// its kind and keeps the path it opened in the matching FileName_ field.
        /// Close_StreamWriters, or a size rollover in WriteToFile, closes it and sets it back to
        /// null.
        /// </summary>
        private StreamWriter LogWriter_OMSRequest = null;
        private StreamWriter LogWriter_OMSResponse = null;
        private StreamWriter LogWriter_NetNetAllRequest = null;
        private StreamWriter LogWriter_NetNetAllResponse = null;
        private StreamWriter LogWriter_BCASTRequest = null;
        private StreamWriter LogWriter_BCASTResponse = null;
        private StreamWriter LogWriter_GenerateLogData = null;
        private StreamWriter LogWriter_ClientChannelData = null;
        private StreamWriter LogWriter_NetNetAllRestData = null;

        /// <summary>
        /// MonLogWriter is used only by initMonLogger and the two-argument WriteToLogFile.
        /// MonLogReader is the single reader shared by readLogger, ReadFile and
        /// ReadAndGenerateLogFiles, and each of these closes it before opening another file.
        /// </summary>
        private Stream MonLogWriter = null;
        private Stream MonLogReader = null;
        /// <summary>
        /// Binary day files that ProcessData appends to, one per message type. The five-argument
        /// WriteToLogFile opens a stream only while its field is null. Once open, the stream keeps
        /// writing to the file named for the day of its first record, whatever name later calls
        /// pass.
        /// </summary>
        private Stream MonLogWriter_NetNetRequest = null;
        private Stream MonLogWriter_NetNetResponse = null;
        private Stream MonLogWriter_OMSRequest = null;
        private Stream MonLogWriter_OMSResponse = null;
        private Stream MonLogWriter_BCastRequest = null;
        private Stream MonLogWriter_BCastResponse = null;
        private Stream MonLogWriter_ClientChannelData = null;
        private Stream MonLogWriter_NetNetRestData = null;

        /// <summary>
        /// Bulk-insert targets passed by reference into WriteToLogFile. Only the six
        /// request/response ones are ever created, by the InitializeDBBulkInsert methods. Client
        /// channel and rest data never reach WriteToDB, so their fields stay null.
        /// </summary>
        private BulkInsert BulkInsert_AllNetNetRequest = null;
        private BulkInsert BulkInsert_AllNetNetResponse = null;
        private BulkInsert BulkInsert_AllOMSRequest = null;
        private BulkInsert BulkInsert_AllOMSResponse = null;
        private BulkInsert BulkInsert_AllBCastRequest = null;
        private BulkInsert BulkInsert_AllBCastResponse = null;
        private BulkInsert BulkInsert_AllClientChannelData = null;
        private BulkInsert BulkInsert_AllNetNetRestData = null;

        /// <summary>
        /// Base name of the channel. ReadConfig appends the trimmed user id and then the port; with
        /// user id "U1" and port "7000" the base is followed by "U17000". Because the field is
        /// static, isQueueNameRead guards against appending the suffix twice.
        /// </summary>
        public static string sQueueName=".\\private$\\NetNetGateway_Logging";
        public static string sOCUserId=""; 
        public static string sOCPort="";
        /// <summary>
        /// Set once either suffix has been appended. If both the user id and the port in the config
        /// are blank it stays false, and every call to ReadConfig repeats the whole config read.
        /// </summary>
        public static bool isQueueNameRead = false;

        private Stream SeqNo;

        byte[] recv_buffer = new byte[1024];
        uint size = 1;
        public Queue receiveQueue = new Queue();

        /// <summary>
        /// Built by ReadConfig from the database, server, user and password in the config file.
        /// ReadFromDB, CheckNCreateBulkInsertTables and the InitializeDBBulkInsert methods connect
        /// with it.
        /// </summary>
        public string sConnectionString = "";
        /// <summary>
        /// Raw DBUpdate setting from the config; a value starting with Y, in either case, allows
        /// database writes. InitializeDBBulkInsert can overwrite it with "N" and store that back in
        /// the config file.
        /// </summary>
        public string sDBUpdateFromXML = "";
        public string sAppPath = "";
        /// <summary>
        /// Static output folder: the application folder plus "Logs\", which ReadConfig creates if
        /// missing. Every day, log and text file name is built on it, except the relative paths
        /// used by the two-argument WriteToLogFile and by ReadFile.
        /// </summary>
        public static string logsFolderName="";

        /// <summary>
        /// Label sent by SendData and passed to RecvIPCData; it stays empty. dwlabel travels with
        /// it as the label size. It starts at 100, and StartInternal resets it to 100 on entry
        /// because RecvIPCData can change it through its ref parameter.
        /// </summary>
        private String arrlabel = "";
        private UInt32 dwlabel = 100;

        /// <summary>
        /// Full path each decode-side writer was opened on. After closing a writer,
        /// Close_StreamWriters hands this path back to the caller as the finished file's name.
        /// </summary>
        private string FileName_NetNetRequest = string.Empty;
        private string FileName_NetNetResponse = string.Empty;
        private string FileName_OMSRequest = string.Empty;
        private string FileName_OMSResponse = string.Empty;
        private string FileName_BCastRequest = string.Empty;
        private string FileName_BCastResponse = string.Empty;
        private string FileName_ClientChannel = string.Empty;
        private string FileName_NetNetRestData = string.Empty;
        /// <summary>
        /// Start counter of the day file opened most recently, stored as text; ProcessData always
        /// passes 1.
        /// </summary>
        public string FileInWriteMode = "";

        /// <summary>
        /// One BinaryFormatter both appends stLogData records to the .dat files and reads them
        /// back. The day files are therefore a plain sequence of serialized stLogData values with
        /// no framing of their own.
        /// </summary>
        private BinaryFormatter formatter = new BinaryFormatter();

        /// <summary>
        /// WriteToFile rolls a text file over at nMaxFileSize times nMaxFileSizeinMB. With these
        /// starting values that is 1,048,576 × 250 = 262,144,000 bytes per file.
        /// </summary>
        public Int16 nMaxFileSizeinMB = 250;
        public long  nMaxFileSize = 1048576;
        /// <summary>
        /// Last size computed by WriteToFile. It is shared by every writer and overwritten on each
        /// call.
        /// </summary>
        public long nCurrentFileSize;
        /// <summary>
        /// While true, the decode path replaces password fields, and the values after "|68=" and
        /// "|69=" in matching NetNet text, with '*' before writing. It starts true and nothing in
        /// this class changes it.
        /// </summary>
        public static bool isPwdDecryptDisable = true;

        /// <summary>
        /// Reads the config first, so the queue name has its user id and port suffix before any
        /// channel opens, and a duplicate process is stopped before it touches the channel.
        /// isReadOnly false opens only the send handle. True opens the receive handle and starts
        /// the AutoQueue that feeds ProcessData; RecvData must then be called to begin receiving.
        /// Any failure is rethrown unchanged.
        /// </summary>
        public IPCSharedMemory(Boolean isReadOnly)
        {
            try
            {
                ReadConfig();

                tagMessageHeaderLog oStMessageHeader = new tagMessageHeaderLog();
                // The header size is fixed here once; StartInternal relies on it to cut each
                // message into header and body.
                nHeaderSize = Marshal.SizeOf(oStMessageHeader);

                if (isReadOnly == false)
                {
                    handleSharedMemory = InitializeIPC(sQueueName, 0, 50, false);
                }
                else
                {
                    // The receive handle uses the same suffixed queue name as the sender, so both
                    // sides meet on the name built by ReadConfig.
                    handleSharedMemoryReceive = InitializeIPC(sQueueName, 0, 50, isReadOnly);

                    IPCDataSender = new AutoQueue("IPCData");
                    IPCDataSender.Enqueued += new AutoQueue.AutoQueueEnqueued<stLogData>(ProcessData);
                    IPCDataSender.Start();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the send handle on a fixed channel name with no user id or port suffix; none of
        /// the four parameters is used. Because the handle is static, this replaces any send handle
        /// the constructor opened.
        /// </summary>
        public override void Initialize(String strName, int nType, UInt32 nAppSpecificId, Boolean bReadOnly)
        {
            try
            {
                handleSharedMemory = InitializeIPC(".\\private$\\NetNetGatewayLog", 0, 0, false);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Loads the per-process settings: output folder, queue name, connection string and the
        /// single-instance mutex. sAppPath is refreshed on every call, but the rest runs only until
        /// a suffix has been read. Errors from the config read propagate as they are. Errors in the
        /// mutex step become a generic "Startup Failed." exception.
        /// </summary>
        public void ReadConfig()
        {
            sAppPath = AppDomain.CurrentDomain.BaseDirectory;
              
            if (isQueueNameRead)
                return;

            logsFolderName = sAppPath + "Logs";
            DirectoryInfo oDirInfo = new DirectoryInfo(logsFolderName);
            if(!oDirInfo.Exists)
                oDirInfo.Create();
            // The trailing backslash lets file names be appended directly, as in logsFolderName +
            // "ALL_MsgCodes_" + date.
            logsFolderName = logsFolderName + "\\";

            DBConfig oDBConfig = new DBConfig();
            // The config file sits one folder above the application folder.
            oDBConfig.ReadXML_NetNetGateway(sAppPath + "..\\Config4_6.xml");

            if (oDBConfig.sOCUserId.Trim() != string.Empty)
            {
                sOCUserId = oDBConfig.sOCUserId.Trim();
                // The user id is appended before the port. Both are trimmed, and either one alone
                // is enough to mark the name as read.
                sQueueName += oDBConfig.sOCUserId.Trim();
                isQueueNameRead = true;
            }

            if (oDBConfig.sOCPort.Trim() != string.Empty)
            {
                sOCPort = oDBConfig.sOCPort.Trim();
                sQueueName += oDBConfig.sOCPort.Trim();
                isQueueNameRead = true;
            }

            sDBUpdateFromXML = oDBConfig.DBUpdate;
            sConnectionString = "Initial Catalog=" + oDBConfig.Database +
                ";Data Source=" + oDBConfig.DBServer + ";User ID=" +
                    oDBConfig.UserId + ";Password=" + oDBConfig.Password + ";";

            try
            {
                bool isOwned = true;
                // The mutex name is the user id and port joined, so two processes clash only when
                // both values match.
                string mutexName = sOCUserId + sOCPort;
                // createdNew comes back false when a mutex with this name already exists.
                processMutex = new Mutex(false, mutexName, out isOwned);
                if (!isOwned)
                {
                    // A duplicate shows a message box naming the module, user id and port, then
                    // kills the current process. The throw after Kill, together with the catch
                    // below, turns any failure in this block into "Startup Failed.".
                    Process oProcess = Process.GetCurrentProcess();

                    string message = oProcess.Modules[0].ModuleName + " is already running with DealerId : " + sOCUserId +
                                    " Port : " + sOCPort;

                    MessageBox.Show(message, oProcess.Modules[0].ModuleName);
                    oProcess.Kill();

                    throw new Exception(message);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Startup Failed.");
            }
    	}
        #region Sending

        /// <summary>
        /// Function for receiving notifications 
        /// </summary>
        public override bool RecvData()
        {
            // Starts a new receiver thread at above-normal priority and returns false at once,
            // without waiting for data. IsAlreadyStarted is cleared here and set true by the
            // thread itself, so a caller checking it right after this call may still see false.
            try
            {
                IsAlreadyStarted = false;

                sharedMemReceivedThread = new Thread(new ThreadStart(this.StartInternal));
                sharedMemReceivedThread.Name = "SharedMemReceiverStartInternal";
                sharedMemReceivedThread.Priority = ThreadPriority.AboveNormal;

                sharedMemReceivedThread.Start();

                return false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Removes and returns the oldest byte array in receiveQueue, or null when the queue is
        /// empty. A failed cast or any other error is swallowed and also gives null.
        /// </summary>
        public byte[] ReceiveData()
        {
            byte[] bRetPacket = null;

            try
            {
                if (receiveQueue.Count > 0)
                {
                    bRetPacket = (byte[])receiveQueue.Dequeue();

                    return bRetPacket;                   
                }
            }
            catch (Exception error)
            {
            }

            return null;
        }

        /// <summary>
        /// Receiver loop, run on its own thread. For each message it copies the received bytes,
        /// reads the 14-byte header and copies MsgLength bytes of body after it. It then stamps the
        /// local receive time and enqueues an stLogData for ProcessData. An exception on one
        /// message is swallowed, and the loop goes on to the next receive.
        /// </summary>
        private void StartInternal()
        {
            IsAlreadyStarted = true;

            // The 4096-byte receive buffer is allocated once and reused. nBufferSize keeps the
            // capacity because each receive overwrites nMsgSize.
            uint nMsgSize = 4096;
            int nBufferSize = (int)nMsgSize;
            byte[] msgRecvBuff = new byte[nMsgSize];

            dwlabel = 100;
            while (IsAlreadyStarted)
            {
                try
                {
                    // In: the buffer's size; out: the length received.
                    nMsgSize = (uint)nBufferSize;
                    int procStatus = RecvIPCData(handleSharedMemoryReceive, msgRecvBuff,
                        ref nMsgSize, arrlabel, ref dwlabel, (uint)int.MaxValue);

                    // A receive that returns no bytes skips to clearing the buffer and the next
                    // wait.
                    if (nMsgSize > 0)
                    {
                        // Exact-length copy, so header and body are cut from what arrived rather
                        // than from the whole 4096-byte buffer.
                        byte[] recvBuffer = new byte[nMsgSize];

                        Buffer.BlockCopy(msgRecvBuff, 0, recvBuffer, 0, (int)nMsgSize);

                        byte[] headerMsg = new byte[nHeaderSize];

                        Buffer.BlockCopy(recvBuffer, 0, headerMsg, 0, nHeaderSize);

                        // BytesToStruct maps the first 14 bytes onto tagMessageHeaderLog:
                        // MsgLength, MsgCode, nMsgType and a timestamp.
                        tagMessageHeaderLog objMsgHeader = (tagMessageHeaderLog)CommonFunctions.BytesToStruct(headerMsg, typeof(tagMessageHeaderLog));

                        // MsgCode -1 is a stop signal: the loop ends after this pass, and the
                        // message itself is not queued.
                        if (objMsgHeader.MsgCode == -1)
                        {
                            IsAlreadyStarted = false;
                            continue;
                        }

                        // The body length comes from the header, not from the received size. With
                        // MsgLength 30 the body is bytes 14 through 43. If fewer bytes arrived,
                        // BlockCopy throws and the catch drops the message.
                        byte[] packetMsg = new byte[objMsgHeader.MsgLength];

                        Buffer.BlockCopy(recvBuffer, nHeaderSize, packetMsg, 0, objMsgHeader.MsgLength);

                        stLogData oStLogData = new stLogData();
                        oStLogData.MsgCode = objMsgHeader.MsgCode;
                        oStLogData.nMsgType = objMsgHeader.nMsgType;
                        oStLogData.MsgLength = objMsgHeader.MsgLength;
                        // TimeStamp holds the local receive time in ticks; the header's own
                        // TimeStamp field is not copied. The decode path turns these ticks back
                        // into "yyyy-MM-dd HH:mm:ss".
                        oStLogData.TimeStamp = DateTime.Now.Ticks;
                        oStLogData.MsgData = packetMsg;

                        // Hands the record to the AutoQueue, whose Enqueued handler is
                        // ProcessData.
                        IPCDataSender.Enqueue<stLogData>(oStLogData);
                    }
                    Array.Clear(msgRecvBuff, 0, nBufferSize);
                }
                catch (Exception oException)
                {
                }

            }
        }

        /// <summary>
        /// Sends the whole array with the empty label, passing dwlabel as the label size. Returns
        /// false for a negative status or any exception and true otherwise; a null pBuff throws on
        /// Length and so also gives false.
        /// </summary>
        public override bool SendData(byte[] pBuff)
        {
            try
            {
                int status = SendIPCData(handleSharedMemory, pBuff, (uint)(pBuff.Length), arrlabel, dwlabel);

                if (status < 0)
                    return false;
                else
                    return true;
            }
            catch (Exception oException)
            {
            }

            return false;
        }

        /// <summary>
        /// Event-handler form of a send. The object argument must be a byte array, the length
        /// passed is the size field (1 as initialised) rather than the array length, and all errors
        /// are swallowed.
        /// </summary>
        private void IPCWrite(object sender, object data)
        {
            byte[] packetToSend = (byte[])data;
            try
            {
                SendIPCData(handleSharedMemory, packetToSend, size, null, 0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs for each record the AutoQueue delivers. The summary line is written first, so every
        /// record is counted in ALL_MsgCodes even when its type has no day file. Types 1 to 6, 8
        /// and the rest-message type are then appended to a day file named
        /// ALL_&lt;kind&gt;_yyyyMMdd.dat, together with their bulk-insert target. Any other type
        /// gets only the summary line.
        /// </summary>
        private void ProcessData(object sender, stLogData ostLogData)
        {
            try
            {
                WriteFile_AllMsgCodes(ostLogData);

                switch (ostLogData.nMsgType)
                {
                    case 1:
                        // Each case passes start counter 1 and its own stream and bulk-insert
                        // field by reference. WriteToLogFile can therefore open the stream on
                        // first use, and the open stream stays in this object for later records of
                        // the same type.
                        WriteToLogFile(ostLogData, 1, ref MonLogWriter_NetNetRequest, "ALL_NetNetRequest_" + DateTime.Now.ToString("yyyyMMdd") + ".dat", ref BulkInsert_AllNetNetRequest);
                        break;
                    case 2:
                        WriteToLogFile(ostLogData, 1, ref MonLogWriter_NetNetResponse, "ALL_NetNetResponse_" + DateTime.Now.ToString("yyyyMMdd") + ".dat", ref BulkInsert_AllNetNetResponse);
                        break;
                    case 3:
                        WriteToLogFile(ostLogData, 1, ref MonLogWriter_OMSRequest, "ALL_OMSRequest_" + DateTime.Now.ToString("yyyyMMdd") + ".dat", ref BulkInsert_AllOMSRequest);
                        break;
                    case 4:
                        WriteToLogFile(ostLogData, 1, ref MonLogWriter_OMSResponse, "ALL_OMSResponse_" + DateTime.Now.ToString("yyyyMMdd") + ".dat", ref BulkInsert_AllOMSResponse);
                        break;
                    case 5:
                        WriteToLogFile(ostLogData, 1, ref MonLogWriter_BCastRequest, "ALL_BCastRequest_" + DateTime.Now.ToString("yyyyMMdd") + ".dat", ref BulkInsert_AllBCastRequest);
                        break;
                    case 6:
                        WriteToLogFile(ostLogData, 1, ref MonLogWriter_BCastResponse, "ALL_BCastResponse_" + DateTime.Now.ToString("yyyyMMdd") + ".dat", ref BulkInsert_AllBCastResponse);
                        break;
                    case 8:
                        WriteToLogFile(ostLogData, 1, ref MonLogWriter_ClientChannelData, "ALL_ClientChannelData_" + DateTime.Now.ToString("yyyyMMdd") + ".dat", ref BulkInsert_AllClientChannelData);
                        break;
                    case Constants.MSG_TYPE_REST_MSGS:
                        WriteToLogFile(ostLogData, 1, ref MonLogWriter_NetNetRestData, "ALL_NetNet_Rest_Msg_" + DateTime.Now.ToString("yyyyMMdd") + ".dat", ref BulkInsert_AllNetNetRestData);                        
                        break;
                      
                    default:
                        break;
                }
            }
            catch (Exception oException)
            {
                // Errors from any step go to the exception file instead of back to the AutoQueue.
                WriteFile_Exception(oException);
            }
        }

        /// <summary>
        /// Clears the loop flag and aborts the receiver thread before closing the channel.
        /// RecvIPCData waits with an int.MaxValue timeout, so the flag alone would not end a
        /// blocked receive. The AutoQueue is then stopped and dropped. Both blocks repeat these
        /// steps for the send and receive handles, and whichever runs first handles the thread and
        /// the queue.
        /// </summary>
        public override void Close()
        {
            try
            {
                if (handleSharedMemory != IntPtr.Zero)
                {
                    IsAlreadyStarted = false;
                    if (this.sharedMemReceivedThread != null)
                    {
                        this.sharedMemReceivedThread.Abort();
                        this.sharedMemReceivedThread = null;
                    }
                    CloseIPC(handleSharedMemory);
                    if (this.IPCDataSender != null)
                    {
                        this.IPCDataSender.Stop();
                        this.IPCDataSender = null;
                    }
                }

                if (handleSharedMemoryReceive != IntPtr.Zero)
                {
                    IsAlreadyStarted = false;
                    if (this.sharedMemReceivedThread != null)
                    {
                        this.sharedMemReceivedThread.Abort();
                        this.sharedMemReceivedThread = null;
                    }
                    CloseIPC(handleSharedMemoryReceive);

                    if (this.IPCDataSender != null)
                    {
                        this.IPCDataSender.Stop();
                        this.IPCDataSender = null;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Serialize & File Read/Write

        /// <summary>
        /// Opens path for appending, creating the file if missing, and records the start counter. A
        /// relative path resolves against the current directory, not logsFolderName.
        /// </summary>
        public void initMonLogger(string path, long startCounter)
        {
            MonLogWriter = File.Open(path, FileMode.Append, FileAccess.Write);

            FileInWriteMode = startCounter.ToString();
        }

        /// <summary>
        /// Appends one record to "OC_ALL_&lt;counter&gt;.dat" in the current directory, opening it
        /// on first use. All errors are ignored, and the record is neither compressed nor sent to
        /// the database.
        /// </summary>
        private void WriteToLogFile(stLogData ostMsgData, long startCounter)
        {
            try
            {
                if (MonLogWriter == null)
                    initMonLogger("OC_ALL_" + startCounter.ToString() + ".dat", startCounter);

                formatter.Serialize(MonLogWriter, ostMsgData);

                MonLogWriter.Flush();
            }
            catch (Exception oException)
            {
            }
        }
                
        /// <summary>
        /// Adds the record to the bulk-insert batch and asks it to commit. A result other than
        /// CommitSuccessful is logged with the batch's error text and no exception object. A null
        /// bulk-insert field, or any thrown error, is logged through the catch. Nothing retries or
        /// raises, and the day file already holds the record before this runs.
        /// </summary>
        private void WriteToDB(stLogData ostMsgData, long startCounter, ref BulkInsert oBulkInsertDBWrite, string sFileName )
        {
            try
            {
                oBulkInsertDBWrite.CollectBulkItem(ostMsgData);

                if (oBulkInsertDBWrite.PerformBulkInsert() != BulkInsertConstant.CommitSuccessful)
                {
                    WriteFile_Exception(null, oBulkInsertDBWrite.GetErrorMsg());
                }
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        /// <summary>
        /// Runs the caller's SQL text, rebuilds each row into an stLogData and writes it to the
        /// same text files as ReadAndGenerateLogFiles, with sFromDate and sToDate in the file
        /// names. Returns true even when no rows come back, leaving sFileNameDecrypted unchanged.
        /// On any uncaught error it returns false with the exception message in sFileNameDecrypted.
        /// </summary>
        public bool ReadFromDB(string sSQLQuery, ref string sFileNameDecrypted, string sFromDate, string sToDate)
        {
            try
            {
                SqlConnection conn = new SqlConnection(sConnectionString);
	            if(conn.State == ConnectionState.Closed)
                {
			        conn.Open();
                }

                SqlCommand cmd=new SqlCommand();
                cmd.CommandType = CommandType.Text;
                cmd.Connection=conn;
                cmd.CommandText = sSQLQuery;
                SqlDataAdapter sda=new SqlDataAdapter(cmd);
                DataSet ds=new DataSet();
                try
                {
                    // The connection is closed in finally, so it is released even when the query
                    // fails; the outer catch then reports the failure.
                    sda.Fill(ds);
                }
                finally
                {
                    if(conn!=null)
                        conn.Close();
                }

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                   // SrNo BIGINT NOT NULL,
                   // TimeStamp BIGINT NOT NULL,
                   // MsgCode SMALLINT NOT NULL,
                   // ErrorCode SMALLINT NOT NULL,
                   // MsgLength SMALLINT NOT NULL,
                   // MsgType SMALLINT NOT NULL,
                   // MsgDataType SMALLINT NOT NULL,
                   // MsgData VARBINARY(3000) NULL
                    short nMessageType = -1;
                    
                    // Columns are read by position 1 to 7, so the query must return them in the
                    // order of the schema above; column 0 is not read. A NULL MsgData gives a null
                    // byte array, and the row is skipped.
                    for (int nCnt = 0; nCnt < ds.Tables[0].Rows.Count; nCnt++)
                    {
                        stLogData oStLogData = new stLogData();

                        oStLogData.TimeStamp = Convert.ToInt64(ds.Tables[0].Rows[nCnt][1]);
                        oStLogData.MsgCode = Convert.ToInt16(ds.Tables[0].Rows[nCnt][2]);
                        oStLogData.ErrorCode = Convert.ToInt16(ds.Tables[0].Rows[nCnt][3]);
                        oStLogData.MsgLength = Convert.ToInt16(ds.Tables[0].Rows[nCnt][4]);
                        oStLogData.nMsgType = Convert.ToInt16(ds.Tables[0].Rows[nCnt][5]);
                        oStLogData.nMsgDataType = Convert.ToInt16(ds.Tables[0].Rows[nCnt][6]);
                        oStLogData.MsgData = ds.Tables[0].Rows[nCnt][7] as byte[];

                        if (oStLogData.MsgData != null)
                        {
                            try
                            {
                                // The type of the first row with data decides which writer
                                // Close_StreamWriters closes and which file name is returned.
                                if (nMessageType == -1)
                                    nMessageType = oStLogData.nMsgType;

                                // nMsgDataType 1 marks a payload that WriteToLogFile compressed.
                                // MsgData is replaced by the uncompressed bytes and MsgLength by
                                // their count; an uncompress that yields null skips the row.
                                if (oStLogData.nMsgDataType == 1)
                                {
                                    object compressedObject = oStLogData.MsgData;
                                    object orgObject = null;

                                    CommonFunctions.UnCompressValue(ref compressedObject, out orgObject, true);

                                    if (orgObject == null)
                                        continue;

                                    byte[] newValue = (byte[])orgObject;
                                    oStLogData.MsgLength = (Int16)newValue.Length;

                                    oStLogData.MsgData = new byte[newValue.Length];

                                    Buffer.BlockCopy(newValue, 0, oStLogData.MsgData, 0,
                                                     oStLogData.MsgLength);
                                }

                                // Only types 1 to 6 are decoded here; client channel and rest rows
                                // produce no output.
                                switch (oStLogData.nMsgType)
                                {
                                    case 1:
                                        WriteFile_NetNetRequestResponse(oStLogData, ref LogWriter_NetNetAllRequest, "NETNET_REQUEST_", sFromDate, sToDate);
                                        break;
                                    case 2:
                                        WriteFile_NetNetRequestResponse(oStLogData, ref LogWriter_NetNetAllResponse, "NETNET_RESPONSE_", sFromDate, sToDate);
                                        break;
                                    case 3:
                                        ParseOMSRequestLogData(oStLogData, sFromDate, sToDate);
                                        break;
                                    case 4:
                                        ParseOMSResponseLogData(oStLogData, sFromDate, sToDate);
                                        break;
                                    case 5:
                                        ParseBCastRequestLogData(oStLogData, sFromDate, sToDate);
                                        break;
                                    case 6:
                                        ParseBCastLogData(oStLogData, sFromDate, sToDate);
                                        break;
                                }
                            }
                            catch (Exception oEx)
                            {
                                // A failure in uncompressing or decoding turns compression off for
                                // the whole process, so WriteToLogFile writes later records
                                // uncompressed. The row is skipped.
                                CommonFunctions.isCompress = false;
                                WriteFile_Exception(oEx, "UnCompress Failed in ReadAndGenerateLogFiles. All Logs will be in Write and Read in UnCompressed mode.");
                            }
                        }
                    }

                    readLogger_Close();
                    // If nMessageType is still -1 because no row had data, Close_StreamWriters
                    // takes its default branch and closes every open writer.
                    Close_StreamWriters(nMessageType, ref sFileNameDecrypted);
                }

                return true;
            }
            catch (Exception oException)
            {
                sFileNameDecrypted = oException.Message;
                return false;
            }
        }

        /// <summary>
        /// Appends one record to a day file and, for most types, to the database. The stream is
        /// opened once with FileShare.ReadWrite, so readLogger can read the file while records are
        /// still being appended. The record is a struct copy, so the compressed MsgData and
        /// MsgLength set here exist only in what is written, not in the caller's record.
        /// </summary>
        private void WriteToLogFile(stLogData ostMsgData, long startCounter, ref Stream oMonLogWriter, string sFileName, ref BulkInsert oBulkInsertDBWrite )
        {
            try
            {
                if (oMonLogWriter == null)
                {
                    oMonLogWriter = File.Open(logsFolderName + sFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);

                    FileInWriteMode = startCounter.ToString(); 
                }

                bool bSaveToDB = true;
                // A JCS_ERR_MSG whose error code is INTERNAL_CHAT_REQUEST is kept out of the
                // database but still written to the day file. MsgData is parsed for this check
                // only when database updates are on.
                if (CommonFunctions.isDBUpdate && ostMsgData.MsgCode == Constants.JCS_ERR_MSG)
                {
                    tagJcsErrMessage oStErrData = (tagJcsErrMessage)CommonFunctions.BytesToStruct(ostMsgData.MsgData, typeof(tagJcsErrMessage));

                    if (oStErrData.ErrCode == Constants.INTERNAL_CHAT_REQUEST)
                        bSaveToDB = false;
                }

                // When compression is on, MsgData becomes the compressed bytes, MsgLength their
                // count and nMsgDataType 1; both readers test that marker before uncompressing. On
                // failure this record is written uncompressed with type 0, and compression is
                // turned off for all later records.
                if (CommonFunctions.isCompress)
                {
                    try
                    {
                        object orgObject = ostMsgData.MsgData;
                        object compressedObject = null;
                        int nCompressedSize = 0;

                        CommonFunctions.CompressValue(ref orgObject, out compressedObject,
                                                      out nCompressedSize, true);
                        ostMsgData.MsgLength = (Int16)nCompressedSize;
                        ostMsgData.MsgData = new byte[ostMsgData.MsgLength];

                        Buffer.BlockCopy((byte[])compressedObject, 0, ostMsgData.MsgData, 0,
                                         nCompressedSize);

                        ostMsgData.nMsgDataType = 1;
                    }
                    catch (Exception oEx)
                    {
                        ostMsgData.nMsgDataType = 0;
                        CommonFunctions.isCompress = false;
                        WriteFile_Exception(oEx, "Compress Failed. All Logs will be in UnCompressed mode.");
                    }
                }
                else
                    ostMsgData.nMsgDataType = 0;
                    
                // Client channel (8) and rest (9) messages have no table: they are kept in the
                // day file alone.
                if(ostMsgData.nMsgType == 8 || ostMsgData.nMsgType == Constants.MSG_TYPE_REST_MSGS)
                {
                    formatter.Serialize(oMonLogWriter, ostMsgData);

                    oMonLogWriter.Flush();
                }
                else
                {
                    // Flushing after every record means a reader with shared access sees whole
                    // serialized records up to the last write.
                    formatter.Serialize(oMonLogWriter, ostMsgData);

                    oMonLogWriter.Flush();

                    // The database copy is written only when updates are on and the record was not
                    // excluded above. WriteToDB receives the same record, compressed if
                    // compression was applied.
                    if(CommonFunctions.isDBUpdate)
                    {
                        if(bSaveToDB)
                            WriteToDB(ostMsgData, startCounter, ref oBulkInsertDBWrite, sFileName);
                    }
                }
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        /// <summary>
        /// Opens an existing file read-only with ReadWrite sharing, so a day file that ProcessData
        /// is still appending to can be read. It throws if the file does not exist. It replaces
        /// MonLogReader without closing it, which is why callers close the reader first.
        /// </summary>
        public void readLogger(string path)
        {
            MonLogReader = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        public void readLogger_Close()
        {
            if (MonLogReader != null)
            {
                MonLogReader.Close();
            }
        }

        /// <summary>
        /// Reads "NewNetLog_1.dat" from the current directory and appends each record's MsgData as
        /// ASCII text plus a newline. Records are not uncompressed and no error is caught, so a bad
        /// record or a missing file throws to the caller. The reader is left open at the end.
        /// </summary>
        public void ReadFile(ref StringBuilder sTotalMsgs)
        {
            sTotalMsgs.Append(string.Empty);
            int nLogFileNo = 1;

            if (MonLogReader != null)
            {
                MonLogReader.Close();
            }

            readLogger("NewNetLog_" + nLogFileNo.ToString() + ".dat");
            stLogData objPacket;
            object deserObject = null;

            for (; ; )
            {
                // The loop stops exactly at the end of the stream, because Deserialize throws
                // rather than returning null when no bytes remain.
                if (MonLogReader.Position == MonLogReader.Length)
                {
                    break;
                }

                deserObject = formatter.Deserialize(MonLogReader);
                if (deserObject == null)
                {
                    break;
                }

                objPacket = (stLogData)deserObject;

                sTotalMsgs.Append(Encoding.ASCII.GetString(objPacket.MsgData)).Append("\n");
            }
        }

        /// <summary>
        /// Decodes one binary day file into text files, one per output kind, and returns true with
        /// a finished file name in sFileNameDecrypted. The date in the output names comes from the
        /// path. An error outside the per-record handlers returns false with its message in
        /// sFileNameDecrypted; the reader then stays open until the next call closes it.
        /// </summary>
        public bool ReadAndGenerateLogFiles(string sPath, ref string sFileNameDecrypted)
        {
            stLogData objPacket;

            object deserObject = null;

            if (MonLogReader != null)
            {
                MonLogReader.Close();
            }

            try
            {
                readLogger(sPath);

                // Falls back to the current date when no date is found in the path.
                string sLogFileDate = DateTime.Now.ToString("yyyyMMdd");
                
                // sBeginTime is never set, so every name builder takes its single-date branch:
                // prefix, date, "_", HHmmss, ".txt".
                string sBeginTime = string.Empty;

                if (sPath != string.Empty)
                {
                    try
                    {
                        // The date is the first 8 characters of the first '_'-separated piece that
                        // is longer than 8 characters and starts with an integer. For a path
                        // ending "ALL_OMSRequest_12345678.dat", the piece "12345678.dat" (12
                        // characters) gives "12345678". A piece of exactly 8 digits is skipped
                        // because it is not longer than 8.
                        string[] sTemp = sPath.Split('_');

                        Int32 nDateValidator = 0;

                        foreach (string oItem in sTemp)
                        {
                            nDateValidator = 0;
                            if (oItem.Length > 8 && int.TryParse(oItem.Substring(0, 8), out nDateValidator))
                            {
                                sLogFileDate = oItem.Substring(0, 8);
                                break;
                            }
                        }
                    }
                    catch (Exception oException)
                    {

                    }
                }

                for (; ; )
                {
                    if (MonLogReader.Position == MonLogReader.Length)
                    {
                        break;
                    }

                    deserObject = formatter.Deserialize(MonLogReader);
                    if (deserObject == null)
                    {
                        break;
                    }

                    objPacket = (stLogData)deserObject;

                    // Compressed records are expanded before decoding, and one whose expansion
                    // gives null is skipped. If expansion throws, the error is logged and
                    // compression is turned off for the process. The record still goes on to the
                    // switch below with its compressed bytes.
                    if (objPacket.nMsgDataType == 1)
                    {
                        try
                        {
                            object compressedObject = objPacket.MsgData;
                            object orgObject = null;

                            CommonFunctions.UnCompressValue(ref compressedObject, out orgObject, true);

                            if (orgObject == null)
                                continue;

                            byte[] newValue = (byte[])orgObject;
                            objPacket.MsgLength = (Int16)newValue.Length;

                            objPacket.MsgData = new byte[newValue.Length];

                            Buffer.BlockCopy(newValue, 0, objPacket.MsgData, 0, objPacket.MsgLength);
                        }
                        catch (Exception oEx)
                        {
                            CommonFunctions.isCompress = false;
                            WriteFile_Exception(oEx, "UnCompress Failed in ReadAndGenerateLogFiles. All Logs will be in Write and Read in UnCompressed mode.");
                        }
                    }

                    // Same dispatch as ReadFromDB, plus client channel (8) and rest messages;
                    // unknown types produce nothing.
                    switch (objPacket.nMsgType)
                    {
                        case 1:
                            WriteFile_NetNetRequestResponse(objPacket, ref LogWriter_NetNetAllRequest, "NETNET_REQUEST_", sLogFileDate, sBeginTime);
                            break;
                        case 2:
                            WriteFile_NetNetRequestResponse(objPacket, ref LogWriter_NetNetAllResponse, "NETNET_RESPONSE_", sLogFileDate, sBeginTime);
                            break;
                        case 3:
                            ParseOMSRequestLogData(objPacket, sLogFileDate, sBeginTime);
                            break;
                        case 4:
                            ParseOMSResponseLogData(objPacket, sLogFileDate, sBeginTime);
                            break;
                        case 5:
                            ParseBCastRequestLogData(objPacket, sLogFileDate, sBeginTime);
                            break;
                        case 6:
                            ParseBCastLogData(objPacket, sLogFileDate, sBeginTime);
                            break;
                        case 8:
                            WriteFile_CLIENT_CHANNEL_DATA(objPacket, sLogFileDate, sBeginTime);
                            break;

                        case Constants.MSG_TYPE_REST_MSGS:
                            WriteFile_NetNetRestData( objPacket, ref LogWriter_NetNetAllRestData, "NETNET_REST_MSG", sLogFileDate, sBeginTime);
                            break;
                        default:
                            break;
                    }
                }

                readLogger_Close();
                // Type 0 has no case in Close_StreamWriters, so every writer is closed, and
                // sFileNameDecrypted ends up as the last one closed in that method's fixed order.
                Close_StreamWriters(0, ref sFileNameDecrypted);

                return true;
            }
            catch (Exception oException)
            {
                sFileNameDecrypted = oException.Message;
                return false;
            }
        }

        /// <summary>
        /// Decodes a broadcast request by MsgCode into its struct and writes a field dump to the
        /// BCAST_REQUEST_ file. Multiple-touchline requests carry a variable list of records. An
        /// unlisted code is written as tagInitializeBCastClient only when the payload length equals
        /// that struct's size; otherwise it goes to the unhandled-types file.
        /// </summary>
        private void ParseBCastRequestLogData(stLogData oStLogData, string sFromDate, string sToDate)
        {
            try
            {
                switch (oStLogData.MsgCode)
                {
                    case Constants.CLIENT_LOGON_RESPONSE:
                        {
                            tagInitializeBCastClient objBCast = (tagInitializeBCastClient)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagInitializeBCastClient));
                            if (objBCast == null)
                                break;

                            WriteFile_BCAST_REQUEST(objBCast, oStLogData.TimeStamp, sFromDate, sToDate);
                        }
                        break;
                    case Constants.ADD_MULTIPLE_TOUCHLINE_REQUEST:
                    case Constants.REMOVE_MULTIPLE_TOUCHLINE_REQUEST:
                        {
                            tagMultipleTouchLineRequest_LW objBCast = (tagMultipleTouchLineRequest_LW)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagMultipleTouchLineRequest_LW));
                            if (objBCast == null)
                                break;

                            try
                            {
                                StringBuilder sbLogMsg = new StringBuilder();

                                DateTime objDateTime = new DateTime(oStLogData.TimeStamp);
                                sbLogMsg.Append(objDateTime.ToString("yyyy-MM-dd HH:mm:ss")).Append(" ");

                                sbLogMsg.Append(GenerateFileData(objBCast));
                                sbLogMsg.ToString().Trim();

                                if (sbLogMsg.Length > 0)
                                {
                                    // Records follow the fixed header back to back. If the header
                                    // marshals to 20 bytes and each record to 10, record index 2
                                    // starts at 20 + 2 × 10 = 40. NumberOfRecords comes from the
                                    // payload, so a count larger than the data makes BlockCopy
                                    // throw, and the message goes to the exception file.
                                    Int32 nArrOffset = Marshal.SizeOf(typeof(tagMultipleTouchLineRequest_LW));

                                    Int32 nTouchLineDataSize = Marshal.SizeOf(typeof(tagTouchlineRequestData));

                                    for (Int32 nItrCnt = 0; nItrCnt < objBCast.NumberOfRecords; nItrCnt++)
                                    {
                                        byte[] oTempTouchLineData = new byte[nTouchLineDataSize];

                                        Buffer.BlockCopy(oStLogData.MsgData, nArrOffset, oTempTouchLineData, 0, nTouchLineDataSize);

                                        tagTouchlineRequestData oStTouchLineData = (tagTouchlineRequestData)CommonFunctions.BytesToStruct(oTempTouchLineData, typeof(tagTouchlineRequestData));
                                        sbLogMsg.Append(GenerateFileData(oStTouchLineData));
                                        sbLogMsg.ToString().Trim();

                                        nArrOffset += nTouchLineDataSize;
                                    }

                                    // Same open, write and reopen-on-rollover sequence as
                                    // WriteLogMessage, with the BCAST_REQUEST_ prefix. A false
                                    // from WriteToFile means the file passed the size limit and
                                    // was closed, so a new time-stamped file is opened and the
                                    // text is written again.
                                    if (LogWriter_BCASTRequest == null)
                                    {
                                        if (sToDate != string.Empty)
                                            FileName_BCastRequest = logsFolderName + "BCAST_REQUEST_" + sFromDate + "_" + sToDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                        else
                                            FileName_BCastRequest = logsFolderName + "BCAST_REQUEST_" + sFromDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                        LogWriter_BCASTRequest = File.AppendText(FileName_BCastRequest);
                                    }

                                    sbLogMsg.Append("-----");
                                    if (!WriteToFile(ref LogWriter_BCASTRequest, ref sbLogMsg))
                                    {
                                        if (LogWriter_BCASTRequest == null)
                                        {
                                            if (sToDate != string.Empty)
                                                FileName_BCastRequest = logsFolderName + "BCAST_REQUEST_" + sFromDate + "_" + sToDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                            else
                                                FileName_BCastRequest = logsFolderName + "BCAST_REQUEST_" + sFromDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                            LogWriter_BCASTRequest = File.AppendText(FileName_BCastRequest);
                                        }

                                        WriteToFile(ref LogWriter_BCASTRequest, ref sbLogMsg);
                                    }
                                }
                            }
                            catch (Exception oException)
                            {
                                WriteFile_Exception(oException);
                            }
                        }
                        break;
                    case Constants.TOPGNLS_GAINERS_WITH_FILTER_ADD_REQUEST:
                    case Constants.TOPGNLS_GAINERS_WITHOUT_FILTER_ADD_REQUEST:
                    case Constants.TOPGNLS_LOSERS_WITH_FILTER_ADD_REQUEST:
                    case Constants.TOPGNLS_LOSERS_WITHOUT_FILTER_ADD_REQUEST:
                    case Constants.TOPGNLS_GAINERS_WITH_FILTER_FOR_BSE_ADD_REQUEST:
                    case Constants.TOPGNLS_GAINERS_WITHOUT_FILTER_FOR_BSE_ADD_REQUEST:
                    case Constants.TOPGNLS_LOSERS_WITH_FILTER_FOR_BSE_ADD_REQUEST:
                    case Constants.TOPGNLS_LOSERS_WITHOUT_FILTER_FOR_BSE_ADD_REQUEST:
                        {
                            tagTopGainersLosersRequest objBCast = (tagTopGainersLosersRequest)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagTopGainersLosersRequest));
                            if (objBCast == null)
                                break;

                            WriteFile_BCAST_REQUEST(objBCast, oStLogData.TimeStamp, sFromDate, sToDate);
                        }
                        break;
                    case Constants.MOSTACTIVESEC_BYVOLUME_WITH_FILTER_ADD_REQUEST:
                    case Constants.MOSTACTIVESEC_BYVOLUME_WITHOUT_FILTER_ADD_REQUEST:
                    case Constants.MOSTACTIVESEC_BYVALUE_WITH_FILTER_ADD_REQUEST:
                    case Constants.MOSTACTIVESEC_BYVALUE_WITHOUT_FILTER_ADD_REQUEST:
                    case Constants.MOSTACTIVESEC_BYVOLUME_WITH_FILTER_FOR_BSE_ADD_REQUEST:
                    case Constants.MOSTACTIVESEC_BYVOLUME_WITHOUT_FILTER_FOR_BSE_ADD_REQUEST:
                    case Constants.MOSTACTIVESEC_BYVALUE_WITH_FILTER_FOR_BSE_ADD_REQUEST:
                    case Constants.MOSTACTIVESEC_BYVALUE_WITHOUT_FILTER_FOR_BSE_ADD_REQUEST:
                        {
                            tagMostActiveRequest objBCast = (tagMostActiveRequest)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagMostActiveRequest));
                            if (objBCast == null)
                                break;

                            WriteFile_BCAST_REQUEST(objBCast, oStLogData.TimeStamp, sFromDate, sToDate);
                        }
                        break;
                    case Constants.ADD_BEST_FIVE_REQUEST:
                    case Constants.REMOVE_BEST_FIVE_REQUEST:
                    case Constants.MESSAGECODE_ADD_NEWS_SUBSCRIPTION:
                        {
                            tagBestFiveRequest objBCast = (tagBestFiveRequest)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagBestFiveRequest));
                            if (objBCast == null)
                                break;

                            WriteFile_BCAST_REQUEST(objBCast, oStLogData.TimeStamp, sFromDate, sToDate);
                        }
                        break;
                    case Constants.ADD_TOUCHLINE_REQUEST:
                    case Constants.REMOVE_TOUCHLINE_REQUEST:
                        {
                            tagTouchLineRequest objBCast = (tagTouchLineRequest)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagTouchLineRequest));
                            if (objBCast == null)
                                break;

                            WriteFile_BCAST_REQUEST(objBCast, oStLogData.TimeStamp, sFromDate, sToDate);
                        }
                        break;
                    default:
                        {
                            // Fallback by size: an unlisted code whose length matches
                            // tagInitializeBCastClient is logged as that struct.
                            if (oStLogData.MsgLength == Marshal.SizeOf(typeof(tagInitializeBCastClient)))
                            {
                                tagInitializeBCastClient objBCast = (tagInitializeBCastClient)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagInitializeBCastClient));
                                if (objBCast != null)
                                    WriteFile_BCAST_REQUEST(objBCast, oStLogData.TimeStamp, sFromDate, sToDate);
                            }
                            else
                            {
                                WriteFile_UnHandledMsgTypes(oStLogData);
                            }
                        }
                        break;
                }
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        /// <summary>
        /// Maps each broadcast response MsgCode to the struct that lays out its payload, then
        /// writes the dump, prefixed with the code, to the BCAST_RESPONSE_ file. Index messages
        /// carry a header plus NoOfRecords entries and go through WriteFile_RecordsData. Connection
        /// notifications and underlying open interest are accepted with no output; any other code
        /// goes to the unhandled-types file.
        /// </summary>
        private void ParseBCastLogData(stLogData oStLogData, string sFromDate, string sToDate)
        {
            try
            {
                switch (oStLogData.MsgCode)
                {
                    case Constants.BCAST_MSG_STRING:
                        WriteStructToBCastResponse(oStLogData, typeof(tagBcastMessageString), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_MARKET_OPEN:
                    case Constants.BCAST_MARKET_CLOSE:
                    case Constants.BCAST_PRE_POST_DAY_MESSAGE:
                    case Constants.BCAST_PRE_OPEN_ENDED:
                        WriteStructToBCastResponse(oStLogData, typeof(tagBcastMarketOpen), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_CALL_AUCTION_MARKET_OPEN:
                    case Constants.BCAST_CALL_AUCTION_MARKET_CLOSE:
                        WriteStructToBCastResponse(oStLogData, typeof(tagAuctionMarketOpen), sFromDate, sToDate);
                        break;
                    case Constants.MOSTACTIVESEC_BYVOLUME_WITH_FILTER_ADD_RESPONSE:
                    case Constants.MOSTACTIVESEC_BYVOLUME_WITHOUT_FILTER_ADD_RESPONSE:
                    case Constants.MOSTACTIVESEC_BYVALUE_WITH_FILTER_ADD_RESPONSE:
                    case Constants.MOSTACTIVESEC_BYVALUE_WITHOUT_FILTER_ADD_RESPONSE:
                    case Constants.MOSTACTIVESEC_BYVOLUME_WITH_FILTER_FOR_BSE_ADD_RESPONSE:
                    case Constants.MOSTACTIVESEC_BYVOLUME_WITHOUT_FILTER_FOR_BSE_ADD_RESPONSE:
                    case Constants.MOSTACTIVESEC_BYVALUE_WITH_FILTER_FOR_BSE_ADD_RESPONSE:
                    case Constants.MOSTACTIVESEC_BYVALUE_WITHOUT_FILTER_FOR_BSE_ADD_RESPONSE:
                        WriteStructToBCastResponse(oStLogData, typeof(tagMostActiveResponse), sFromDate, sToDate);
                        break;
                    case Constants.TOPGNLS_GAINERS_WITH_FILTER_ADD_RESPONSE:
                    case Constants.TOPGNLS_GAINERS_WITHOUT_FILTER_ADD_RESPONSE:
                    case Constants.TOPGNLS_GAINERS_TOP10_ADD_RESPONSE:
                    case Constants.TOPGNLS_LOSERS_WITH_FILTER_ADD_RESPONSE:
                    case Constants.TOPGNLS_LOSERS_WITHOUT_FILTER_ADD_RESPONSE:
                    case Constants.TOPGNLS_LOSERS_TOP10_ADD_RESPONSE:
                    case Constants.TOPGNLS_GAINERS_WITH_FILTER_FOR_BSE_ADD_RESPONSE:
                    case Constants.TOPGNLS_GAINERS_WITHOUT_FILTER_FOR_BSE_ADD_RESPONSE:
                    case Constants.TOPGNLS_GAINERS_TOP10_FOR_BSE_ADD_RESPONSE:
                    case Constants.TOPGNLS_LOSERS_WITH_FILTER_FOR_BSE_ADD_RESPONSE:
                    case Constants.TOPGNLS_LOSERS_WITHOUT_FILTER_FOR_BSE_ADD_RESPONSE:
                    case Constants.TOPGNLS_LOSERS_TOP10_FOR_BSE_ADD_RESPONSE:
                        WriteStructToBCastResponse(oStLogData, typeof(tagTopGainersLosersResponse), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_MBO_MBP_TOUCHLINE_NEW:
                        WriteStructToBCastResponse(oStLogData, typeof(tagBcastMBOOrMBPTouchlineNew), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_NSE_EQUITY:
                        WriteStructToBCastResponse(oStLogData, typeof(tagNSEEqBestFive), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_NSE_DERIVATIVES:
                        WriteStructToBCastResponse(oStLogData, typeof(tagNSEDervBestFive), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_BSE_EQUITY:
                        WriteStructToBCastResponse(oStLogData, typeof(tagBSEEqBestFive), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_MCX_FUTURES:
                        WriteStructToBCastResponse(oStLogData, typeof(tagMCXBestFive), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_INDICES:
                        {
                            tagBcastIndices_LW objIndices = (tagBcastIndices_LW)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagBcastIndices_LW));
                            if (objIndices == null)
                                break;

                            // Index entries are parsed as tagBcastIndexInfo records following the
                            // tagBcastIndices_LW header. They go into the same writer and file as
                            // the other broadcast responses.
                            WriteFile_RecordsData(objIndices, oStLogData, typeof(tagBcastIndexInfo), objIndices.NoOfRecords,
                                ref LogWriter_BCASTResponse, ref FileName_BCastResponse, "BCAST_RESPONSE_", sFromDate, sToDate);
                        }
                        break;
                    case Constants.GLOBAL_INDICES:
                        WriteStructToBCastResponse(oStLogData, typeof(tagGlobalIndices), sFromDate, sToDate);
                        break;
                    case Constants.GLOBAL_CONTACTS:
                        WriteStructToBCastResponse(oStLogData, typeof(tagGlobalContracts), sFromDate, sToDate);
                        break;
                    case Constants.STPBIT_NSE_EQUITY_TOUCHLINE:
                    case Constants.STPBIT_NSE_DERV_TOUCHLINE:
                    case Constants.STPBIT_BSE_EQUITY_TOUCHLINE:
                    case Constants.STPBIT_MCX_FUTURES_TOUCHLINE:
                    case Constants.STPBIT_NSE_EQUITY_BROADCAST:
                    case Constants.STPBIT_NSE_DERV_BROADCAST:
                    case Constants.STPBIT_BSE_EQUITY_BROADCAST:
                    case Constants.STPBIT_MCX_FUTURES_BROADCAST:
                    case Constants.STPBIT_MINI_TOUCHLINE:
                    case Constants.NSE_EQUITY_TOUCHLINE:
                    case Constants.NSE_DERV_TOUCHLINE:
                    case Constants.BSE_EQUITY_TOUCHLINE:
                    case Constants.MCX_FUTURES_TOUCHLINE:
                    case Constants.NSE_EQUITY_BROADCAST:
                    case Constants.NSE_DERV_BROADCAST:
                    case Constants.BSE_EQUITY_BROADCAST:
                    case Constants.MCX_FUTURES_BROADCAST:
                    case Constants.MINI_TOUCHLINE:
                        WriteStructToBCastResponse(oStLogData, typeof(tagBcastOptimizedTouchline), sFromDate, sToDate);
                        break;
                    case Constants.MINI_TOUCHLINE_PLAIN:
                        WriteStructToBCastResponse(oStLogData, typeof(tagBcastMiniTouchline_Plain), sFromDate, sToDate);
                        break;
                    case Constants.OPTIMIZED_BCAST_INDICES:
                        WriteStructToBCastResponse(oStLogData, typeof(tagBcastIndices), sFromDate, sToDate);
                        break;
                    case Constants.MESSAGECODE_NEWS_BCAST_TPIL:
                        WriteStructToBCastResponse(oStLogData, typeof(tagMISNewsStruct_TPN), sFromDate, sToDate);
                        break;
                    case Constants.MESSAGECODE_NEWS_BCAST_DJ:
                        WriteStructToBCastResponse(oStLogData, typeof(tagMISNewsStruct_DJ), sFromDate, sToDate);
                        break;
                    case Constants.MESSAGECODE_NEWS_BCAST_StoryURL_Update:
                        WriteStructToBCastResponse(oStLogData, typeof(tagMISNewsStoryURLUpdate), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_DPR_INFO:
                        WriteStructToBCastResponse(oStLogData, typeof(tagDPRInfo), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_UPDATESEC_INFO:
                        WriteStructToBCastResponse(oStLogData, typeof(tagBcastUpdateSecurityInfo_FromODIN), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_TRADE_TICKER:
                        WriteStructToBCastResponse(oStLogData, typeof(tagBcastTradeTicker), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_INDICES_INTL:
                        {
                            tagBcastIndicesDFM_LW objIndices = (tagBcastIndicesDFM_LW)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagBcastIndicesDFM_LW));
                            if (objIndices == null)
                                break;

                            WriteFile_RecordsData(objIndices, oStLogData, typeof(tagBcastTradeInfoDFM), objIndices.NoOfRecords,
                                ref LogWriter_BCASTResponse, ref FileName_BCastResponse, "BCAST_RESPONSE_", sFromDate, sToDate);
                        }
                        break;
                    case Constants.TRADE_EXEC_RANGE:
                        WriteStructToBCastResponse(oStLogData, typeof(tagDynTradeExecRng), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_CLI_SUCCESSFUL_CONNECT_EVENT_NOTIFY:
                    case Constants.BCAST_CLI_SUCCESSFUL_DISCONNECT_EVENT_NOTIFY:
                    case Constants.NEWSBCAST_CLI_SUCCESSFUL_CONNECT_EVENT_NOTIFY:
                    case Constants.NEWSBCAST_CLI_SUCCESSFUL_DISCONNECT_EVENT_NOTIFY:
                    case Constants.UNDERLYING_OPEN_INTEREST:
                        // These codes are recognised but write nothing, so they appear only in the
                        // all-codes summary.
                        break;
                    default:
                        WriteFile_UnHandledMsgTypes(oStLogData);
                        break;
                }
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        /// <summary>
        /// Decodes an OMS request by MsgCode and writes the field dump to the OMS_REQUEST_ file.
        /// While isPwdDecryptDisable is true, logon, password-change and sign-on requests have
        /// their password fields replaced with '*', and blank fields are left as they are. Unknown
        /// codes go to the unhandled-types file.
        /// </summary>
        private void ParseOMSRequestLogData(stLogData oStLogData, string sFromDate, string sToDate)
        {
            try
            {
                switch (oStLogData.MsgCode)
                {
                    case Constants.AUCTION_SCRIP_INFO_REQUEST:
                        WriteStructToOMSRequest(oStLogData, typeof(tagBSEAuctionScripInfoRequest), sFromDate, sToDate);
                        break;
                    case Constants.CLIENT_NETNET_LOGON_REQUEST:
                        {
                            tagClientLogonRequest objLogon = (tagClientLogonRequest)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagClientLogonRequest));
                            if (objLogon == null)
                                break;

                            if (isPwdDecryptDisable)
                            {
                                if (IsValueToMask(objLogon.Password))
                                    objLogon.Password = MaskValue(objLogon.Password);
                                if (IsValueToMask(objLogon.NewPassword))
                                    objLogon.NewPassword = MaskValue(objLogon.NewPassword);
                            }

                            WriteFile_OMS_REQUEST(objLogon, oStLogData.TimeStamp, sFromDate, sToDate);
                        }
                        break;
                    case Constants.MSG_DOWNLOAD_REQUEST:
                        WriteStructToOMSRequest(oStLogData, typeof(tagMsgDownLoadRequest), sFromDate, sToDate);
                        break;
                    case Constants.NET_NET_USER_LOGGED_ON:
                    case Constants.NET_NET_USER_LOGGED_OUT:
                        {
                            tagMessageHeader objHeader = (tagMessageHeader)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagMessageHeader));
                            if (objHeader == null)
                                break;

                            // Only the logged-on message is masked; a logged-out message is
                            // written with whatever its password fields hold.
                            bool bMaskPassword = oStLogData.MsgCode == Constants.NET_NET_USER_LOGGED_ON && isPwdDecryptDisable;

                            // Two layouts share these codes. The older one is used when the
                            // header's MsgLength equals its exact size, and the newer one for any
                            // other length.
                            if (objHeader.MsgLength == Marshal.SizeOf(typeof(tagNetNetLogonRequest)))
                            {
                                tagNetNetLogonRequest objLogon = (tagNetNetLogonRequest)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagNetNetLogonRequest));
                                if (objLogon == null)
                                    break;

                                if (bMaskPassword)
                                {
                                    if (IsValueToMask(objLogon.Password))
                                        objLogon.Password = MaskValue(objLogon.Password);
                                    if (IsValueToMask(objLogon.NewPassword))
                                        objLogon.NewPassword = MaskValue(objLogon.NewPassword);
                                }

                                WriteFile_OMS_REQUEST(objLogon, oStLogData.TimeStamp, sFromDate, sToDate);
                            }
                            else
                            {
                                tagNetNetLogonRequestNew objLogon = (tagNetNetLogonRequestNew)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagNetNetLogonRequestNew));
                                if (objLogon == null)
                                    break;

                                if (bMaskPassword)
                                {
                                    if (IsValueToMask(objLogon.Password))
                                        objLogon.Password = MaskValue(objLogon.Password);
                                    if (IsValueToMask(objLogon.NewPassword))
                                        objLogon.NewPassword = MaskValue(objLogon.NewPassword);
                                }

                                WriteFile_OMS_REQUEST(objLogon, oStLogData.TimeStamp, sFromDate, sToDate);
                            }
                        }
                        break;
                    case Constants.CLIENT_LOGOFF_REQUEST:
                        WriteStructToOMSRequest(oStLogData, typeof(tagClientLogoffRequest), sFromDate, sToDate);
                        break;
                    case Constants.POSITION_CONVERSION_DOWNLOAD_REQUEST:
                        WriteStructToOMSRequest(oStLogData, typeof(tagPositionConversionRequest), sFromDate, sToDate);
                        break;
                    case Constants.ODIN_EXECUTEAUTOSQROFF_REQUEST:
                        WriteStructToOMSRequest(oStLogData, typeof(tagOdinTimerSettingsRequest), sFromDate, sToDate);
                        break;
                    case Constants.LIMIT_DOWNLOAD_REQUEST:
                        WriteStructToOMSRequest(oStLogData, typeof(LimitDownloadRequestTag), sFromDate, sToDate);
                        break;
                    case Constants.ORDER_ENTRY_REQUEST:
                    case Constants.ORDER_MODIFY_REQUEST:
                    case Constants.ORDER_CANCEL_REQUEST:
                    case Constants.GTD_ORDER_REQUEST:
                    case Constants.GTD_ORDER_MODIFY_REQUEST:
                    case Constants.GTD_WITHDRAW_REQUEST:
                    case Constants.POSITION_CONVERSION_ORDER_REQUEST:
                        WriteStructToOMSRequest(oStLogData, typeof(tagRetailOrderRequest), sFromDate, sToDate);
                        break;
                    case Constants.IOB_ORDER_ENTRY_REQUEST:
                    case Constants.IOB_ORDER_MODIFY_REQUEST:
                        WriteStructToOMSRequest(oStLogData, typeof(tagIOBOrder), sFromDate, sToDate);
                        break;
                    case Constants.SECURITY_INFO_REQUEST:
                        WriteStructToOMSRequest(oStLogData, typeof(tagSecurityInfoRequestTag), sFromDate, sToDate);
                        break;
                    case Constants.PARTICIPANT_INFO_REQUEST:
                        WriteStructToOMSRequest(oStLogData, typeof(ParticipantInfoRequestTag), sFromDate, sToDate);
                        break;
                    case Constants.KEEP_ALIVE_MESSAGE:
                        WriteStructToOMSRequest(oStLogData, typeof(tagKeepAliveMessage), sFromDate, sToDate);
                        break;
                    case Constants.MESSAGECODE_OMS_API_IOB_DK_MESSAGE_REQUEST:
                        WriteStructToOMSRequest(oStLogData, typeof(tagChatMessageRequestDK), sFromDate, sToDate);
                        break;
                    case Constants.SP_BOARD_LOT_IN:
                    case Constants.SP_ORDER_CAN_IN:
                    case Constants.SP_ORDER_MOD_IN:
                        WriteStructToOMSRequest(oStLogData, typeof(tagNewSpreadOrderRequest), sFromDate, sToDate);
                        break;
                    case Constants.ADMIN_MESSAGE:
                        {
                            tagAdminMessage objAdminMsg = (tagAdminMessage)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagAdminMessage));
                            if (objAdminMsg == null)
                                break;

                            try
                            {
                                StringBuilder sbLogMsg = new StringBuilder();

                                DateTime objDateTime = new DateTime(oStLogData.TimeStamp);
                                sbLogMsg.Append(objDateTime.ToString("yyyy-MM-dd HH:mm:ss")).Append(" ");
                                sbLogMsg.Append(GenerateFileData(objAdminMsg));

                                if (objAdminMsg.MsgLength > 0)
                                {
                                    try
                                    {
                                        // The admin message carries an inner message that starts 2
                                        // bytes after its own header. If tagMessageHeader marshals
                                        // to 8 bytes, the inner header is read from bytes 10 to 17
                                        // of MsgData. When that header's MsgCode is
                                        // FETCH_DEALER_REQUEST, MsgLength bytes from the same
                                        // offset are parsed as tagFetchDealerRequest and appended
                                        // to the line.
                                        Int32 nHeaderLength = Marshal.SizeOf(typeof(tagMessageHeader));

                                        // Both buffers are one byte longer than the data copied
                                        // into them, and the extra byte stays zero.
                                        byte[] oInnerHeaderData = new byte[nHeaderLength + 1];
                                        Buffer.BlockCopy(oStLogData.MsgData, nHeaderLength + 2, oInnerHeaderData, 0, nHeaderLength);

                                        tagMessageHeader objInnerHeader = (tagMessageHeader)CommonFunctions.BytesToStruct(oInnerHeaderData, typeof(tagMessageHeader));

                                        if (objInnerHeader.MsgCode == Constants.FETCH_DEALER_REQUEST)
                                        {
                                            byte[] oInnerData = new byte[objAdminMsg.MsgLength + 1];
                                            Buffer.BlockCopy(oStLogData.MsgData, nHeaderLength + 2, oInnerData, 0, objAdminMsg.MsgLength);

                                            tagFetchDealerRequest objFetchDealer = (tagFetchDealerRequest)CommonFunctions.BytesToStruct(oInnerData, typeof(tagFetchDealerRequest));
                                            sbLogMsg.Append(GenerateFileData(objFetchDealer));
                                        }
                                    }
                                    catch (Exception oException)
                                    {
                                        // An inner message that cannot be read is logged, and the
                                        // admin message is still written without it.
                                        WriteFile_Exception(oException);
                                    }
                                }

                                if (sbLogMsg.Length > 0)
                                    WriteLogMessage(ref LogWriter_OMSRequest, ref FileName_OMSRequest, "OMS_REQUEST_", ref sbLogMsg, sFromDate, sToDate);
                            }
                            catch (Exception oException)
                            {
                                WriteFile_Exception(oException);
                            }
                        }
                        break;
                    case Constants.BRACKET_ORDER_REQUEST:
                    case Constants.BRACKET_ORDER_RESPONSE:
                    case Constants.BRACKET_MODIFY_REQUEST:
                    case Constants.BRACKET_MODIFY_RESPONSE:
                    case Constants.BRACKET_EXIT_REQUEST:
                    case Constants.BRACKET_EXIT_RESPONSE:
                        // Bracket requests and responses are all read with the request layout.
                        WriteStructToOMSRequest(oStLogData, typeof(tagBracketOrderRequest), sFromDate, sToDate);
                        break;
                    case Constants.CHANGE_USER_PASSWORD_REQUEST:
                        {
                            tagChangePasswordRequest objChangePwd = (tagChangePasswordRequest)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagChangePasswordRequest));
                            if (objChangePwd == null)
                                break;

                            if (isPwdDecryptDisable)
                            {
                                if (IsValueToMask(objChangePwd.Password))
                                    objChangePwd.Password = MaskValue(objChangePwd.Password);
                                if (IsValueToMask(objChangePwd.OldPassword))
                                    objChangePwd.OldPassword = MaskValue(objChangePwd.OldPassword);
                            }

                            WriteFile_OMS_REQUEST(objChangePwd, oStLogData.TimeStamp, sFromDate, sToDate);
                        }
                        break;
                    case Constants.NET_NET_USER_LOGON_BY_TOKEN:
                    case Constants.NET_NET_USER_LOGGED_ON_SSO:
                    case Constants.NET_NET_USER_LOGGED_OUT_SSO:
                    case Constants.NET_NET_USER_LOGON_BY_TOKEN_IH:
                        {
                            tagNetNetLogonRequestSSO objLogon = (tagNetNetLogonRequestSSO)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagNetNetLogonRequestSSO));
                            if (objLogon == null)
                                break;

                            if (isPwdDecryptDisable)
                            {
                                if (IsValueToMask(objLogon.Password))
                                    objLogon.Password = MaskValue(objLogon.Password);
                                if (IsValueToMask(objLogon.NewPassword))
                                    objLogon.NewPassword = MaskValue(objLogon.NewPassword);
                            }

                            WriteFile_OMS_REQUEST(objLogon, oStLogData.TimeStamp, sFromDate, sToDate);
                        }
                        break;
                    case Constants.EX_PL_ENTRY_IN:
                    case Constants.EX_PL_MOIN:
                    case Constants.EX_PL_CXL_IN:
                        WriteStructToOMSRequest(oStLogData, typeof(tagExNPositionRequest), sFromDate, sToDate);
                        break;
                    default:
                        WriteFile_UnHandledMsgTypes(oStLogData);
                        break;
                }
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        /// <summary>
        /// Decodes an OMS response by MsgCode and writes the dump to the OMS_RESPONSE_ file.
        /// List-style messages go through WriteFile_RecordsData, using the count field from their
        /// header. Dealer records, password changes and sign-on logons have their password fields
        /// masked. A group of API and download codes produces nothing, and any other code goes to
        /// the unhandled-types file.
        /// </summary>
        private void ParseOMSResponseLogData(stLogData oStLogData, string sFromDate, string sToDate)
        {
            try
            {
                switch (oStLogData.MsgCode)
                {
                    case Constants.CLIENT_LOGON_RESPONSE:
                        WriteStructToOMSResponse(oStLogData, typeof(LogonResponseTag), sFromDate, sToDate);
                        break;
                    case Constants.SYSTEM_INFORMATION_OUT:
                    case Constants.BCAST_SYSTEM_INFORMATION_OUT:
                        WriteStructToOMSResponse(oStLogData, typeof(tagSysInfoResponse), sFromDate, sToDate);
                        break;
                    case Constants.LOGON_RESPONSE:
                    case Constants.LOGOFF_RESPONSE:
                    case Constants.USER_WISE_LOGON_RESPONSE:
                    case Constants.USER_WISE_LOGOFF_RESPONSE:
                    case Constants.START_ODIN_TIMER_SETTINGS_DOWNLOAD:
                    case Constants.END_ODIN_TIMER_SETTINGS_DOWNLOAD:
                    case Constants.START_POSITION_CONVERSION_DOWNLOAD:
                    case Constants.END_POSITION_CONVERSION_DOWNLOAD:
                    case Constants.START_OF_MSG_DOWNLOAD:
                    case Constants.END_OF_MSG_DOWNLOAD:
                    case Constants.START_OF_LIMIT_DOWNLOAD:
                    case Constants.END_OF_LIMIT_DOWNLOAD:
                        WriteStructToOMSResponse(oStLogData, typeof(tagMessageHeader), sFromDate, sToDate);
                        break;
                    case Constants.DOWLOAD_ERROR_MASTER:
                        {
                            tagErrorCodeMaster_LW objErrorCodes = (tagErrorCodeMaster_LW)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagErrorCodeMaster_LW));
                            if (objErrorCodes == null)
                                break;

                            WriteFile_RecordsData(objErrorCodes, oStLogData, typeof(tagErrorCodeDetails), objErrorCodes.NoOfErrorCodes,
                                ref LogWriter_OMSResponse, ref FileName_OMSResponse, "OMS_RESPONSE_", sFromDate, sToDate);
                        }
                        break;
                    case Constants.ORDER_ENTRY_REQUEST:
                    case Constants.MKT_ORDER_PRICE_CONFIRMATION:
                    case Constants.ORDER_MODIFY_REQUEST:
                    case Constants.ORDER_MODIFICATION_ERROR:
                    case Constants.ORDER_CANCEL_REQUEST:
                    case Constants.ORDER_CANCEL_ERROR:
                    case Constants.ORDER_CONFIRMATION:
                    case Constants.ORDER_MODIFICATION_CONFIRMATION:
                    case Constants.ORDER_CANCELLED:
                    case Constants.ORDER_FREEZE:
                    case Constants.ORDER_ERROR:
                    case Constants.GTD_ORDER_REQUEST:
                    case Constants.GTD_ORDER_MODIFY_REQUEST:
                    case Constants.GTD_ORDER_MODIFY_REJECT:
                    case Constants.GTD_WITHDRAW_REQUEST:
                    case Constants.GTD_WITHDRAW_REJECT:
                    case Constants.GTD_ORDER_CONFIRM:
                    case Constants.GTD_MODIFY_CONFIRM:
                    case Constants.GTD_WITHDRAW_CONFIRM:
                    case Constants.GTD_ORDER_REJECT:
                    case Constants.BATCH_ORDER_CANCEL:
                    case Constants.POSITION_CONVERSION_ORDER_RESPONSE:
                        WriteStructToOMSResponse(oStLogData, typeof(tagOrderRequest), sFromDate, sToDate);
                        break;
                    case Constants.SL_ORDER_TRIGGERED:
                    case Constants.TRADE_CONFIRMATION:
                    case Constants.TRADE_CANCEL_CONFIRM:
                    case Constants.TRADE_MODIFY_CONFIRM:
                        WriteStructToOMSResponse(oStLogData, typeof(tagTradeConfirmation), sFromDate, sToDate);
                        break;
                    case Constants.IOB_ORDER_ENTRY_RESPONSE:
                    case Constants.IOB_ORDER_MODIFY_RESPONSE:
                        WriteStructToOMSResponse(oStLogData, typeof(tagIOBOrder), sFromDate, sToDate);
                        break;
                    case Constants.ADD_UPDATE_GENERIC_STRUCT_INFO:
                    case Constants.DOWNLOAD_GENERIC_STRUCT_INFO:
                        WriteStructToOMSResponse(oStLogData, typeof(tagGenericMessage), sFromDate, sToDate);
                        break;
                    case Constants.MESSAGECODE_OMS_ADD_DEALER:
                    case Constants.MESSAGECODE_OMS_UPDATE_DEALER:
                    case Constants.MESSAGECODE_OMS_REMOVE_DEALER:
                    case Constants.MESSAGECODE_OMS_SUSPEND_DEALER:
                    case Constants.MESSAGECODE_OMS_ACTIVATE_DEALER:
                        {
                            tagBKDealerRecordOMS objDealer = (tagBKDealerRecordOMS)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagBKDealerRecordOMS));
                            if (objDealer == null)
                                break;

                            // Dealer records have one password field, masked under the same rule
                            // as the logon requests.
                            if (isPwdDecryptDisable && IsValueToMask(objDealer.PassWord))
                                objDealer.PassWord = MaskValue(objDealer.PassWord);

                            WriteFile_OMS_RESPONSE(objDealer, oStLogData.TimeStamp, sFromDate, sToDate);
                        }
                        break;
                    case Constants.JCS_ERR_MSG:
                        {
                            tagJcsErrMessage objErrMsg = (tagJcsErrMessage)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagJcsErrMessage));
                            if (objErrMsg == null)
                                break;

                            // Internal chat errors carry a chat message after the header plus 4
                            // bytes: the body is copied from that offset into a 2501-byte buffer.
                            // A chat MsgLength above 2501 makes BlockCopy throw, and the message
                            // then goes to the exception file.
                            if (objErrMsg.ErrCode == Constants.INTERNAL_CHAT_REQUEST)
                            {
                                try
                                {
                                    tagJcsErrMessage_Chat objChatHeader = (tagJcsErrMessage_Chat)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagJcsErrMessage_Chat));

                                    StringBuilder sbLogMsg = new StringBuilder();

                                    DateTime objDateTime = new DateTime(oStLogData.TimeStamp);
                                    sbLogMsg.Append(objDateTime.ToString("yyyy-MM-dd HH:mm:ss")).Append(" ");
                                    sbLogMsg.Append(GenerateFileData(objChatHeader));

                                    if (sbLogMsg.Length > 0)
                                    {
                                        byte[] oChatData = new byte[2501];
                                        Buffer.BlockCopy(oStLogData.MsgData, Marshal.SizeOf(typeof(tagMessageHeader)) + 2 + 2, oChatData, 0, objChatHeader.MsgLength);

                                        tagChatMessageResponse objChat = (tagChatMessageResponse)CommonFunctions.BytesToStruct(oChatData, typeof(tagChatMessageResponse));
                                        sbLogMsg.Append(GenerateFileData(objChat));

                                        WriteLogMessage(ref LogWriter_OMSResponse, ref FileName_OMSResponse, "OMS_RESPONSE_", ref sbLogMsg, sFromDate, sToDate);
                                    }
                                }
                                catch (Exception oException)
                                {
                                    WriteFile_Exception(oException);
                                }
                            }
                            else
                            {
                                // Other error messages are written as a plain tagJcsErrMessage.
                                WriteFile_OMS_RESPONSE(objErrMsg, oStLogData.TimeStamp, sFromDate, sToDate);
                            }
                        }
                        break;
                    case Constants.NET_NET_USER_LOGON_RESPONSE:
                        {
                            tagMessageHeader objHeader = (tagMessageHeader)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagMessageHeader));
                            if (objHeader == null)
                                break;

                            // As with logon requests, the older layout is chosen only when the
                            // length exactly matches its size; any other length is read with the
                            // newer layout.
                            if (objHeader.MsgLength == Marshal.SizeOf(typeof(tagNetNetLogonResponse)))
                                WriteStructToOMSResponse(oStLogData, typeof(tagNetNetLogonResponse), sFromDate, sToDate);
                            else
                                WriteStructToOMSResponse(oStLogData, typeof(tagNetNetLogonResponseNew), sFromDate, sToDate);
                        }
                        break;
                    case Constants.ODIN_TIMER_SETTINGS_DOWNLOAD:
                        {
                            tagOdinTimerSettings_LW objTimerSettings = (tagOdinTimerSettings_LW)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagOdinTimerSettings_LW));
                            if (objTimerSettings == null)
                                break;

                            WriteFile_RecordsData(objTimerSettings, oStLogData, typeof(tagOdinTimerInfo), objTimerSettings.NoOfRecords,
                                ref LogWriter_OMSResponse, ref FileName_OMSResponse, "OMS_RESPONSE_", sFromDate, sToDate);
                        }
                        break;
                    case Constants.ORDER_ENTRY_TIMESTAMP:
                        WriteStructToOMSResponse(oStLogData, typeof(tagOrderTimeStampInfo), sFromDate, sToDate);
                        break;
                    case Constants.ODIN_TIMER_TRIGGERED:
                        WriteStructToOMSResponse(oStLogData, typeof(tagOdinTimerTrigger), sFromDate, sToDate);
                        break;
                    case Constants.AMO_ACCEPTANCE:
                        WriteStructToOMSResponse(oStLogData, typeof(tagAMOAcceptance), sFromDate, sToDate);
                        break;
                    case Constants.NEW_ORDER_INFO:
                    case Constants.ORDER_INFO:
                        WriteStructToOMSResponse(oStLogData, typeof(tagOrderInfo), sFromDate, sToDate);
                        break;
                    case Constants.NEW_SPD_ORDER_INFO:
                    case Constants.SPREAD_ORDER_INFO:
                        WriteStructToOMSResponse(oStLogData, typeof(tagNewSpreadOrderInfo), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_MARKET_OPEN:
                    case Constants.BCAST_MARKET_CLOSE:
                    case Constants.BCAST_PRE_POST_DAY_MESSAGE:
                    case Constants.BCAST_PRE_OPEN_ENDED:
                        WriteStructToOMSResponse(oStLogData, typeof(tagBcastMarketOpen), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_CALL_AUCTION_MARKET_OPEN:
                    case Constants.BCAST_CALL_AUCTION_MARKET_CLOSE:
                        WriteStructToOMSResponse(oStLogData, typeof(tagAuctionMarketOpen), sFromDate, sToDate);
                        break;
                    case Constants.SP_BOARD_LOT_IN:
                    case Constants.SP_ORDER_CAN_IN:
                    case Constants.SP_ORDER_MOD_IN:
                    case Constants.SP_ORDER_CONFIRMATION:
                    case Constants.SP_ORDER_CAN_REJECT:
                    case Constants.SP_ORDER_CXL_CONFIRM:
                    case Constants.SP_ORDER_CAN_CONFIRM:
                    case Constants.SP_ORDER_MOD_REJECT:
                    case Constants.SP_ORDER_MOD_CONFIRM:
                    case Constants.SP_ORDER_ERROR:
                    case Constants.SP_BATCH_ORDER_CANCEL:
                        WriteStructToOMSResponse(oStLogData, typeof(tagNewSpreadOrderRequest), sFromDate, sToDate);
                        break;
                    case Constants.ADD_ERROR_CODE_MASTER:
                        WriteStructToOMSResponse(oStLogData, typeof(tagOrderError_ErrorDetails), sFromDate, sToDate);
                        break;
                    case Constants.SECURITY_PIN_INFO:
                        WriteStructToOMSResponse(oStLogData, typeof(tagAuthenticationTemplate), sFromDate, sToDate);
                        break;
                    case Constants.BSE_AUCTION_SCRIPS_START_OF_DOWNLOAD:
                        WriteStructToOMSResponse(oStLogData, typeof(tagStartOfAuctionScripMasterDownload), sFromDate, sToDate);
                        break;
                    case Constants.BSE_AUCTION_SCRIPS_DOWNLOAD:
                    case Constants.AUCTION_SCRIPS_DOWNLOAD:
                        WriteStructToOMSResponse(oStLogData, typeof(tagAuctionScripMasterInfo), sFromDate, sToDate);
                        break;
                    case Constants.BSE_AUCTION_SCRIPS_END_OF_DOWNLOAD:
                        WriteStructToOMSResponse(oStLogData, typeof(tagEndofAuctionScripMasterDownload), sFromDate, sToDate);
                        break;
                    case Constants.BCAST_UPDATESEC_INFO:
                        WriteStructToOMSResponse(oStLogData, typeof(tagBcastUpdateSecurityInfo_FromODIN), sFromDate, sToDate);
                        break;
                    case Constants.UPDATE_DEALER_PART_CODE_INFO:
                    case Constants.DOWNLOAD_DEALER_PART_CODE_INFO:
                        {
                            tagBKParticipantInfo_LW objParticipants = (tagBKParticipantInfo_LW)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagBKParticipantInfo_LW));
                            if (objParticipants == null)
                                break;

                            WriteFile_RecordsData(objParticipants, oStLogData, typeof(tagBKParticipantDetails), objParticipants.nNoOfRecords,
                                ref LogWriter_OMSResponse, ref FileName_OMSResponse, "OMS_RESPONSE_", sFromDate, sToDate);
                        }
                        break;
                    case Constants.UPDATE_GLOBAL_SECURITY_INFO:
                        WriteStructToOMSResponse(oStLogData, typeof(tagGlobalBcastSecurityInfo), sFromDate, sToDate);
                        break;
                    case Constants.ADD_UPDATE_DEFAULT_DEALER_RESPONSE:
                        WriteStructToOMSResponse(oStLogData, typeof(tagDefaultDealerInfo), sFromDate, sToDate);
                        break;
                    case Constants.PAYMENT_GATEWAY_DEPOSIT:
                        WriteStructToOMSResponse(oStLogData, typeof(tagPaymentGatewayDeposit), sFromDate, sToDate);
                        break;
                    case Constants.RMSFUND_ALLOCATION_RESPONSE:
                        WriteStructToOMSResponse(oStLogData, typeof(tagRMSFundAllocationResponse), sFromDate, sToDate);
                        break;
                    case Constants.INTRADAY_SCRIPMASTER_MSG:
                        WriteStructToOMSResponse(oStLogData, typeof(tagIntraDayScripMaster), sFromDate, sToDate);
                        break;
                    case Constants.NEW_FEATURE_LICENSE:
                        WriteStructToOMSResponse(oStLogData, typeof(tagFeatureLicense), sFromDate, sToDate);
                        break;
                    case Constants.UPDATE_CURRENCY_MASTER:
                        WriteStructToOMSResponse(oStLogData, typeof(tagExchangeOrderNumber), sFromDate, sToDate);
                        break;
                    case Constants.DOWLOAD_CURRENCY_MASTER:
                        WriteStructToOMSResponse(oStLogData, typeof(tagExchangeTradeNumber), sFromDate, sToDate);
                        break;
                    case Constants.START_FETCH_DATA:
                    case Constants.END_FETCH_DATA:
                        WriteStructToOMSResponse(oStLogData, typeof(tagStartFetchData), sFromDate, sToDate);
                        break;
                    case Constants.BRACKET_ORDER_REQUEST:
                    case Constants.BRACKET_ORDER_RESPONSE:
                    case Constants.BRACKET_MODIFY_REQUEST:
                    case Constants.BRACKET_MODIFY_RESPONSE:
                    case Constants.BRACKET_EXIT_REQUEST:
                    case Constants.BRACKET_EXIT_RESPONSE:
                        WriteStructToOMSResponse(oStLogData, typeof(tagBracketOrderRequest), sFromDate, sToDate);
                        break;
                    case Constants.BRACKET_ORDER_INFO:
                        {
                            tagBracketOrderInfo_LW objBracketOrder = (tagBracketOrderInfo_LW)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagBracketOrderInfo_LW));
                            if (objBracketOrder == null)
                                break;

                            WriteFile_RecordsData(objBracketOrder, oStLogData, typeof(tagBracketOrderLeg), objBracketOrder.nNoOfLegs,
                                ref LogWriter_OMSResponse, ref FileName_OMSResponse, "OMS_RESPONSE_", sFromDate, sToDate);
                        }
                        break;
                    case Constants.CHANGE_USER_PASSWORD_RESPONSE:
                        {
                            tagChangePasswordResponse objChangePwd = (tagChangePasswordResponse)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagChangePasswordResponse));
                            if (objChangePwd == null)
                                break;

                            if (isPwdDecryptDisable && IsValueToMask(objChangePwd.Password))
                                objChangePwd.Password = MaskValue(objChangePwd.Password);

                            WriteFile_OMS_RESPONSE(objChangePwd, oStLogData.TimeStamp, sFromDate, sToDate);
                        }
                        break;
                    case Constants.NET_NET_USER_LOGON_RESPONSE_SSO:
                        {
                            tagNetNetLogonResponseSSO objLogon = (tagNetNetLogonResponseSSO)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagNetNetLogonResponseSSO));
                            if (objLogon == null)
                                break;

                            if (isPwdDecryptDisable && IsValueToMask(objLogon.Password))
                                objLogon.Password = MaskValue(objLogon.Password);

                            WriteFile_OMS_RESPONSE(objLogon, oStLogData.TimeStamp, sFromDate, sToDate);
                        }
                        break;
                    case Constants.NET_NET_USER_LOGOFF_RESPONSE_SSO:
                        WriteStructToOMSResponse(oStLogData, typeof(tagNetNetLogoffResponseSSO), sFromDate, sToDate);
                        break;
                    case Constants.ASSIGN_USER_TEMPLATE:
                        WriteStructToOMSResponse(oStLogData, typeof(tagUserTemplate), sFromDate, sToDate);
                        break;
                    case Constants.ADD_UPDATE_FACILITIES_FLAGS:
                        {
                            tagFacilitiesControlFlags_LW objFacilities = (tagFacilitiesControlFlags_LW)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagFacilitiesControlFlags_LW));
                            if (objFacilities == null)
                                break;

                            WriteFile_RecordsData(objFacilities, oStLogData, typeof(tagFacilitiesControlBitWise), objFacilities.NoOfRecords,
                                ref LogWriter_OMSResponse, ref FileName_OMSResponse, "OMS_RESPONSE_", sFromDate, sToDate);
                        }
                        break;
                    case Constants.CROSS_CURRECY_REF_RATE_DOWNLOAD:
                    case Constants.CROSS_CURRECY_REF_RATE:
                        {
                            tagCrossCurrencyAssetTokenInfo_LW objAssetTokens = (tagCrossCurrencyAssetTokenInfo_LW)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagCrossCurrencyAssetTokenInfo_LW));
                            if (objAssetTokens == null)
                                break;

                            WriteFile_RecordsData(objAssetTokens, oStLogData, typeof(tagCrossCurrencyAssetToken), objAssetTokens.NoOfRecords,
                                ref LogWriter_OMSResponse, ref FileName_OMSResponse, "OMS_RESPONSE_", sFromDate, sToDate);
                        }
                        break;
                    case Constants.CHAT_MESSAGE_REQUEST:
                        WriteStructToOMSResponse(oStLogData, typeof(tagChatMessageRequest), sFromDate, sToDate);
                        break;
                    case Constants.REQ_AND_DOWNLOAD_GLOBAL_CONFIG_DETAILS:
                        {
                            tagGlobalOrderValidityConfigue objValidity = (tagGlobalOrderValidityConfigue)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagGlobalOrderValidityConfigue));
                            if (objValidity == null)
                                break;

                            WriteFile_RecordsData(objValidity, oStLogData, typeof(tagSegmentWiseGTDConfig), objValidity.nNoOfRecords,
                                ref LogWriter_OMSResponse, ref FileName_OMSResponse, "OMS_RESPONSE_", sFromDate, sToDate);
                        }
                        break;
                    case Constants.NEW_GTD_ORDER_INFO:
                        WriteStructToOMSResponse(oStLogData, typeof(tagGTDOrderInfo), sFromDate, sToDate);
                        break;
                    case Constants.REQ_AND_DOWNLOAD_TAPI_DETAILS:
                        {
                            tagTAPIDetailsDownload objTAPIDetails = (tagTAPIDetailsDownload)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagTAPIDetailsDownload));
                            if (objTAPIDetails == null)
                                break;

                            WriteFile_RecordsData(objTAPIDetails, oStLogData, typeof(tagMgrLicDetails), objTAPIDetails.NoOfRecords,
                                ref LogWriter_OMSResponse, ref FileName_OMSResponse, "OMS_RESPONSE_", sFromDate, sToDate);
                        }
                        break;
                    case Constants.EX_PL_ENTRY_IN:
                    case Constants.EX_PL_MOIN:
                    case Constants.EX_PL_CXL_IN:
                        WriteStructToOMSResponse(oStLogData, typeof(tagExNPositionRequest), sFromDate, sToDate);
                        break;
                    case Constants.EX_PL_CONFIRMATION:
                    case Constants.EX_PL_MOCONFIRMATION:
                    case Constants.EX_PL_CXL_CONFIRMATION:
                    case Constants.EX_PL_ENTRY_REJECTION:
                    case Constants.EX_PL_MODIFICATION_REJECTION:
                    case Constants.EX_PL_CANCEL_REJECTION:
                        WriteStructToOMSResponse(oStLogData, typeof(tagExPLResponse), sFromDate, sToDate);
                        break;
                    case Constants.EXPL_INFO:
                        WriteStructToOMSResponse(oStLogData, typeof(tagExPLInfo), sFromDate, sToDate);
                        break;
                    case Constants.API_NETNET_LOG_RESPONSE:
                    case Constants.API_NETNET_LOG_REQUEST:
                    case Constants.API_IOB_MANUAL_FILL_RESPONSE:
                    case Constants.API_IOB_ORDER_DUMMY_TRADE_RESPONSE:
                    case Constants.API_IOB_ORDER_ENTRY_RESPONSE:
                    case Constants.API_IOB_ORDER_GRAB_RESPONSE:
                    case Constants.API_IOB_ORDER_MODIFY_ACCEPT_RESPONSE:
                    case Constants.API_IOB_ORDER_MODIFY_REJECT_RESPONSE:
                    case Constants.API_IOB_ORDER_CANCEL_ACCEPT_RESPONSE:
                    case Constants.API_IOB_ORDER_CANCEL_REJECT_RESPONSE:
                    case Constants.API_IOB_ORDER_DONE_FOR_DAY_RESPONSE:
                    case Constants.API_IOB_ORDER_UNSOLICIATED_CANCEL_RESPONSE:
                    case Constants.API_IOB_ORDER_UNSOLICIATED_MODIFY_RESPONSE:
                    case Constants.API_IOB_ORDER_UNSOLICIATED_REACTIVATE_RESPONSE:
                    case Constants.API_IOB_ORDER_MARK_UNCOMPLETE_RESPONSE:
                    case Constants.API_DISPATCHER_ORDER_ENTRY_RESPONSES:
                    case Constants.API_DISPATCHER_ORDER_ENTRY_ACCEPT_RESPONSE:
                    case Constants.API_DISPATCHER_ORDER_ENTRY_REJECT_RESPONSE:
                    case Constants.API_IOB_ORDER_MODIFY_GRAB_RESPONSE:
                    case Constants.API_IOB_ORDER_GRAB_REJECT_RESPONSE:
                    case Constants.API_IOB_ORDER_ROUTE_ACCEPT_RESPONSE:
                    case Constants.API_IOB_ORDER_SALES_TRADER_ENTRY_RESPONSE:
                    case Constants.API_IOB_ORDER_SALES_TRADER_TRADE_CONFIRM:
                    case Constants.POSITION_CONVERSION_DOWNLOAD:
                    case Constants.FETCH_DATA:
                    case Constants.MODIFY_DPR_LIMITS:
                        // Recognised codes with no output; they appear only in the all-codes
                        // summary.
                        break;
                    default:
                        WriteFile_UnHandledMsgTypes(oStLogData);
                        break;
                }
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        /// <summary>
        /// Masking applies only to values with at least one non-whitespace character, so empty
        /// fields stay visibly empty in the log.
        /// </summary>
        private static bool IsValueToMask(string sValue)
        {
            return sValue != null && sValue.Trim().Length > 0;
        }

        /// <summary>
        /// Keeps the length but hides the content: "abc12" becomes "*****".
        /// </summary>
        private static string MaskValue(string sValue)
        {
            return new string('*', sValue.Length);
        }

        /// <summary>
        /// Parses MsgData as the given struct type and writes it to the OMS request file; a null
        /// result writes nothing. The two helpers below do the same for the OMS response and
        /// broadcast response files. The broadcast helper also passes MsgCode for the line prefix.
        /// </summary>
        private void WriteStructToOMSRequest(stLogData oStLogData, Type oStructType, string sFromDate, string sToDate)
        {
            object oRequest = CommonFunctions.BytesToStruct(oStLogData.MsgData, oStructType);
            if (oRequest != null)
                WriteFile_OMS_REQUEST(oRequest, oStLogData.TimeStamp, sFromDate, sToDate);
        }

        private void WriteStructToOMSResponse(stLogData oStLogData, Type oStructType, string sFromDate, string sToDate)
        {
            object oResponse = CommonFunctions.BytesToStruct(oStLogData.MsgData, oStructType);
            if (oResponse != null)
                WriteFile_OMS_RESPONSE(oResponse, oStLogData.TimeStamp, sFromDate, sToDate);
        }

        private void WriteStructToBCastResponse(stLogData oStLogData, Type oStructType, string sFromDate, string sToDate)
        {
            object oResponse = CommonFunctions.BytesToStruct(oStLogData.MsgData, oStructType);
            if (oResponse != null)
                WriteFile_BCAST_RESPONSE(oResponse, oStLogData.MsgCode, oStLogData.TimeStamp, sFromDate, sToDate);
        }

        /// <summary>
        /// Writes a header struct followed by nNoOfRecords fixed-size records, all on one line.
        /// Records start right after the header and each is parsed as oRecordType. A count larger
        /// than the payload holds makes BlockCopy throw, and the whole message then goes to the
        /// exception file with nothing written.
        /// </summary>
        private void WriteFile_RecordsData(object oHeader, stLogData oStLogData, Type oRecordType, long nNoOfRecords,
            ref StreamWriter oLogWriter, ref string sLogFileName, string sFilePrefix, string sFromDate, string sToDate)
        {
            try
            {
                StringBuilder sbLogMsg = new StringBuilder();

                DateTime objDateTime = new DateTime(oStLogData.TimeStamp);
                sbLogMsg.Append(objDateTime.ToString("yyyy-MM-dd HH:mm:ss")).Append(" ");
                sbLogMsg.Append(GenerateFileData(oHeader));

                if (sbLogMsg.Length > 0)
                {
                    // The header size comes from the runtime type of the object BytesToStruct
                    // returned, so it matches the struct the caller chose.
                    Int32 nArrOffset = Marshal.SizeOf(oHeader.GetType());
                    Int32 nRecordSize = Marshal.SizeOf(oRecordType);

                    for (long nItrCnt = 0; nItrCnt < nNoOfRecords; nItrCnt++)
                    {
                        byte[] oTempRecordData = new byte[nRecordSize];

                        Buffer.BlockCopy(oStLogData.MsgData, nArrOffset, oTempRecordData, 0, nRecordSize);

                        object oRecord = CommonFunctions.BytesToStruct(oTempRecordData, oRecordType);
                        sbLogMsg.Append(GenerateFileData(oRecord));

                        nArrOffset += nRecordSize;
                    }

                    WriteLogMessage(ref oLogWriter, ref sLogFileName, sFilePrefix, ref sbLogMsg, sFromDate, sToDate);
                }
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        /// <summary>
        /// Builds a text-file path from the prefix, the dates and the current time. With prefix
        /// "OMS_REQUEST_", from "F" and to "T" at 14:05:09, the result is the logs folder plus
        /// "OMS_REQUEST_F_T_140509.txt". With an empty to-date it is "OMS_REQUEST_F_140509.txt".
        /// </summary>
        private string GetLogFileName(string sFilePrefix, string sFromDate, string sToDate)
        {
            if (sToDate != string.Empty)
                return logsFolderName + sFilePrefix + sFromDate + "_" + sToDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";

            return logsFolderName + sFilePrefix + sFromDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
        }

        /// <summary>
        /// Shared open-and-write step for the text outputs. The writer opens on first use, and its
        /// path is stored through sLogFileName. The "-----" separator ends each record on the same
        /// line. A false from WriteToFile means the file passed the size limit and was closed and
        /// nulled, so a new file with a fresh time stamp is opened and the same text written again;
        /// the second result is not checked.
        /// </summary>
        private void WriteLogMessage(ref StreamWriter oLogWriter, ref string sLogFileName, string sFilePrefix, ref StringBuilder sbLogMsg, string sFromDate, string sToDate)
        {
            if (oLogWriter == null)
            {
                sLogFileName = GetLogFileName(sFilePrefix, sFromDate, sToDate);
                oLogWriter = File.AppendText(sLogFileName);
            }

            sbLogMsg.Append("-----");
            if (!WriteToFile(ref oLogWriter, ref sbLogMsg))
            {
                if (oLogWriter == null)
                {
                    sLogFileName = GetLogFileName(sFilePrefix, sFromDate, sToDate);
                    oLogWriter = File.AppendText(sLogFileName);
                }

                WriteToFile(ref oLogWriter, ref sbLogMsg);
            }
        }

        /// <summary>
        /// Builds the tab-separated summary used by the all-codes and unhandled-types files. It
        /// holds the current receive time (not the record's), a type name for types 1 to 6 or the
        /// number otherwise, then MsgCode, MsgLength and the raw TimeStamp ticks. For an OMS
        /// request the line begins "ReceiveTime:&lt;now&gt;", a tab, then "MsgType:OMSRequest".
        /// </summary>
        private StringBuilder GetMsgInfo(stLogData oStLogData)
        {
            StringBuilder sbLogMsg = new StringBuilder();
            sbLogMsg.Append("ReceiveTime:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t");

            switch (oStLogData.nMsgType)
            {
                case 1:
                    sbLogMsg.Append("MsgType:NetNetRequest\t");
                    break;
                case 2:
                    sbLogMsg.Append("MsgType:NetNetResponse\t");
                    break;
                case 3:
                    sbLogMsg.Append("MsgType:OMSRequest\t");
                    break;
                case 4:
                    sbLogMsg.Append("MsgType:OMSResponse\t");
                    break;
                case 5:
                    sbLogMsg.Append("MsgType:BastRequest\t");
                    break;
                case 6:
                    sbLogMsg.Append("MsgType:BastResponse\t");
                    break;
                default:
                    sbLogMsg.Append("MsgType:" + oStLogData.nMsgType.ToString() + "\t");
                    break;
            }

            sbLogMsg.Append("MsgCode:" + oStLogData.MsgCode.ToString() + "\t");
            sbLogMsg.Append("MsgLength:" + oStLogData.MsgLength.ToString() + "\t");
            sbLogMsg.Append("TimeStamp:" + oStLogData.TimeStamp.ToString() + "\t");

            return sbLogMsg;
        }

        /// <summary>
        /// The writer stays open across calls and is flushed after each line, so the day in its
        /// name is fixed when the first record arrives.
        /// </summary>
        private void WriteFile_AllMsgCodes(stLogData oStLogData_AllMsgs)
        {
            try
            {
                StringBuilder sbLogMsg = GetMsgInfo(oStLogData_AllMsgs);

                if (sbLogMsg.Length > 0)
                {
                    if (LogWriter_AllMsgCodes == null)
                        LogWriter_AllMsgCodes = File.AppendText(logsFolderName + "ALL_MsgCodes_" + DateTime.Now.ToString("yyyyMMdd") + ".dat");

                    LogWriter_AllMsgCodes.WriteLine(sbLogMsg.ToString());
                    LogWriter_AllMsgCodes.Flush();
                }
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        /// <summary>
        /// Opens, writes and closes the file on every call, so the date in the name follows the
        /// clock and the file is not held open between unknown messages.
        /// </summary>
        private void WriteFile_UnHandledMsgTypes(stLogData oStLogDataUnHandled)
        {
            try
            {
                StringBuilder sbLogMsg = GetMsgInfo(oStLogDataUnHandled);

                if (sbLogMsg.Length > 0)
                {
                    if (LogWriter_UnHandledMsgTypes == null)
                        LogWriter_UnHandledMsgTypes = File.AppendText(logsFolderName + "LW_UnHandledMsgTypes_" + DateTime.Now.ToString("yyyyMMdd") + ".dat");

                    LogWriter_UnHandledMsgTypes.WriteLine(sbLogMsg.ToString());
                    LogWriter_UnHandledMsgTypes.Flush();
                    LogWriter_UnHandledMsgTypes.Close();
                    LogWriter_UnHandledMsgTypes = null;
                }
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        /// <summary>
        /// Opens, writes and closes the exception file each time. There is no try block here, so an
        /// error opening or writing the file propagates to the caller, including out of the catch
        /// blocks that call this.
        /// </summary>
        private void WriteFile_Exception(Exception oException)
        {
            if (LogWriter_Exception == null)
                LogWriter_Exception = File.AppendText(logsFolderName + "OC_Exception_" + DateTime.Now.ToString("yyyyMMdd") + ".dat");

            StringBuilder sbLogMsg = new StringBuilder();
            sbLogMsg.Append("ReceiveTime:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t");
            sbLogMsg.Append("Message:" + oException.Message + "\t");
            sbLogMsg.Append("ToString:" + oException.ToString() + "\t");
            sbLogMsg.Append("StackTrace:" + oException.StackTrace + "\t");

            LogWriter_Exception.WriteLine(sbLogMsg.ToString());
            LogWriter_Exception.Flush();
            LogWriter_Exception.Close();
            LogWriter_Exception = null;
        }

        /// <summary>
        /// oException may be null, as when WriteToDB reports a failed bulk insert; only the user
        /// message is written then.
        /// </summary>
        private void WriteFile_Exception(Exception oException, string sUserMessage)
        {
            if (LogWriter_Exception == null)
                LogWriter_Exception = File.AppendText(logsFolderName + "OC_Exception_" + DateTime.Now.ToString("yyyyMMdd") + ".dat");

            StringBuilder sbLogMsg = new StringBuilder();
            sbLogMsg.Append("ReceiveTime:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t");
            sbLogMsg.Append("UserMessage:" + sUserMessage + "\t");

            if (oException != null)
            {
                sbLogMsg.Append("Message:" + oException.Message + "\t");
                sbLogMsg.Append("ToString:" + oException.ToString() + "\t");
                sbLogMsg.Append("StackTrace:" + oException.StackTrace + "\t");
            }

            LogWriter_Exception.WriteLine(sbLogMsg.ToString());
            LogWriter_Exception.Flush();
            LogWriter_Exception.Close();
            LogWriter_Exception = null;
        }

        /// <summary>
        /// Formats the record's tick timestamp and the field dump of oOrder into one line and hands
        /// it to WriteLogMessage with the OMS_REQUEST_ writer. The BCAST_REQUEST_, BCAST_RESPONSE_,
        /// OMS_RESPONSE_ and CLIENT_CHANNEL_ writers below follow the same pattern.
        /// </summary>
        private void WriteFile_OMS_REQUEST(object oOrder, long nTicks, string sFromDate, string sToDate)
        {
            try
            {
                StringBuilder sbLogMsg = new StringBuilder();

                DateTime objDateTime = new DateTime(nTicks);
                sbLogMsg.Append(objDateTime.ToString("yyyy-MM-dd HH:mm:ss")).Append(" ");
                sbLogMsg.Append(GenerateFileData(oOrder));

                if (sbLogMsg.Length > 0)
                    WriteLogMessage(ref LogWriter_OMSRequest, ref FileName_OMSRequest, "OMS_REQUEST_", ref sbLogMsg, sFromDate, sToDate);
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        private void WriteFile_BCAST_REQUEST(object oOrder, long nTicks, string sFromDate, string sToDate)
        {
            try
            {
                StringBuilder sbLogMsg = new StringBuilder();

                DateTime objDateTime = new DateTime(nTicks);
                sbLogMsg.Append(objDateTime.ToString("yyyy-MM-dd HH:mm:ss")).Append(" ");
                sbLogMsg.Append(GenerateFileData(oOrder));

                if (sbLogMsg.Length > 0)
                    WriteLogMessage(ref LogWriter_BCASTRequest, ref FileName_BCastRequest, "BCAST_REQUEST_", ref sbLogMsg, sFromDate, sToDate);
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        private void WriteFile_BCAST_RESPONSE(object oOrder, short nMsgCode, long nTicks, string sFromDate, string sToDate)
        {
            try
            {
                StringBuilder sbLogMsg = new StringBuilder();

                // Many broadcast codes share one struct layout, so this prefix is what tells them
                // apart in the file.
                sbLogMsg.Append("MsgCode").Append(":").Append(nMsgCode.ToString()).Append(" ");

                DateTime objDateTime = new DateTime(nTicks);
                sbLogMsg.Append(objDateTime.ToString("yyyy-MM-dd HH:mm:ss")).Append(" ");
                sbLogMsg.Append(GenerateFileData(oOrder));

                if (sbLogMsg.Length > 0)
                    WriteLogMessage(ref LogWriter_BCASTResponse, ref FileName_BCastResponse, "BCAST_RESPONSE_", ref sbLogMsg, sFromDate, sToDate);
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        private void WriteFile_OMS_RESPONSE(object oOrder, long nTicks, string sFromDate, string sToDate)
        {
            try
            {
                StringBuilder sbLogMsg = new StringBuilder();

                DateTime objDateTime = new DateTime(nTicks);
                sbLogMsg.Append(objDateTime.ToString("yyyy-MM-dd HH:mm:ss")).Append(" ");
                sbLogMsg.Append(GenerateFileData(oOrder));

                if (sbLogMsg.Length > 0)
                    WriteLogMessage(ref LogWriter_OMSResponse, ref FileName_OMSResponse, "OMS_RESPONSE_", ref sbLogMsg, sFromDate, sToDate);
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        private void WriteFile_CLIENT_CHANNEL_DATA(stLogData oStLogData, string sFromDate, string sToDate)
        {
            try
            {
                // Client channel payloads are read as tagDataToDefragment.
                tagDataToDefragment objChannelData = (tagDataToDefragment)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(tagDataToDefragment));
                if (objChannelData == null)
                    return;

                StringBuilder sbLogMsg = new StringBuilder();

                DateTime objDateTime = new DateTime(oStLogData.TimeStamp);
                sbLogMsg.Append(objDateTime.ToString("yyyy-MM-dd HH:mm:ss")).Append(" ");
                sbLogMsg.Append(GenerateFileData(objChannelData));

                if (sbLogMsg.Length > 0)
                    WriteLogMessage(ref LogWriter_ClientChannelData, ref FileName_ClientChannel, "CLIENT_CHANNEL_", ref sbLogMsg, sFromDate, sToDate);
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        /// <summary>
        /// Overwrites every character between the first insertAfter and the next insertTill with
        /// the first character of replace, keeping the length. For "X|68=abc|69=de|", "|68=" is at
        /// index 1 and the next "|" at index 8, so indices 5 to 7 become "***". A match at index 0
        /// or a missing closing delimiter leaves the text unchanged, and only the first occurrence
        /// is masked.
        /// </summary>
        public void MidReplaceCharData(ref StringBuilder source, string insertAfter, string insertTill, string replace)
        {
            String sSource = source.ToString();
            int nPos = sSource.IndexOf(insertAfter);
            // Callers always put the timestamp prefix before the payload, so a real match is never
            // at index 0.
            if (nPos > 0)
            {
                int nEndPos = sSource.IndexOf(insertTill, nPos + 1);
                if (nEndPos > nPos)
                {
                    for (int i = nPos + insertAfter.Length; i < nEndPos; i++)
                    {
                        source[i] = replace[0];
                    }
                }
            }
        }

        /// <summary>
        /// Writes a NetNet payload as ASCII text with its receive time, skipping null, empty or
        /// blank payloads. For the request file only, when isPwdDecryptDisable is set and the text
        /// contains "64=101|", "64=257|" or "64=261|", the values after "|68=" and "|69=" are
        /// replaced with '*'. The open, write and reopen steps match WriteLogMessage, and the path
        /// is kept in FileName_NetNetRequest or FileName_NetNetResponse according to the prefix.
        /// </summary>
        private void WriteFile_NetNetRequestResponse(stLogData oStLogData_Order, ref StreamWriter oLogWriter, string sFileName, string sFromDate, string sToDate)
        {
            try
            {
                if (oStLogData_Order.MsgData != null)
                {
                    string sBinaryData = Encoding.ASCII.GetString(oStLogData_Order.MsgData);

                    if (sBinaryData != null && sBinaryData.Trim().Length > 0)
                    {
                        StringBuilder sbLogMsg = new StringBuilder();

                        DateTime objDateTime = new DateTime(oStLogData_Order.TimeStamp);
                        sbLogMsg.Append(objDateTime.ToString("yyyy-MM-dd HH:mm:ss")).Append(" ");
                        sbLogMsg.Append(sBinaryData);

                        if (sFileName == "NETNET_REQUEST_" && isPwdDecryptDisable)
                        {
                            if (sBinaryData.Contains("64=101|") || sBinaryData.Contains("64=257|") || sBinaryData.Contains("64=261|"))
                            {
                                MidReplaceCharData(ref sbLogMsg, "|68=", "|", "*");
                                MidReplaceCharData(ref sbLogMsg, "|69=", "|", "*");
                            }
                        }
                        if (oLogWriter == null)
                        {
                            if (sFileName == "NETNET_REQUEST_")
                            {
                                if (sToDate != string.Empty)
                                    FileName_NetNetRequest = logsFolderName + sFileName + sFromDate + "_" + sToDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                else
                                    FileName_NetNetRequest = logsFolderName + sFileName + sFromDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";

                                oLogWriter = File.AppendText(FileName_NetNetRequest);
                            }
                            else if (sFileName == "NETNET_RESPONSE_")
                            {
                                if (sToDate != string.Empty)
                                    FileName_NetNetResponse = logsFolderName + sFileName + sFromDate + "_" + sToDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                else
                                    FileName_NetNetResponse = logsFolderName + sFileName + sFromDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";

                                oLogWriter = File.AppendText(FileName_NetNetResponse);
                            }
                            else
                            {
                                // Any other prefix still gets a file, but its path is not stored,
                                // so Close_StreamWriters cannot report it.
                                if (sToDate != string.Empty)
                                {
                                    string sFilePath = logsFolderName + sFileName + sFromDate + "_" + sToDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                    oLogWriter = File.AppendText(sFilePath);
                                }
                                else
                                {
                                    string sFilePath = logsFolderName + sFileName + sFromDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                    oLogWriter = File.AppendText(sFilePath);
                                }
                            }
                        }

                        sbLogMsg.Append("-----");
                        if (!WriteToFile(ref oLogWriter, ref sbLogMsg))
                        {
                            if (oLogWriter == null)
                            {
                                if (sFileName == "NETNET_REQUEST_")
                                {
                                    if (sToDate != string.Empty)
                                        FileName_NetNetRequest = logsFolderName + sFileName + sFromDate + "_" + sToDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                    else
                                        FileName_NetNetRequest = logsFolderName + sFileName + sFromDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";

                                    oLogWriter = File.AppendText(FileName_NetNetRequest);
                                }
                                else if (sFileName == "NETNET_RESPONSE_")
                                {
                                    if (sToDate != string.Empty)
                                        FileName_NetNetResponse = logsFolderName + sFileName + sFromDate + "_" + sToDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                    else
                                        FileName_NetNetResponse = logsFolderName + sFileName + sFromDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";

                                    oLogWriter = File.AppendText(FileName_NetNetResponse);
                                }
                                else
                                {
                                    if (sToDate != string.Empty)
                                    {
                                        string sFilePath = logsFolderName + sFileName + sFromDate + "_" + sToDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                        oLogWriter = File.AppendText(sFilePath);
                                    }
                                    else
                                    {
                                        string sFilePath = logsFolderName + sFileName + sFromDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                        oLogWriter = File.AppendText(sFilePath);
                                    }
                                }
                            }

                            WriteToFile(ref oLogWriter, ref sbLogMsg);
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }
        
        /// <summary>
        /// Rest messages are read as CLogMsg: a 4-byte time, a 4-byte id and a 1500-character
        /// packet holding Base64 text. The packet is decoded to UTF-8 and written after
        /// "Time=&lt;time&gt;|Id=&lt;id&gt;|", and invalid Base64 throws, sending the message to
        /// the exception file. Masking follows the NetNet request rule. The prefix has no trailing
        /// underscore, so names read "NETNET_REST_MSG&lt;date&gt;_HHmmss.txt".
        /// </summary>
        private void WriteFile_NetNetRestData(stLogData oStLogData, ref StreamWriter oLogWriter, string sFileName, string sFromDate, string sToDate)
        {
            try
            {
                if (oStLogData.MsgData != null)
                {
                    CLogMsg objHeader = (CLogMsg)CommonFunctions.BytesToStruct(oStLogData.MsgData, typeof(CLogMsg));
                    byte[] base64bytes = Convert.FromBase64String(objHeader.m_cPacket);
                    string sBinaryData = Encoding.UTF8.GetString(base64bytes);

                    if (sBinaryData != null && sBinaryData.Trim().Length > 0)
                    {
                        StringBuilder sbLogMsg = new StringBuilder();

                        DateTime objDateTime = new DateTime(oStLogData.TimeStamp);
                        sbLogMsg.Append(objDateTime.ToString("yyyy-MM-dd HH:mm:ss")).Append(" ");
                        
                        sbLogMsg.Append("Time=" + objHeader.m_nTime).Append("|");
                        sbLogMsg.Append("Id=" + objHeader.m_nWorkId).Append("|");
                        sbLogMsg.Append(sBinaryData);

                        if (sFileName == "NETNET_REST_MSG" && isPwdDecryptDisable)
                        {
                            if (sBinaryData.Contains("64=101|") || sBinaryData.Contains("64=257|") || sBinaryData.Contains("64=261|"))
                            {
                                MidReplaceCharData(ref sbLogMsg, "|68=", "|", "*");
                                MidReplaceCharData(ref sbLogMsg, "|69=", "|", "*");
                            }
                        }
                        // The writer opens only for this prefix. With another prefix and no
                        // writer, WriteToFile throws on the null writer and the message is logged
                        // as an exception.
                        if (oLogWriter == null && sFileName == "NETNET_REST_MSG")
                        {
                            if (sToDate != string.Empty)
                                FileName_NetNetRestData = logsFolderName + sFileName + sFromDate + "_" + sToDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                            else
                                FileName_NetNetRestData = logsFolderName + sFileName + sFromDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                            oLogWriter = File.AppendText(FileName_NetNetRestData);
                        }


                        sbLogMsg.Append("-----");
                        if (!WriteToFile(ref oLogWriter, ref sbLogMsg))
                        {
                            if (oLogWriter == null && sFileName == "NETNET_REST_MSG")
                            {
                                if (sToDate != string.Empty)
                                    FileName_NetNetRestData = logsFolderName + sFileName + sFromDate + "_" + sToDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                else
                                    FileName_NetNetRestData = logsFolderName + sFileName + sFromDate + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                                oLogWriter = File.AppendText(FileName_NetNetRestData);
                            }


                            WriteToFile(ref oLogWriter, ref sbLogMsg);
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }
        }

        /// <summary>
        /// Closes the writer for one message type and returns its file path in sFileName; if that
        /// writer is not open, sFileName is left unchanged. Type 8 and every other unlisted value,
        /// including the 0 and -1 the readers can pass, take the default branch. That branch closes
        /// every open writer in a fixed order and leaves sFileName holding the last one closed.
        /// </summary>
        private void Close_StreamWriters(short nMsgType, ref string sFileName)
        {
            switch (nMsgType)
            {
                case 1:
                    if (LogWriter_NetNetAllRequest != null)
                    {
                        sFileName = FileName_NetNetRequest;
                        LogWriter_NetNetAllRequest.Close();
                        LogWriter_NetNetAllRequest = null;
                    }
                    break;
                case 2:
                    if (LogWriter_NetNetAllResponse != null)
                    {
                        sFileName = FileName_NetNetResponse;
                        LogWriter_NetNetAllResponse.Close();
                        LogWriter_NetNetAllResponse = null;
                    }
                    break;
                case 3:
                    if (LogWriter_OMSRequest != null)
                    {
                        sFileName = FileName_OMSRequest;
                        LogWriter_OMSRequest.Close();
                        LogWriter_OMSRequest = null;
                    }
                    break;
                case 4:
                    if (LogWriter_OMSResponse != null)
                    {
                        sFileName = FileName_OMSResponse;
                        LogWriter_OMSResponse.Close();
                        LogWriter_OMSResponse = null;
                    }
                    break;
                case 5:
                    if (LogWriter_BCASTRequest != null)
                    {
                        sFileName = FileName_BCastRequest;
                        LogWriter_BCASTRequest.Close();
                        LogWriter_BCASTRequest = null;
                    }
                    break;
                case 6:
                    if (LogWriter_BCASTResponse != null)
                    {
                        sFileName = FileName_BCastResponse;
                        LogWriter_BCASTResponse.Close();
                        LogWriter_BCASTResponse = null;
                    }
                    break;
                    
                case Constants.MSG_TYPE_REST_MSGS:
                    if (LogWriter_NetNetAllRestData != null)
                    {
                        sFileName = FileName_NetNetRestData;
                        LogWriter_NetNetAllRestData.Close();
                        LogWriter_NetNetAllRestData = null;
                    }
                    break;
                default:
                    if (LogWriter_NetNetAllRequest != null)
                    {
                        sFileName = FileName_NetNetRequest;
                        LogWriter_NetNetAllRequest.Close();
                        LogWriter_NetNetAllRequest = null;
                    }
                    if (LogWriter_NetNetAllResponse != null)
                    {
                        sFileName = FileName_NetNetResponse;
                        LogWriter_NetNetAllResponse.Close();
                        LogWriter_NetNetAllResponse = null;
                    }
                    if (LogWriter_OMSRequest != null)
                    {
                        sFileName = FileName_OMSRequest;
                        LogWriter_OMSRequest.Close();
                        LogWriter_OMSRequest = null;
                    }
                    if (LogWriter_OMSResponse != null)
                    {
                        sFileName = FileName_OMSResponse;
                        LogWriter_OMSResponse.Close();
                        LogWriter_OMSResponse = null;
                    }
                    if (LogWriter_BCASTRequest != null)
                    {
                        sFileName = FileName_BCastRequest;
                        LogWriter_BCASTRequest.Close();
                        LogWriter_BCASTRequest = null;
                    }
                    if (LogWriter_BCASTResponse != null)
                    {
                        sFileName = FileName_BCastResponse;
                        LogWriter_BCASTResponse.Close();
                        LogWriter_BCASTResponse = null;
                    }
                    if (LogWriter_ClientChannelData != null)
                    {
                        sFileName = FileName_ClientChannel;
                        LogWriter_ClientChannelData.Close();
                        LogWriter_ClientChannelData = null;
                    }
                    if (LogWriter_NetNetAllRestData != null)
                    {
                        sFileName = FileName_NetNetRestData;
                        LogWriter_NetNetAllRestData.Close();
                        LogWriter_NetNetAllRestData = null;
                    }
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Turns any struct into "Name:value " pairs by reflection over its public fields. Fields
        /// whose type is outside the System namespace are nested: six flag types are special-cased,
        /// and every other one recurses into "Name[...] ". On failure the error is logged, and
        /// whatever was built so far is returned.
        /// </summary>
        private string GenerateFileData(object oOrder)
        {
            StringBuilder sbOrderData = new StringBuilder();

            try
            {
                if (oOrder != null)
                {
                    Type MyType = oOrder.GetType();
                    foreach (System.Reflection.FieldInfo pItem in MyType.GetFields())
                    {
                        // Arrays of built-in types such as byte[] have a System type name, so they
                        // take the else branch and print their type name, not their contents.
                        if (!pItem.FieldType.FullName.StartsWith("System."))
                        {
                            if (pItem.FieldType.Name == "tagBracketOrderModifiedTerms")
                            {
                                tagBracketOrderModifiedTerms objTerms = (tagBracketOrderModifiedTerms)pItem.GetValue(oOrder);
                                sbOrderData.Append(pItem.Name).Append("[").Append(objTerms.GetData()).Append("] ");
                            }
                            else if (pItem.FieldType.Name == "TagLicenseInformationBits")
                            {
                                TagLicenseInformationBits objTerms = (TagLicenseInformationBits)pItem.GetValue(oOrder);
                                sbOrderData.Append(pItem.Name).Append("[").Append(objTerms.GetData()).Append("] ");
                            }
                            else if (pItem.FieldType.Name == "tagNewFeatureLicenseInformationBits")
                            {
                                tagNewFeatureLicenseInformationBits objTerms = (tagNewFeatureLicenseInformationBits)pItem.GetValue(oOrder);
                                sbOrderData.Append(pItem.Name).Append("[").Append(objTerms.GetData()).Append("] ");
                            }
                            else if (pItem.FieldType.Name == "tagBcastMBOOrMBPIndicator")
                            {
                                tagBcastMBOOrMBPIndicator objTerms = (tagBcastMBOOrMBPIndicator)pItem.GetValue(oOrder);
                                sbOrderData.Append(pItem.Name).Append("[").Append(objTerms.GetData()).Append("] ");
                            }
                            else if (pItem.FieldType.Name == "tagMBOMBPFlags")
                            {
                                tagMBOMBPFlags objTerms = (tagMBOMBPFlags)pItem.GetValue(oOrder);
                                sbOrderData.Append(pItem.Name).Append("[").Append(objTerms.GetData()).Append("] ");
                            }
                            else if (pItem.FieldType.Name == "tagOrderTerms")
                            {
                                tagOrderTerms objTerms = (tagOrderTerms)pItem.GetValue(oOrder);

                                // nTerms is split into bits, with bit 0 as the lowest bit of the
                                // first byte; on a little-endian machine bit i is (nTerms >> i) &
                                // 1. With nTerms 5 (binary 101), AON and GTC print True and the
                                // other fourteen print False. Bits above 15 are not printed.
                                byte[] arrFlagsAndTerms = BitConverter.GetBytes(objTerms.nTerms);

                                BitArray oBArray = new BitArray(arrFlagsAndTerms);

                                sbOrderData.Append(pItem.Name).Append("[");

                                sbOrderData.Append("AON").Append(":").Append(Convert.ToString(oBArray[0])).Append(" ");
                                sbOrderData.Append("IOC").Append(":").Append(Convert.ToString(oBArray[1])).Append(" ");
                                sbOrderData.Append("GTC").Append(":").Append(Convert.ToString(oBArray[2])).Append(" ");
                                sbOrderData.Append("Day").Append(":").Append(Convert.ToString(oBArray[3])).Append(" ");
                                sbOrderData.Append("MIT").Append(":").Append(Convert.ToString(oBArray[4])).Append(" ");
                                sbOrderData.Append("SL").Append(":").Append(Convert.ToString(oBArray[5])).Append(" ");
                                sbOrderData.Append("Market").Append(":").Append(Convert.ToString(oBArray[6])).Append(" ");
                                sbOrderData.Append("ATO").Append(":").Append(Convert.ToString(oBArray[7])).Append(" ");
                                sbOrderData.Append("FAK").Append(":").Append(Convert.ToString(oBArray[8])).Append(" ");
                                sbOrderData.Append("GTM").Append(":").Append(Convert.ToString(oBArray[9])).Append(" ");
                                sbOrderData.Append("PreOpen").Append(":").Append(Convert.ToString(oBArray[10])).Append(" ");
                                sbOrderData.Append("Frozen").Append(":").Append(Convert.ToString(oBArray[11])).Append(" ");
                                sbOrderData.Append("Modified").Append(":").Append(Convert.ToString(oBArray[12])).Append(" ");
                                sbOrderData.Append("Traded").Append(":").Append(Convert.ToString(oBArray[13])).Append(" ");
                                sbOrderData.Append("MatchedInd").Append(":").Append(Convert.ToString(oBArray[14])).Append(" ");
                                sbOrderData.Append("MF").Append(":").Append(Convert.ToString(oBArray[15])).Append(" ");

                                sbOrderData.Append(pItem.Name).Append("] ");
                            }
                            else
                            {
                                object objectValue = pItem.GetValue(oOrder);
                                sbOrderData.Append(pItem.Name).Append("[").Append(GenerateFileData(objectValue)).Append("] ");
                            }
                        }
                        else
                        {
                            string sValue = Convert.ToString(pItem.GetValue(oOrder));
                            // A value that is a single NUL character, such as an empty char field
                            // gives, is printed as NULL.
                            if (sValue == "\0")
                                sValue = "NULL";
                            sbOrderData.Append(pItem.Name).Append(":").Append(sValue).Append(" ");
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                WriteFile_Exception(oException);
            }

            return sbOrderData.ToString();
        }

        /// <summary>
        /// Older setup order: the config's Y flag is checked before the tables. The six bulk
        /// inserts are created only once and share one connection, which is opened here and kept
        /// open. Like the current version it sets isDBInit on the AutoQueue, so it needs the
        /// read-only instance.
        /// </summary>
        public void InitializeDBBulkInsertOLD()
        {
            if (sDBUpdateFromXML.ToUpper().StartsWith("Y"))
            {
                CheckNCreateBulkInsertTables();
            }
            else
            {
                CommonFunctions.isDBUpdate = false;
            }

            IPCDataSender.isDBInit = Convert.ToInt16(CommonFunctions.isDBUpdate);

            if (CommonFunctions.isDBUpdate && BulkInsert_AllNetNetRequest == null)
            {
                SqlConnection con1 = new SqlConnection(sConnectionString);
                con1.Open();

                BulkInsert_AllNetNetRequest = new ALLNetNetRequestBulkInsert(con1);
                BulkInsert_AllNetNetResponse = new ALLNetNetResponseBulkInsert(con1);
                BulkInsert_AllOMSRequest = new ALLOMSRequestBulkInsert(con1);
                BulkInsert_AllOMSResponse = new ALLOMSResponseBulkInsert(con1);
                BulkInsert_AllBCastRequest = new ALLBCastRequestBulkInsert(con1);
                BulkInsert_AllBCastResponse = new ALLBCastResponseBulkInsert(con1);
            }
        }

        /// <summary>
        /// Decides whether records go to the database, checking the tables first. If that leaves
        /// updates off, "N" is written back to the config file; if updates are on but the config
        /// does not start with Y, they are turned off. Database writes therefore need both the
        /// tables and the Y flag. The six bulk inserts share one connection opened and left open
        /// here, and are created whenever the tables exist, even with updates off.
        /// </summary>
        public void InitializeDBBulkInsert()
        {
            CheckNCreateBulkInsertTables();

            if (!CommonFunctions.isDBUpdate)
            {
                sDBUpdateFromXML = "N";
                DBConfig oDBConfig = new DBConfig();
                oDBConfig.UpdateDBUpdateInXML(sAppPath + "..\\Config4_6.xml", sDBUpdateFromXML);
            }
            else if (!sDBUpdateFromXML.ToUpper().StartsWith("Y"))
            {
                CommonFunctions.isDBUpdate = false;
            }

            // isDBInit gets 1 when database updates are on and 0 otherwise.
            IPCDataSender.isDBInit = Convert.ToInt16(CommonFunctions.isDBUpdate);

            if (CommonFunctions.isDBTableExists)
            {
                SqlConnection con1 = new SqlConnection(sConnectionString);
                con1.Open();

                BulkInsert_AllNetNetRequest = new ALLNetNetRequestBulkInsert(con1);
                BulkInsert_AllNetNetResponse = new ALLNetNetResponseBulkInsert(con1);
                BulkInsert_AllOMSRequest = new ALLOMSRequestBulkInsert(con1);
                BulkInsert_AllOMSResponse = new ALLOMSResponseBulkInsert(con1);
                BulkInsert_AllBCastRequest = new ALLBCastRequestBulkInsert(con1);
                BulkInsert_AllBCastResponse = new ALLBCastResponseBulkInsert(con1);
            }
        }

        /// <summary>
        /// Only queries and creates no table. It runs until the tables have been found once, and it
        /// checks only tbl_ALL_OMSRequest. The query returns 0 when that table is missing, 1 when
        /// it lacks the nSrNo column and 2 when it has it. A result of 1 or 2 turns on database
        /// updates and marks the tables present, and 2 also records that the column exists; 0
        /// changes no flag. An error turns updates off and is logged.
        /// </summary>
        public void CheckNCreateBulkInsertTables()
        {
            try
            {
                if (!CommonFunctions.isDBTableExists)
                {
                    string sSql = @"If Exists(select 1 from sysobjects where name='tbl_ALL_OMSRequest' and type='U')
	                                    if exists(select 1 from syscolumns where name = 'nSrNo' and id =(select id from dbo.sysobjects where id = object_id(N'[dbo].[tbl_ALL_OMSRequest]') and OBJECTPROPERTY(id, N'IsUserTable') = 1))
		                                    select 2
	                                    else
		                                    select 1
                                        else
	                                        select 0";

                    SqlConnection conn = new SqlConnection(sConnectionString);
                    if (conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                    }

                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = conn;
                    cmd.CommandText = sSql;

                    object nRet;
                    try
                    {
                        nRet = cmd.ExecuteScalar();
                    }
                    finally
                    {
                        if (conn != null)
                            conn.Close();
                    }

                    if (nRet != null)
                    {
                        short nTempRet = Convert.ToInt16(nRet);
                        if (nTempRet == 1 || nTempRet == 2)
                        {
                            if (nTempRet == 2)
                                CommonFunctions.isSrNoColExists = true;

                            CommonFunctions.isDBUpdate = true;
                            CommonFunctions.isDBTableExists = true;
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                CommonFunctions.isDBUpdate = false;
                WriteFile_Exception(oException);
            }
        }

        /// <summary>
        /// Writes one line and flushes, unless the line would take the file past nMaxFileSize ×
        /// nMaxFileSizeinMB. In that case it closes the writer, sets the caller's reference to null
        /// through ref and returns false, and the caller opens a new file and writes again. A null
        /// writer throws, and the callers' catch blocks log it.
        /// </summary>
        public bool WriteToFile(ref StreamWriter oStream, ref StringBuilder sData)
        {
            // The size of the file this writer writes, so each file rolls over on its own size.
            nCurrentFileSize = oStream.BaseStream.Length + sData.Length;

            // With the default limit of 262,144,000 bytes, a file of 262,143,990 bytes plus a
            // 20-character line gives 262,144,010, so the file rolls over. The line is counted in
            // characters. The size read from the base stream is current because every write is
            // flushed.
            if (nCurrentFileSize > nMaxFileSize * nMaxFileSizeinMB)
            {
                nCurrentFileSize = 0;
                oStream.Close();
                oStream = null;

                // For limits under 100 the writer waits one second, so the HHmmss stamp in the
                // next file name differs from the one in the file just closed.
                if (nMaxFileSizeinMB < 100)
                {
                    Thread.Sleep(1000);
                }

                return false;
            }
            else
            {
                oStream.WriteLine(sData);

                oStream.Flush();
            }
            return true;
        }   
    }
}
