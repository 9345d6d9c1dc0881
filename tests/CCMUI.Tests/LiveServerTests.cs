using System;
using System.Configuration;
using CCMService.CafeRegistration;
using CCMService.LiveServer;
using CCMService.LiveSync;
using CCMService.ValueTypeClasses;
using GaldaRio;
using GaldaRio.Data;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>
    /// The live server stand-in (stubs/LiveServer) for one test, where the tests' LiveServerURL setting points
    /// the program's calls (the "LiveServer" collection keeps the tests that listen there one after another).
    /// </summary>
    public sealed class TestLiveServer : IDisposable
    {
        public readonly CCMLiveServer.LiveServer Server = new CCMLiveServer.LiveServer(ConfigurationManager.AppSettings["LiveServerURL"]);

        public TestLiveServer()
        {
            Server.Start();
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [Collection("LiveServer")]
    public class LiveServerTests
    {
        [Fact]
        public void LiveSyncSendsTheQueuedItemAndTheServerAnswersItSynced()
        {
            COleDbHelper db = TestDatabase.Open();
            // A queue type of the first priority whose request is the row of tEWS named by the queued object id.
            db.ExecuteQuery("INSERT INTO tSystemObjectType (ServiceRequstID, Query, Priority) SELECT 904, 'SELECT EWSId, Message FROM tEWS WHERE EWSId = ##', 1 WHERE NOT EXISTS (SELECT 1 FROM tSystemObjectType WHERE ServiceRequstID = 904)");
            int ewsId = db.ExecuteQueryWithIdentity("INSERT INTO tEWS (EWSNo, ModuleName, FunctionName, Message, SubmitDt) VALUES (1, 'M', 'F', 'queued for the live server', now())", "Select @@Identity");
            int syncId = db.ExecuteQueryWithIdentity("INSERT INTO tSystemObjectSync (ServiceRequstID, SystemObjectID, CreationDt, Active) VALUES (904, '" + ewsId + "', now(), True)", "Select @@Identity");
            string xmlData, status;
            CProcessingStatus sent;

            using (TestLiveServer live = new TestLiveServer())
            {
                sent = QueueManager.Synchrize("10", "1", "1", "1", string.Empty, "CAFE1", "KEY1", out xmlData, out status);
                Assert.Contains(live.Server.Received("LiveSync"), post => post.Fields["XMLData"].Contains("queued for the live server"));
            }

            Assert.Equal(CProcessingStatus.Status.Success, sent.ProcessingStatus);
            Assert.Equal("Success", status);
            Assert.Contains("<SystemObjectSyncID>" + syncId + "</SystemObjectSyncID>", xmlData);
        }

        [Fact]
        public void AnErrorReportReachesTheLiveServer()
        {
            string status;
            EWSParameter report = new EWSParameter { CafeCode = "CAFE1", CafeKey = "KEY1", PID = "5", ServerID = "1", CityID = "1", Message = "disk full", ModuleName = "Backup", FunctionName = "Run" };

            using (TestLiveServer live = new TestLiveServer())
            {
                RealTimeSync.RealTimeEWS(report, out status);
                Assert.Contains(live.Server.Received("RealTimeEWS"), post => post.Fields["Message"] == "disk full" && post.Fields["ModuleName"] == "Backup");
            }

            Assert.Equal("Success", status);
        }

        [Fact]
        public void TheCafeStatusCallIsRefused()
        {
            string newCafeCode, cafeStatus, registrationStatus, isEmailActivation;
            int days;
            CProcessingStatus result;

            using (TestLiveServer live = new TestLiveServer())
            {
                result = GetCafeCodeStatus.CheckCafeCodeStatus("CAFE1", out newCafeCode, out cafeStatus, out days, out registrationStatus, out isEmailActivation);
                Assert.Contains(live.Server.Received("GetCafeStatus"), post => post.Fields["CafeCode"] == "CAFE1");
            }

            Assert.NotEqual(CProcessingStatus.Status.SUCCESS, result.ProcessingStatus);
            Assert.Equal(string.Empty, cafeStatus);
        }
    }
}
