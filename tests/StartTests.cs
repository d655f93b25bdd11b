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
        }
    }
}
