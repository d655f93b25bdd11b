/*
 * Checks Generate Log Files on day files that SaveDayFile writes from records built by Record,
 * each stamped 2026-01-02 10:20:30. The day file's name sets the message type and the date. Each
 * test runs ReadAndGenerateLogFiles through GenerateFromFile, then reads the single text file that
 * GeneratedText finds for that prefix and date. The tests cover password masking in plain and
 * compressed records, a corrupt compressed record, codes with no handler, and a missing file.
 */
using System;
using System.IO;
using System.Text;
using NUnit.Framework;

namespace LogWriter.Tests
{
    public partial class LogWriterJobs
    {
        [Test]
        public void Job5_FromFile_NetNetRequestMasksPasswords()
        {
            string sGenerated = GenerateFromFile("ALL_NetNetRequest_20260105.dat",
                Record(1, 0, Encoding.ASCII.GetBytes("8=FIX|64=101|68=secret|69=newpwd|10=1|")));

            string sText = GeneratedText("NETNET_REQUEST_", "20260105");
            // The line starts with the record's own time stamp, not the date in the file name.
            // Tags 68 and 69 are both masked, and the record ends with the dashes.
            Assert.That(sText, Is.StringContaining("2026-01-02 10:20:30 8=FIX|64=101|68=******|69=******|10=1|-----"));
            Assert.That(sGenerated, Is.StringContaining("NETNET_REQUEST_20260105_"));
        }

        [Test]
        public void Job5_FromFile_OMSLogonPasswordMaskedFromCompressedRecord()
        {
            object oPlain = LogonRequest("secret"), oCompressed;
            int nSize;
            CommonFunctions.CompressValue(ref oPlain, out oCompressed, out nSize, true);
            stLogData oRecord = Record(3, 30301, (byte[])oCompressed);
            // A value of 1 tells the reader to uncompress MsgData before it decodes the logon
            // structure.
            oRecord.nMsgDataType = 1;
            GenerateFromFile("ALL_OMSRequest_20260106.dat", oRecord);

            string sText = GeneratedText("OMS_REQUEST_", "20260106");
            Assert.That(sText, Is.StringContaining("MsgCode:30301 "));
            Assert.That(sText, Is.StringContaining("Password:****** NewPassword: "));
        }

        [Test]
        public void Job5_FromFile_CorruptCompressedRecordTurnsCompressionOff()
        {
            stLogData oRecord = Record(1, 0, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF });
            oRecord.nMsgDataType = 1;
            try
            {
                GenerateFromFile("ALL_NetNetRequest_20260108.dat", oRecord);

                // Generation still reports success, but the shared compression switch is left off.
                // The finally block turns it back on so later tests see compression again.
                Assert.That(CommonFunctions.isCompress, Is.False);
            }
            finally
            {
                CommonFunctions.isCompress = true;
            }
        }

        [Test]
        public void Job5_FromFile_UnknownCodeListedAsUnhandled()
        {
            GenerateFromFile("ALL_OMSRequest_20260107.dat", Record(3, 12345, new byte[8]));
            // A manual fill response is a known code that makes no text.
            GenerateFromFile("ALL_OMSResponse_20260107.dat", Record(4, 25082, new byte[8]));

            // The unhandled list is named by today's date, not by the day files' date. MsgLength:8
            // comes from the eight-byte payload.
            string sUnhandled = File.ReadAllText(Path.Combine(sLogsFolder, "LW_UnHandledMsgTypes_" + DateTime.Now.ToString("yyyyMMdd") + ".dat"));
            Assert.That(sUnhandled, Is.StringContaining("MsgType:OMSRequest\tMsgCode:12345\tMsgLength:8\t"));
            Assert.That(sUnhandled, Is.Not.StringContaining("MsgCode:25082\t"));
        }

        [Test]
        public void Job5_FromFile_MissingFileAnswersFalseWithItsMessage()
        {
            string sGenerated = string.Empty;

            Assert.That(Receiver.ReadAndGenerateLogFiles(Path.Combine(sLogsFolder, "ALL_NetNetRequest_19990101.dat"), ref sGenerated), Is.False);
            Assert.That(sGenerated, Is.StringContaining("ALL_NetNetRequest_19990101.dat"));
        }
    }
}
