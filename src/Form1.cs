/*
 * Runs a small desktop front end over two IPCSharedMemory objects: one built with false and used
 * for sending, one built with true and used for receiving, reading files and querying the
 * database. Loading the form runs the initialization handler, which creates both objects, copies
 * settings from the sender to the receiver and mirrors the CommonFunctions flags in the DB Update
 * checkbox and the window title. Generate Log Files either feeds a chosen file to the receiver or
 * asks a GenerateLogFile dialog for types and a tick range and runs one query per type. Results
 * are logged as timestamped list lines; clicking a success line copies just its path. Closing
 * first sends a header-only message with MsgCode -1 and then closes both objects.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using System.Data.SqlClient;

namespace LogWriter
{
    public class Form1 : Form
    {
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent adds nothing to it, so it
        /// stays null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnReceive;
        private System.Windows.Forms.TextBox txtSend;
        private System.Windows.Forms.Button btnInitialize;
        private System.Windows.Forms.Button btnReadFile;
        private System.Windows.Forms.Button btnGenerateLogFiles;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.CheckBox chkFromFilePath;
        private System.Windows.Forms.CheckBox chkDBUpdate;

        /// <summary>
        /// Thread that runs LogWrite; replaced by btnStart_Click only when it is null or has
        /// stopped.
        /// </summary>
        public Thread thLogWriter;
        /// <summary>
        /// Sending side, built with false; stays null until btnInitialize_Click runs, and
        /// btnSend_Click uses it without a null check.
        /// </summary>
        private IPCSharedMemory oIPC = null;
        /// <summary>
        /// Receiving side, built with true; most handlers do nothing while it is null.
        /// </summary>
        private IPCSharedMemory oIPCReceive = null;
        /// <summary>
        /// Width of the timestamp prefix plus its two-space separator, set on the first
        /// AddItemToListBox call; the format gives 19 characters, so 21. listBox1_MouseClick cuts
        /// this many characters off.
        /// </summary>
        private int nDateTimeLength = 0;
        /// <summary>
        /// Created on first use and then reused, so the same dialog instance is shown for every
        /// later request.
        /// </summary>
        private GenerateLogFile oFrmGenerateLogFile = null;
        public Form1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Start, Send, Receive, txtSend, Initialize IPC and Read File are hidden, so only Generate
        /// Log Files, Close, the list and the two checkboxes are visible; the hidden handlers stay
        /// wired, and Form1_Load calls the initialize handler directly.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnStart = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnReceive = new System.Windows.Forms.Button();
            this.txtSend = new System.Windows.Forms.TextBox();
            this.btnInitialize = new System.Windows.Forms.Button();
            this.btnReadFile = new System.Windows.Forms.Button();
            this.btnGenerateLogFiles = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.chkFromFilePath = new System.Windows.Forms.CheckBox();
            this.chkDBUpdate = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(8, 221);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Visible = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(255, 232);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Visible = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnReceive
            // 
            this.btnReceive.Location = new System.Drawing.Point(89, 221);
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.Size = new System.Drawing.Size(75, 23);
            this.btnReceive.TabIndex = 2;
            this.btnReceive.Text = "Receive";
            this.btnReceive.UseVisualStyleBackColor = true;
            this.btnReceive.Visible = false;
            this.btnReceive.Click += new System.EventHandler(this.btnReceive_Click);
            // 
            // txtSend
            // 
            this.txtSend.Location = new System.Drawing.Point(331, 232);
            this.txtSend.Multiline = true;
            this.txtSend.Name = "txtSend";
            this.txtSend.Size = new System.Drawing.Size(18, 15);
            this.txtSend.TabIndex = 3;
            this.txtSend.Visible = false;
            // 
            // btnInitialize
            // 
            this.btnInitialize.Location = new System.Drawing.Point(196, 226);
            this.btnInitialize.Name = "btnInitialize";
            this.btnInitialize.Size = new System.Drawing.Size(75, 23);
            this.btnInitialize.TabIndex = 5;
            this.btnInitialize.Text = "Initialize IPC";
            this.btnInitialize.UseVisualStyleBackColor = true;
            this.btnInitialize.Visible = false;
            this.btnInitialize.Click += new System.EventHandler(this.btnInitialize_Click);
            // 
            // btnReadFile
            // 
            this.btnReadFile.Location = new System.Drawing.Point(170, 231);
            this.btnReadFile.Name = "btnReadFile";
            this.btnReadFile.Size = new System.Drawing.Size(75, 23);
            this.btnReadFile.TabIndex = 6;
            this.btnReadFile.Text = "Read File";
            this.btnReadFile.UseVisualStyleBackColor = true;
            this.btnReadFile.Visible = false;
            this.btnReadFile.Click += new System.EventHandler(this.btnReadFile_Click);
            // 
            // btnGenerateLogFiles
            // 
            this.btnGenerateLogFiles.Location = new System.Drawing.Point(25, 225);
            this.btnGenerateLogFiles.Name = "btnGenerateLogFiles";
            this.btnGenerateLogFiles.Size = new System.Drawing.Size(129, 23);
            this.btnGenerateLogFiles.TabIndex = 7;
            this.btnGenerateLogFiles.Text = "&Generate Log Files";
            this.btnGenerateLogFiles.UseVisualStyleBackColor = true;
            this.btnGenerateLogFiles.Click += new System.EventHandler(this.btnGenerateLogFiles_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(346, 225);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new System.Drawing.Point(25, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(396, 199);
            this.listBox1.TabIndex = 9;
            this.listBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseClick);
            this.listBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox1_KeyDown);
            // 
            // chkFromFilePath
            // 
            this.chkFromFilePath.AutoSize = true;
            this.chkFromFilePath.Location = new System.Drawing.Point(160, 217);
            this.chkFromFilePath.Name = "chkFromFilePath";
            this.chkFromFilePath.Size = new System.Drawing.Size(93, 17);
            this.chkFromFilePath.TabIndex = 10;
            this.chkFromFilePath.Text = "From File Path";
            this.chkFromFilePath.UseVisualStyleBackColor = true;
            // 
            // chkDBUpdate
            // 
            this.chkDBUpdate.AutoSize = true;
            this.chkDBUpdate.Location = new System.Drawing.Point(160, 238);
            this.chkDBUpdate.Name = "chkDBUpdate";
            this.chkDBUpdate.Size = new System.Drawing.Size(79, 17);
            this.chkDBUpdate.TabIndex = 11;
            this.chkDBUpdate.Text = "DB Update";
            this.chkDBUpdate.UseVisualStyleBackColor = true;
            this.chkDBUpdate.CheckedChanged += new System.EventHandler(this.chkDBUpdate_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 260);
            this.Controls.Add(this.chkDBUpdate);
            this.Controls.Add(this.chkFromFilePath);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnGenerateLogFiles);
            this.Controls.Add(this.btnReadFile);
            this.Controls.Add(this.btnInitialize);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.btnReceive);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnStart);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "NetNetGateway LogWriter";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region declaration
        /// <summary>
        /// Used both to write success lines and to detect and strip them in listBox1_MouseClick, so
        /// the two always match; its length is 18.
        /// </summary>
        string sSuccessMsg = "Successful. Path: " ;
        #endregion declaration

        #region FormFunctions
        /// <summary>
        /// Starts LogWrite on a new thread only when none exists or the previous one has stopped,
        /// so a running thread is never doubled through this field.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (thLogWriter == null)
            {
                thLogWriter = new Thread(new ThreadStart(LogWrite));
                thLogWriter.Start();
            }
            else
            {
                if (thLogWriter.ThreadState == ThreadState.Stopped)
                {
                    thLogWriter = new Thread(new ThreadStart(LogWrite));
                    thLogWriter.Start();
                }
            }
        }

        /// <summary>
        /// i is incremented before each message, so boxes show count:1 through count:10; on the
        /// next pass i equals 10 and the loop breaks. Each MessageBox blocks this worker thread
        /// until it is dismissed.
        /// </summary>
        private void LogWrite()
        {
            try
            {
                int i =0 ;
                while (true)
                {
                    if (i == 10)
                        break;
                    else
                        i++;
                    MessageBox.Show("count:" + i.ToString());
                    Thread.Sleep(1);
                }
            }
            catch (Exception ex)
            {
                // Reports only the stack trace and lets the thread end.
                MessageBox.Show("LogWrite(): Exception: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Each object is built only once; if oIPCReceive already exists the whole block is
        /// skipped, so the title and start message are added once.
        /// </summary>
        private void btnInitialize_Click(object sender, EventArgs e)
        {
            if (oIPC == null)
            {
                oIPC = new IPCSharedMemory(false);
            }
            if (oIPCReceive == null)
            {
                oIPCReceive = new IPCSharedMemory(true);
                // Called right after construction, before the settings copy and before
                // InitializeDBBulkInsert.
                oIPCReceive.RecvData();

                if (oIPC != null)
                {
                    // oIPC was created above if it was null, so this copy normally runs and gives
                    // the receiver the sender's connection string and XML setting.
                    oIPCReceive.sConnectionString = oIPC.sConnectionString;
                    oIPCReceive.sDBUpdateFromXML = oIPC.sDBUpdateFromXML;
                }
               
                oIPCReceive.InitializeDBBulkInsert();

                // Without the table, the checkbox is disabled and keeps whatever checked state it
                // had.
                if (!CommonFunctions.isDBTableExists)
                {
                    chkDBUpdate.Enabled = false;
                }
                else
                {
                    // Setting Checked to its current value raises no CheckedChanged, so the
                    // message is logged here in that case; when the value differs, the assignment
                    // below fires chkDBUpdate_CheckedChanged, which logs it and rewrites the XML.
                    // For example, flag true and box unchecked gives no log here, then the event
                    // writes Y and logs DB Update : True.
                    if (chkDBUpdate.Checked == CommonFunctions.isDBUpdate)
                    {
                        DBUpdateMessageInListBox();
                    }

                    // When the flag is false, the box ends up disabled and unchecked, so it cannot
                    // be turned on from here.
                    chkDBUpdate.Enabled = CommonFunctions.isDBUpdate;
                    chkDBUpdate.Checked = CommonFunctions.isDBUpdate;
                }

                // Non-empty user id and port are each appended in brackets, giving a title like
                // "NetNetGateway LogWriter [id] [port] ".
                if (IPCSharedMemory.sOCUserId.Trim() != string.Empty)
                {
                    this.Text = this.Text + " [" + IPCSharedMemory.sOCUserId.Trim() + "] ";
                }
                if (IPCSharedMemory.sOCPort.Trim() != string.Empty)
                {
                    this.Text = this.Text + " [" + IPCSharedMemory.sOCPort.Trim() + "] ";
                }

                // The compression flag chooses the [C] or [N] marker.
                if (CommonFunctions.isCompress)
                    this.Text = this.Text + " [C] [1.11] ";
                else
                    this.Text = this.Text + " [N] [1.11] ";

                AddItemToListBox("NetNetGateway LogWriter Started Successfully...");
            }
        }

        private void DBUpdateMessageInListBox()
        {
            // Produces lines such as DB Update : True.
            AddItemToListBox(chkDBUpdate.Text + " : " + chkDBUpdate.Checked.ToString());
        }
        private void AddItemToListBox(string sMsg)
        {
            // The width is measured once with the same format and separator used below; changing
            // either line without the other breaks path trimming in listBox1_MouseClick.
            if (nDateTimeLength == 0)
            {
                nDateTimeLength = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Length + 2;
            }

            string sLog = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + sMsg;
            listBox1.Items.Add(sLog);
        }

        /// <summary>
        /// Decodes the received bytes as ASCII and adds them without a timestamp, so these lines
        /// are never trimmed on click.
        /// </summary>
        private void btnReceive_Click(object sender, EventArgs e)
        {
            if (oIPCReceive != null)
            {
                byte[] recvData = oIPCReceive.ReceiveData();
                
                if (recvData != null)
                    listBox1.Items.Add(System.Text.Encoding.ASCII.GetString(recvData));
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Whitespace-only text is rejected, but the untrimmed text is what gets sent.
            if (txtSend.Text.Trim().Length > 0)
            {
                byte[] data = System.Text.Encoding.ASCII.GetBytes(txtSend.Text);
                if (data.Length > 0)
                {
                    tagMessageHeaderLog sHModel = new tagMessageHeaderLog();
                    // The cast to short keeps only the low 16 bits, so a payload over 32767 bytes
                    // gives a wrong length. Example: "AB" gives 2 bytes, MsgLength 2, and a buffer
                    // of header size plus 2.
                    sHModel.MsgLength = (short)data.Length;

                    // Sized from nHeaderSize while the payload is placed right after the
                    // serialized header, so the two header lengths are expected to be equal.
                    byte[] sendBuf =
                            new byte[data.Length + oIPC.nHeaderSize];

                    byte[] hModel = CommonFunctions.StructToByte(sHModel,
                                                            sHModel.GetType());

                    Buffer.BlockCopy(hModel, 0, sendBuf, 0, hModel.Length);
                    Buffer.BlockCopy(data, 0, sendBuf, hModel.Length,
                                                                data.Length);

                    oIPC.SendData(sendBuf);
                }
            }
        }

        /// <summary>
        /// Any answer other than Yes cancels the close and skips all cleanup.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult res = MessageBox.Show(
               Owner, "Are you sure you want to close LogWriter?",
                "LogWriter", MessageBoxButtons.YesNo);
            
            if (res != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }

            if (oIPC != null)
            {
                // A header with length 0 and code -1 is sent alone, without a payload, before the
                // sender is closed.
                tagMessageHeaderLog sHModel = new tagMessageHeaderLog();
                sHModel.MsgLength = 0;
                sHModel.MsgCode = -1;

                byte[] info = CommonFunctions.StructToByte(
                                                sHModel, sHModel.GetType());

                oIPC.SendData(info);
                oIPC.IsAlreadyStarted = false;
                // Short pause between the final send and Close.
                Thread.Sleep(3);
                oIPC.Close();
            }

            // The receiver is closed after the sender.
            if (oIPCReceive != null)
            {
                oIPCReceive.IsAlreadyStarted = false;
                oIPCReceive.Close();
            }
        }

        private void btnReadFile_Click(object sender, EventArgs e)
        {
            if (oIPCReceive != null)
            {
                StringBuilder sData = new StringBuilder();
                // The receiver fills the builder; an empty result leaves the list unchanged.
                oIPCReceive.ReadFile(ref sData);
                if (sData.Length > 0)
                {
                    // The whole text replaces the list as a single item.
                    listBox1.Items.Clear();
                    listBox1.Items.Add(sData.ToString());
                }
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Runs initialization automatically because its button is hidden; the handler ignores
            // the null sender and arguments.
            btnInitialize_Click(null, null);
        }

        /// <summary>
        /// Shows the dialog modally, then copies its file size limit to the receiver whatever the
        /// user chose; a non-empty sFileType is split on commas into codes "1" to "6". Any other
        /// code leaves the query empty and is skipped silently.
        /// </summary>
        private void GenerateLogFiles_FromDB()
        {
            if (oIPCReceive != null)
            {
                if (oFrmGenerateLogFile == null)
                {
                    oFrmGenerateLogFile = new GenerateLogFile();
                }

                oFrmGenerateLogFile.ShowDialog();
                oIPCReceive.nMaxFileSizeinMB = oFrmGenerateLogFile.nFileSizeinMB;

                if (oFrmGenerateLogFile.sFileType != string.Empty)
                {
                    string sPath = string.Empty;
                    string sSQLQuery = string.Empty;
                    string sFileType = string.Empty;

                    string[] sFileTypes;
                    sFileTypes = oFrmGenerateLogFile.sFileType.Split(',');

                    foreach (string sType in sFileTypes)
                    {
                        // The tick check is the same for every type, so if either bound is zero or
                        // less, nothing is done and nothing is logged.
                        if (oFrmGenerateLogFile.nFromTicks > 0 && oFrmGenerateLogFile.nToTicks > 0)
                        {
                            // Reset for each type so that a previous type's path and query do not
                            // carry over; sFileType is read only when a query was built, and
                            // building one always sets it.
                            sPath = string.Empty;
                            sSQLQuery = string.Empty;
                            // Each case picks a table pair by the same rule. With the serial
                            // column and archive on, the archive table is filtered by the
                            // inclusive tick range and ordered by nLogSrNo. With the serial column
                            // and archive off, every row of the live table is read, ordered by
                            // nSrNo, with no tick filter. Without the column, either table is
                            // filtered by ticks, with no ordering. Example: "3", archive on, no
                            // column gives tbl_LogALL_OMSRequest between the From and To ticks.
                            switch (sType)
                            {
                                case "1":
                                    {
                                        sFileType = "NetNetRequest";
                                        if (CommonFunctions.isSrNoColExists)
                                        {
                                            if (oFrmGenerateLogFile.bFromArchive)
                                                sSQLQuery = "SELECT * FROM tbl_LogALL_NetNetRequest (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks + " order by nLogSrNo ";
                                            else
                                                sSQLQuery = "SELECT * FROM tbl_ALL_NetNetRequest (nolock) order by nSrNo";
                                        }
                                        else
                                        {
                                            if (oFrmGenerateLogFile.bFromArchive)
                                                sSQLQuery = "SELECT * FROM tbl_LogALL_NetNetRequest (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks;
                                            else
                                                sSQLQuery = "SELECT * FROM tbl_ALL_NetNetRequest (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks;
                                        }
                                    }
                                    break;
                                case "2":
                                    {
                                        sFileType = "NetNetResponse";
                                        if (CommonFunctions.isSrNoColExists)
                                        {
                                            if (oFrmGenerateLogFile.bFromArchive)
                                                sSQLQuery = "SELECT * FROM tbl_LogALL_NetNetResponse (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks + " order by nLogSrNo ";
                                            else
                                                sSQLQuery = "SELECT * FROM tbl_ALL_NetNetResponse (nolock) order by nSrNo";
                                        }
                                        else
                                        {
                                            if (oFrmGenerateLogFile.bFromArchive)
                                                sSQLQuery = "SELECT * FROM tbl_LogALL_NetNetResponse (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks;
                                            else
                                                sSQLQuery = "SELECT * FROM tbl_ALL_NetNetResponse (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks;
                                        }
                                    }
                                    break;
                                case "3":
                                    {
                                        sFileType = "OMSRequest";
                                        if (CommonFunctions.isSrNoColExists)
                                        {
                                            if (oFrmGenerateLogFile.bFromArchive)
                                                sSQLQuery = "SELECT * FROM tbl_LogALL_OMSRequest (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks + " order by nLogSrNo ";
                                            else
                                                sSQLQuery = "SELECT * FROM tbl_ALL_OMSRequest (nolock) order by nSrNo";
                                        }
                                        else
                                        {
                                            if (oFrmGenerateLogFile.bFromArchive)
                                                sSQLQuery = "SELECT * FROM tbl_LogALL_OMSRequest (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks;
                                            else
                                                sSQLQuery = "SELECT * FROM tbl_ALL_OMSRequest (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks;
                                        }
                                    }
                                    break;
                                case "4":
                                    {
                                        sFileType = "OMSResponse";
                                        if (CommonFunctions.isSrNoColExists)
                                        {
                                            if (oFrmGenerateLogFile.bFromArchive)
                                                sSQLQuery = "SELECT * FROM tbl_LogALL_OMSResponse (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks + " order by nLogSrNo ";
                                            else
                                                sSQLQuery = "SELECT * FROM tbl_ALL_OMSResponse (nolock) order by nSrNo";
                                        }
                                        else
                                        {
                                            if (oFrmGenerateLogFile.bFromArchive)
                                                sSQLQuery = "SELECT * FROM tbl_LogALL_OMSResponse (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks;
                                            else
                                                sSQLQuery = "SELECT * FROM tbl_ALL_OMSResponse (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks;
                                        }
                                    }
                                    break;
                                case "5":
                                    {
                                        sFileType = "BCastRequest";
                                        if (CommonFunctions.isSrNoColExists)
                                        {
                                            if (oFrmGenerateLogFile.bFromArchive)
                                                sSQLQuery = "SELECT * FROM tbl_LogALL_BCastRequest (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks + " order by nLogSrNo ";
                                            else
                                                sSQLQuery = "SELECT * FROM tbl_ALL_BCastRequest (nolock) order by nSrNo";
                                        }
                                        else
                                        {
                                            if (oFrmGenerateLogFile.bFromArchive)
                                                sSQLQuery = "SELECT * FROM tbl_LogALL_BCastRequest (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks;
                                            else
                                                sSQLQuery = "SELECT * FROM tbl_ALL_BCastRequest (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks;
                                        }
                                    }
                                    break;
                                case "6":
                                    {
                                        sFileType = "BCastResponse";
                                        if (CommonFunctions.isSrNoColExists)
                                        {
                                            if (oFrmGenerateLogFile.bFromArchive)
                                                sSQLQuery = "SELECT * FROM tbl_LogALL_BCastResponse (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks + " order by nLogSrNo ";
                                            else
                                                sSQLQuery = "SELECT * FROM tbl_ALL_BCastResponse (nolock) order by nSrNo";
                                        }
                                        else
                                        {
                                            if (oFrmGenerateLogFile.bFromArchive)
                                                sSQLQuery = "SELECT * FROM tbl_LogALL_BCastResponse (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks;
                                            else
                                                sSQLQuery = "SELECT * FROM tbl_ALL_BCastResponse (nolock) where TimeStamp >= " + oFrmGenerateLogFile.nFromTicks + " and TimeStamp <= " + oFrmGenerateLogFile.nToTicks;
                                        }
                                    }
                                    break;
                            }

                            if (sSQLQuery != string.Empty)
                            {
                                // True with an empty path means the query succeeded but wrote
                                // nothing, which is reported as No Data Found, marked Archive when
                                // that option was on.
                                if (oIPCReceive.ReadFromDB(sSQLQuery, ref sPath, oFrmGenerateLogFile.sFromDate, oFrmGenerateLogFile.sToDate))
                                {
                                    if (sPath != string.Empty)
                                        AddItemToListBox(sSuccessMsg + sPath);
                                    else
                                    {
                                        if (oFrmGenerateLogFile.bFromArchive)
                                            AddItemToListBox("No Data Found : Archive : " + sFileType);
                                        else
                                            AddItemToListBox("No Data Found : " + sFileType);
                                    }
                                }
                                else
                                    AddItemToListBox("Failed. Path: " + sPath);
                            }
                        }
                    }
                }

            }
        }
        /// <summary>
        /// The condition reduces to From File Path checked or DB updates off; only an unchecked box
        /// with DB updates on goes to the database dialog.
        /// </summary>
        private void btnGenerateLogFiles_Click(object sender, EventArgs e)
        {
            if (oIPCReceive != null)
            {
                if(chkFromFilePath.Checked || (!chkFromFilePath.Checked && !CommonFunctions.isDBUpdate))
                {
                    OpenFileDialog oOpenFileDlg = new OpenFileDialog();

                    oOpenFileDlg.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    oOpenFileDlg.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                    // The filter index is 1-based, so 2 preselects All files.
                    oOpenFileDlg.FilterIndex = 2;
                    oOpenFileDlg.RestoreDirectory = true;
                    oOpenFileDlg.Multiselect = false;


                    if (oOpenFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        string sPath = string.Empty;
                        // The receiver reports success and fills sPath; failure still shows
                        // whatever path was set.
                        if (oIPCReceive.ReadAndGenerateLogFiles(oOpenFileDlg.FileName, ref sPath))
                        {

                            AddItemToListBox(sSuccessMsg + sPath);
                        }
                        else
                        {
                            AddItemToListBox("Failed. Path: " + sPath);
                        }
                    }
                }
                else
                {
                    GenerateLogFiles_FromDB();
                }
               
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion FormFunctions

        /// <summary>
        /// Copies the selected line to the clipboard. For success lines it skips the timestamp
        /// width plus the prefix length, 21 + 18 = 39 characters, leaving only the path; those
        /// lines came through AddItemToListBox, so the width is already set.
        /// </summary>
        private void listBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                string sCopyValue = listBox1.SelectedItem.ToString();
                if (sCopyValue.Contains(sSuccessMsg))
                {
                    sCopyValue = sCopyValue.Substring(nDateTimeLength + sSuccessMsg.Length);
                }
                Clipboard.SetText(sCopyValue);
            }
        }

        /// <summary>
        /// Writes Y or N to Config4_6.xml one folder above the base directory, then updates the
        /// shared flag and logs. It also fires when btnInitialize_Click changes Checked in code.
        /// </summary>
        private void chkDBUpdate_CheckedChanged(object sender, EventArgs e)
        {
            DBConfig oDBConfig = new DBConfig();
            string sPath = AppDomain.CurrentDomain.BaseDirectory;

            if (chkDBUpdate.Checked)
            {
                oDBConfig.UpdateDBUpdateInXML(sPath + "..\\Config4_6.xml", "Y");
            }
            else
            {
                oDBConfig.UpdateDBUpdateInXML(sPath + "..\\Config4_6.xml", "N");
            }
            CommonFunctions.isDBUpdate = chkDBUpdate.Checked;
            DBUpdateMessageInListBox();
        }

        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // OemPeriod is the key of the > symbol
            if (e.KeyCode == Keys.OemPeriod)
            {
                // Set to false only; nothing in this form sets it back to true.
                IPCSharedMemory.isPwdDecryptDisable = false;
            }
        }
    }
}
