/*
 * NUnit tests that drive the log writer against SQL Server and check what lands in its tables and
 * files. TableRows reads a table ordered by nSrNo, and WaitForRows polls it until a message code
 * appears. ArchiveRow bulk-copies a row straight into an archive table, and UnCompressed inflates
 * a stored MsgData column so it can be compared with the bytes that were sent. The tests share
 * static settings on Receiver and CommonFunctions, the config file and the form's controls, so
 * tests that change them put them back in finally blocks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;

namespace LogWriter.Tests
{
    public partial class LogWriterJobs
    {
        #region Tables
        /// <summary>
        /// The table name is joined into the SQL text, so it must be one of the known table names.
        /// The nolock hint lets the read go ahead without waiting on rows that are still being
        /// written.
        /// </summary>
        DataRow[] TableRows(string sTable)
        {
            DataSet oData = new DataSet();
            // Fill opens the closed connection itself and closes it again, so no explicit Open is
            // needed here.
            using (SqlConnection oConnection = new SqlConnection(Receiver.sConnectionString))
                new SqlDataAdapter("SELECT * FROM " + sTable + " (nolock) order by nSrNo", oConnection).Fill(oData);
            return oData.Tables[0].Rows.Cast<DataRow>().ToArray();
        }

        DataRow[] WaitForRows(string sTable, short nMsgCode)
        {
            // Tries up to 100 times with 50 ms pauses, roughly 5 seconds plus query time, because
            // the row may not be there yet when the test arrives.
            for (int i = 0; i < 100; i++)
            {
                DataRow[] arrRows = TableRows(sTable).Where(r => Convert.ToInt16(r["MsgCode"]) == nMsgCode).ToArray();
                if (arrRows.Length > 0)
                    return arrRows;
                System.Threading.Thread.Sleep(50);
            }
            // Returns an empty array instead of throwing, so a caller's Length assertion reports
            // the missing row.
            return new DataRow[0];
        }

        // An archived row, put in the way the tables are filled: through SqlBulkCopy.
        void ArchiveRow(string sTable, stLogData oRecord)
        {
            DataTable oRows = new DataTable(sTable);
            // SqlBulkCopy with no ColumnMappings pairs these columns with the table's columns by
            // position, so their order must follow the table's.
            oRows.Columns.Add("dTimeStamp", typeof(DateTime));
            oRows.Columns.Add("TimeStamp", typeof(long));
            oRows.Columns.Add("MsgCode", typeof(short));
            oRows.Columns.Add("ErrorCode", typeof(short));
            oRows.Columns.Add("MsgLength", typeof(short));
            oRows.Columns.Add("nMsgType", typeof(short));
            oRows.Columns.Add("nMsgDataType", typeof(short));
            oRows.Columns.Add("MsgData", typeof(byte[]));
            // MsgData goes in exactly as given, with no compression step here.
            oRows.Rows.Add(DateTime.Now, oRecord.TimeStamp, oRecord.MsgCode, oRecord.ErrorCode, oRecord.MsgLength, oRecord.nMsgType, oRecord.nMsgDataType, oRecord.MsgData);
            using (SqlConnection oConnection = new SqlConnection(Receiver.sConnectionString))
            {
                oConnection.Open();
                SqlBulkCopy oCopy = new SqlBulkCopy(oConnection);
                oCopy.DestinationTableName = sTable;
                oCopy.WriteToServer(oRows);
            }
        }

        /// <summary>
        /// Uses CommonFunctions.UnCompressValue, which throws if the column does not hold Deflate
        /// data.
        /// </summary>
        static byte[] UnCompressed(DataRow oRow)
        {
            object oCompressed = oRow["MsgData"], oPlain;
            CommonFunctions.UnCompressValue(ref oCompressed, out oPlain, true);
            return (byte[])oPlain;
        }
        #endregion

        [Test]
        public void Job1_Start_WithoutDatabaseDBUpdateIsOffAndSavedAsN()
        {
            string sConnection = Receiver.sConnectionString;
            CommonFunctions.isDBTableExists = false;
            // Port 1 on the loopback address with a 2-second timeout makes the connection attempt
            // fail quickly.
            Receiver.sConnectionString = "Data Source=127.0.0.1,1;Connect Timeout=2;User ID=sa;Password=x;";
            try
            {
                Receiver.InitializeDBBulkInsert();

                Assert.That(CommonFunctions.isDBUpdate, Is.False);
                Assert.That(CommonFunctions.isDBTableExists, Is.False);
                Assert.That(File.ReadAllText(sConfigPath), Is.StringContaining("LOGWRITERDBUPDATENEW=\"N\""));
            }
            finally
            {
                Receiver.sConnectionString = sConnection;
                // Turns database updates back on and writes Y into the config file again, so later
                // tests start from the enabled state.
                Receiver.sDBUpdateFromXML = "Y";
                Receiver.InitializeDBBulkInsert();
                new DBConfig().UpdateDBUpdateInXML(sConfigPath, "Y");
            }
        }

        [Test]
        public void Job3_DBUpdate_ReceivedRecordLandsInItsTable()
        {
            // Precondition: the status list must already show database updates as on.
            Assert.That(ListLines(), Has.Some.StringEnding("  DB Update : True"));

            SendFromGateway(3, 30301, LogonRequest("secret"));

            DataRow[] arrRows = WaitForRows("tbl_ALL_OMSRequest", 30301);
            Assert.That(arrRows.Length, Is.EqualTo(1));
            Assert.That(Convert.ToInt16(arrRows[0]["nMsgType"]), Is.EqualTo(3));
            Assert.That(Convert.ToInt16(arrRows[0]["nMsgDataType"]), Is.EqualTo(1));
            Assert.That(UnCompressed(arrRows[0]), Is.EqualTo(LogonRequest("secret")));
        }

        [Test]
        public void Job3_DBUpdate_RowTheServerRejectsDoesNotBlockLaterRows()
        {
            BulkInsert oBulkInsert = Field<BulkInsert>(Receiver, "BulkInsert_AllNetNetResponse");
            // A 9000-byte record is used to make the commit fail; the next row sent must still be
            // stored.
            oBulkInsert.CollectBulkItem(Record(2, 30007, new byte[9000]));
            Assert.That(oBulkInsert.PerformBulkInsert(), Is.EqualTo(BulkInsertConstant.CommitFailed));

            SendFromGateway(2, 30008, new byte[8]);

            Assert.That(WaitForRows("tbl_ALL_NetNetResponse", 30008).Length, Is.EqualTo(1));
        }

        [Test]
        public void Job3_DBUpdate_ChatErrorWithErrCode802IsNotSaved()
        {
            // Sends ErrCode 802 first and then 5, and expects only the second to be stored.
            foreach (short nErrCode in new short[] { 802, 5 })
            {
                tagJcsErrMessage oError = new tagJcsErrMessage();
                oError.MsgCode = 10004;
                oError.ErrCode = nErrCode;
                SendFromGateway(4, 10004, CommonFunctions.StructToByte(oError, typeof(tagJcsErrMessage)));
            }

            DataRow[] arrRows = WaitForRows("tbl_ALL_OMSResponse", 10004);
            Assert.That(arrRows.Length, Is.EqualTo(1));
            Assert.That(((tagJcsErrMessage)CommonFunctions.BytesToStruct(UnCompressed(arrRows[0]), typeof(tagJcsErrMessage))).ErrCode, Is.EqualTo(5));
        }

        [Test]
        public void Job4_DBUpdateBox_UntickSavesNAndStopsInserts()
        {
            CheckBox oDBUpdate = Field<CheckBox>("chkDBUpdate");
            try
            {
                // Changing Checked raises the box's change handler, which the asserts below check
                // through the config file, the status list and the tables.
                oDBUpdate.Checked = false;

                Assert.That(File.ReadAllText(sConfigPath), Is.StringContaining("LOGWRITERDBUPDATENEW=\"N\""));
                Assert.That(ListLines().Last(), Is.StringEnding("  DB Update : False"));
                SendFromGateway(5, 30006, new byte[8]);
                // Polls for up to 5000 ms every 50 ms: with inserts off, the record must still
                // reach the message-code file.
                Assert.That(() => ReadShared(TodayFile("ALL_MsgCodes_")), Is.StringContaining("MsgCode:30006\t").After(5000, 50));
                Assert.That(TableRows("tbl_ALL_BCastRequest"), Is.Empty);
            }
            finally
            {
                oDBUpdate.Checked = true;
            }
        }

        // Runs Generate Log Files from the database with the dialog set to the given choice.
        void GenerateFromDB(bool bFromArchive, params int[] arrTypes)
        {
            WhenFormOpens(f => f is GenerateLogFile, f =>
            {
                CheckedListBox oTypes = Field<CheckedListBox>(f, "chkLstBxFileTypes");
                // Starts at index 1, so item 0 is left as it was; each other item is ticked only
                // if its index is in arrTypes.
                for (int i = 1; i < oTypes.Items.Count; i++)
                    oTypes.SetItemChecked(i, arrTypes.Contains(i));
                Field<CheckBox>(f, "chkFromLogTables").Checked = bFromArchive;
                Field<DateTimePicker>(f, "dtFrom").Value = DateTime.Today;
                Field<DateTimePicker>(f, "dtTo").Value = DateTime.Now;
                Field<Button>(f, "btnOK").PerformClick();
            });
            // Registered above before this click, because the click is what opens the dialog.
            Call("btnGenerateLogFiles_Click", null, EventArgs.Empty);
        }

        [Test]
        public void Job6_FromDB_CurrentAndArchiveRowsOrNoDataFound()
        {
            stLogData oArchived = Record(3, 30301, LogonRequest("archived"));
            // Current ticks fall inside the Today-to-Now range that GenerateFromDB sets.
            oArchived.TimeStamp = DateTime.Now.Ticks;
            ArchiveRow("tbl_LogALL_OMSRequest", oArchived);
            int nLines = ListLines().Length;

            GenerateFromDB(false, 3, 6);
            GenerateFromDB(true, 3, 6);

            // Substring(21) drops the first 21 characters of each new list line, leaving only the
            // message text.
            string[] arrNew = ListLines().Skip(nLines).Select(l => l.Substring(21)).ToArray();
            // Two runs with two types each give four lines: types 3 and 6 for current data, then
            // again for the archive.
            Assert.That(arrNew.Length, Is.EqualTo(4));
            Assert.That(arrNew[0], Is.StringStarting("Successful. Path: ").And.StringContaining("OMS_REQUEST_" + DateTime.Now.ToString("yyyyMMdd") + "_"));
            Assert.That(arrNew[1], Is.EqualTo("No Data Found : BCastResponse"));
            Assert.That(arrNew[2], Is.StringStarting("Successful. Path: "));
            Assert.That(arrNew[3], Is.EqualTo("No Data Found : Archive : BCastResponse"));
            // Substring(18) removes "Successful. Path: ", which is exactly 18 characters, leaving
            // the file path.
            Assert.That(File.ReadAllText(arrNew[0].Substring(18)), Is.StringContaining("MsgCode:30301 ErrorCode:0 MsgType:0 Password:****** NewPassword:"));
            // The archived password "archived" shows as eight stars, one per character, while the
            // current row shows six.
            Assert.That(File.ReadAllText(arrNew[2].Substring(18)), Is.StringContaining("MsgCode:30301 ErrorCode:0 MsgType:0 Password:******** NewPassword:"));
        }

        [Test]
        public void Job6_Dialog_RefusesFromAfterToAndAnEmptyChoice()
        {
            using (GenerateLogFile oDialog = new GenerateLogFile())
            {
                oDialog.Show(oForm);
                // A From date after To must be refused: the dialog stays open and nFromTicks stays
                // 0.
                Field<DateTimePicker>(oDialog, "dtFrom").Value = DateTime.Today.AddDays(1);
                AnswerMessageBox("OK");
                Field<Button>(oDialog, "btnOK").PerformClick();

                Assert.That(oDialog.Visible, Is.True);
                Assert.That(oDialog.nFromTicks, Is.EqualTo(0));

                Field<DateTimePicker>(oDialog, "dtFrom").Value = DateTime.Today;
                AnswerMessageBox("OK");
                Field<Button>(oDialog, "btnOK").PerformClick();

                Assert.That(oDialog.Visible, Is.True);
                // The dates are now valid, yet the dialog still stays open because no file type is
                // ticked, so sFileType stays empty.
                Assert.That(oDialog.sFileType, Is.Empty);
            }
        }
    }
}
