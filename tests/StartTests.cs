/*
 * Checks start-up. The window title and the queue name are both built from the config's user id
 * 1001 and port 7013. The tests also check that the log folder exists and the started line is
 * present, and how the config reader handles a hex password and a missing DB update flag.
 */
using System;
using System.IO;
using NUnit.Framework;

namespace LogWriter.Tests
{
    public partial class LogWriterJobs
    {
        [Test]
        public void Job1_Start_JoinsTheQueueFromConfigAndReportsStarted()
        {
            Assert.That(oForm.Text, Is.EqualTo("NetNetGateway LogWriter [1001]  [7013]  [C] [1.11] "));
            Assert.That(IPCSharedMemory.sQueueName, Is.EqualTo(".\\private$\\NetNetGateway_Logging10017013"));
            Assert.That(Directory.Exists(sLogsFolder));
            Assert.That(ListLines()[ListLines().Length - 1], Is.StringEnding("  NetNetGateway LogWriter Started Successfully..."));
            // The receiver's queue worker must not keep the program alive once the window is gone.
            Assert.That(Field<System.Threading.Thread>(Field<AutoQueue>(Receiver, "IPCDataSender"), "m_InQDrainer").IsBackground, Is.True);
        }

        [Test]
        public void Job1_Start_ConfigHexPasswordDecodedAndMissingDBUpdateFlagSavedAsN()
        {
            string sPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config_NoFlag.xml");
            // A copy of the config gets a hex-encoded password and loses the DB update flag. This
            // runs both repair paths in the reader without changing the shared config.
            File.WriteAllText(sPath, File.ReadAllText(sConfigPath)
                .Replace("PWD=\"LogWriter\"", "PWD=\"0x58587365637265745858\"")
                .Replace("LOGWRITERDBUPDATENEW=\"Y\"", ""));
            Assert.That(File.ReadAllText(sPath), Is.Not.StringContaining("LOGWRITERDBUPDATENEW"));
            DBConfig oConfig = new DBConfig();

            oConfig.ReadXML_NetNetGateway(sPath);

            Assert.That(oConfig.Password, Is.EqualTo("secret"));
            Assert.That(oConfig.DBServer, Is.EqualTo("127.0.0.1,11433"));
            Assert.That(oConfig.sOCUserId + "/" + oConfig.sOCPort, Is.EqualTo("1001/7013"));
            // Reading the config writes the missing flag back into the file as N.
            Assert.That(File.ReadAllText(sPath), Is.StringContaining("LOGWRITERDBUPDATENEW=\"N\""));
        }
    }
}
