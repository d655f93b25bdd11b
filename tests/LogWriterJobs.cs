using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;

namespace LogWriter.Tests
{
    /// <summary>
    /// One LogWriter window for the whole run, started as Program.Main starts it: its Load event
    /// joins the channels and the database. The tests are named after the job they guard and run in
    /// that order (NUnit 2.6 runs a fixture's tests by name), so the window closes last.
    /// </summary>
    [TestFixture]
    public partial class LogWriterJobs
    {
        Form1 oForm;
        string sLogsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
        string sConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Config4_6.xml");

        [TestFixtureSetUp]
        public void StartLogWriter()
        {
            if (Directory.Exists(sLogsFolder))
                Directory.Delete(sLogsFolder, true);
            // The SQL Server stand-in started by tests/run.sh holds the tables: DB Update on.
            new DBConfig().UpdateDBUpdateInXML(sConfigPath, "Y");
            oForm = new Form1();
            oForm.Show();
            Application.DoEvents();
        }

        [TestFixtureTearDown]
        public void DisposeLogWriter()
        {
            IPCSharedMemory.isPwdDecryptDisable = true;
            oForm.Dispose();
        }

        #region Form1 internals
        T Field<T>(string sName)
        {
            return Field<T>(oForm, sName);
        }

        static T Field<T>(object oOwner, string sName)
        {
            return (T)oOwner.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oOwner);
        }

        void Call(string sName, params object[] args)
        {
            typeof(Form1).GetMethod(sName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oForm, args);
        }

        // Acts, from the window's message loop, on the next form other than the main window that
        // the match accepts: a modal box or dialog runs that loop while the test waits on it.
        void WhenFormOpens(Func<Form, bool> fnMatch, Action<Form> fnAct)
        {
            System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();
            oTimer.Interval = 100;
            oTimer.Tick += delegate
            {
                Form oFound = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != oForm && f.Visible && fnMatch(f));
                if (oFound != null)
                {
                    oTimer.Stop();
                    fnAct(oFound);
                }
            };
            oTimer.Start();
        }

        static Button FindButton(Form oBox, string sText)
        {
            return oBox.Controls.OfType<Button>().FirstOrDefault(b => b.Text == sText);
        }

        // Answers the next message box that offers the button.
        void AnswerMessageBox(string sButton)
        {
            WhenFormOpens(f => f.GetType().Name == "MessageBoxForm" && FindButton(f, sButton) != null, f => FindButton(f, sButton).PerformClick());
        }

        IPCSharedMemory Receiver { get { return Field<IPCSharedMemory>("oIPCReceive"); } }

        string[] ListLines()
        {
            return Field<ListBox>("listBox1").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }
        #endregion

        #region Saved files
        static stLogData Record(short nMsgType, short nMsgCode, byte[] arrData)
        {
            stLogData oRecord = new stLogData();
            oRecord.nMsgType = nMsgType;
            oRecord.MsgCode = nMsgCode;
            oRecord.MsgLength = (short)arrData.Length;
            oRecord.TimeStamp = new DateTime(2026, 1, 2, 10, 20, 30).Ticks;
            oRecord.MsgData = arrData;
            return oRecord;
        }

        // A day file as WriteToLogFile saves it: one BinaryFormatter record after another.
        string SaveDayFile(string sName, params stLogData[] arrRecords)
        {
            string sPath = Path.Combine(sLogsFolder, sName);
            using (FileStream oStream = File.Create(sPath))
            {
                BinaryFormatter oFormatter = new BinaryFormatter();
                foreach (stLogData oRecord in arrRecords)
                    oFormatter.Serialize(oStream, oRecord);
            }
            return sPath;
        }

        // Runs Generate Log Files on a saved day file, as Form1 does for the file a user picks.
        string GenerateFromFile(string sName, params stLogData[] arrRecords)
        {
            string sGenerated = string.Empty;
            Assert.That(Receiver.ReadAndGenerateLogFiles(SaveDayFile(sName, arrRecords), ref sGenerated), Is.True, sGenerated);
            return sGenerated;
        }

        static byte[] LogonRequest(string sPassword)
        {
            tagClientLogonRequest oLogon = new tagClientLogonRequest();
            oLogon.MsgCode = 30301;
            oLogon.Password = sPassword;
            return CommonFunctions.StructToByte(oLogon, typeof(tagClientLogonRequest));
        }

        string GeneratedText(string sPrefix, string sDate)
        {
            string[] arrFiles = Directory.GetFiles(sLogsFolder, sPrefix + sDate + "_*.txt");
            Assert.AreEqual(1, arrFiles.Length, sPrefix + sDate);
            return File.ReadAllText(arrFiles[0]);
        }
        #endregion
    }
}
