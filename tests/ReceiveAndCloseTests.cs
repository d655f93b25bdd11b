/*
 * Drives the running window end to end. Messages are framed and pushed through its sending
 * channel, and the tests wait for the day files the receiver writes and generate text from them.
 * They then exercise the list box, the close prompt and the key handler. ReadShared reads files
 * the receiver may still hold open. The Job8 tests rely on running by name: the No test comes
 * before the Yes test, so the window is still open when the Yes test closes it.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace LogWriter.Tests
{
    public partial class LogWriterJobs
    {
        // Sends one message through the window's sending channel, framed as the gateway frames it.
        void SendFromGateway(short nMsgType, short nMsgCode, byte[] arrPayload)
        {
            // MsgLength is the payload length cast to short. The header bytes come first, and the
            // payload is copied right after them into one buffer.
            tagMessageHeaderLog oHeader = new tagMessageHeaderLog();
            oHeader.MsgLength = (short)arrPayload.Length;
            oHeader.MsgCode = nMsgCode;
            oHeader.nMsgType = nMsgType;
            byte[] arrHeader = CommonFunctions.StructToByte(oHeader, typeof(tagMessageHeaderLog));
            byte[] arrMessage = new byte[arrHeader.Length + arrPayload.Length];
            Buffer.BlockCopy(arrHeader, 0, arrMessage, 0, arrHeader.Length);
            Buffer.BlockCopy(arrPayload, 0, arrMessage, arrHeader.Length, arrPayload.Length);
            // oIPC is the window's sending channel, separate from the oIPCReceive channel that
            // Receiver reads.
            Assert.That(Field<IPCSharedMemory>("oIPC").SendData(arrMessage), Is.True);
        }

        string TodayFile(string sPrefix)
        {
            return Path.Combine(sLogsFolder, sPrefix + DateTime.Now.ToString("yyyyMMdd") + ".dat");
        }

        static string ReadShared(string sPath)
        {
            // Waits up to 100 tries of 50 ms, about five seconds, for the file to appear.
            // FileShare.ReadWrite lets the file open while the receiver still holds it for
            // writing.
            for (int i = 0; i < 100 && !File.Exists(sPath); i++)
                Thread.Sleep(50);
            using (FileStream oStream = new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader(oStream).ReadToEnd();
        }

        [Test]
        public void Job2_ReceiveAndLog_MessageLandsCompressedInItsDayFile()
        {
            byte[] arrPayload = Encoding.ASCII.GetBytes("8=FIX|35=D|11=ORDER42|");
            // A shorter message first: the receive buffer's size must not shrink to its length.
            SendFromGateway(8, 1999, new byte[1]);
            SendFromGateway(1, 2000, arrPayload);

            // The 22-byte payload gives MsgLength:22, and type 1 is listed as NetNetRequest.
            // After(5000, 50) keeps polling the file for up to five seconds.
            Assert.That(() => ReadShared(TodayFile("ALL_MsgCodes_")), Is.StringContaining("MsgType:NetNetRequest\tMsgCode:2000\tMsgLength:22\t").After(5000, 50));
            stLogData oSaved;
            using (FileStream oStream = new FileStream(TodayFile("ALL_NetNetRequest_"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                oSaved = (stLogData)new BinaryFormatter().Deserialize(oStream);
            // Only the first serialized record is read. nMsgDataType 1 marks its MsgData as
            // compressed, and uncompressing it must give back the exact payload.
            Assert.That(oSaved.nMsgDataType, Is.EqualTo(1));
            object oCompressed = oSaved.MsgData, oPlain;
            CommonFunctions.UnCompressValue(ref oCompressed, out oPlain, true);
            Assert.That(oPlain, Is.EqualTo(arrPayload));
            string sGenerated = string.Empty;
            Assert.That(Receiver.ReadAndGenerateLogFiles(TodayFile("ALL_NetNetRequest_"), ref sGenerated), Is.True, sGenerated);
            Assert.That(GeneratedText("NETNET_REQUEST_", DateTime.Now.ToString("yyyyMMdd")), Is.StringContaining(" 8=FIX|35=D|11=ORDER42|-----"));
        }

        [Test]
        public void Job2_ReceiveAndLog_RestMessageDayFileKeepsItsDateForGeneration()
        {
            SendFromGateway(9, 1, new byte[4]);
            SendFromGateway(9, 2, new byte[4]);

            // Type 9 messages go to the ALL_NetNet_Rest_Msg_ day file. The test waits for code 2,
            // the second send, in the code list before it checks the exception file.
            Assert.That(() => File.Exists(TodayFile("ALL_NetNet_Rest_Msg_")), Is.True.After(5000, 50));
            // With DB Update on, rest messages are kept in the day file alone, like type 8.
            Assert.That(() => ReadShared(TodayFile("ALL_MsgCodes_")), Is.StringContaining("MsgType:9\tMsgCode:2\t").After(5000, 50));
            string sExceptions = TodayFile("OC_Exception_");
            Assert.That(File.Exists(sExceptions) ? ReadShared(sExceptions) : string.Empty, Is.Not.StringContaining("NullReferenceException"));
        }

        [Test]
        public void Job7_CopyPath_SuccessLinePutsPathOnClipboard()
        {
            Call("AddItemToListBox", "Successful. Path: " + Path.Combine(sLogsFolder, "OMS_REQUEST_20260106_101010.txt"));
            ListBox oList = Field<ListBox>("listBox1");
            oList.SelectedIndex = oList.Items.Count - 1;

            // A left click on the selected success line must copy the path that follows the
            // "Successful. Path: " prefix to the clipboard.
            Call("listBox1_MouseClick", oList, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

            Assert.That(Clipboard.GetText(), Is.EqualTo(Path.Combine(sLogsFolder, "OMS_REQUEST_20260106_101010.txt")));
        }

        [Test]
        public void Job8_Close_NoKeepsLogWriterOpen()
        {
            // The answer is set up before Close because the confirmation box blocks Close until
            // the timer from WhenFormOpens clicks No.
            AnswerMessageBox("No");
            oForm.Close();

            Assert.That(oForm.Visible, Is.True);
            Assert.That(Receiver.IsAlreadyStarted, Is.True);
        }

        [Test]
        public void Job8_Close_YesStopsTheReceiverAndClosesBothChannels()
        {
            // The thread is fetched before closing so the test can join it after the receiver
            // stops.
            Thread oReceiveThread = Field<Thread>(Receiver, "sharedMemReceivedThread");
            AnswerMessageBox("Yes");
            oForm.Close();

            Assert.That(oForm.Visible, Is.False);
            Assert.That(oReceiveThread.Join(5000), Is.True);
            Assert.That(Receiver.IsAlreadyStarted, Is.False);
        }

        [Test]
        public void Job9_GreaterKey_TurnsPasswordMaskingOff()
        {
            // Shift with OemPeriod is the greater-than key. After it, tag 68 is written out
            // exactly as sent.
            Call("listBox1_KeyDown", null, new KeyEventArgs(Keys.Shift | Keys.OemPeriod));
            GenerateFromFile("ALL_NetNetRequest_20260109.dat", Record(1, 0, Encoding.ASCII.GetBytes("8=FIX|64=101|68=secret|10=1|")));

            Assert.That(GeneratedText("NETNET_REQUEST_", "20260109"), Is.StringContaining("|68=secret|"));
        }
    }
}
