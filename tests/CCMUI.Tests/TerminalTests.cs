using System.Data;
using System.Linq;
using System.Threading.Tasks;

using CCMBusiness;
using CCMCommunication;
using CCMCommunication.SerializeClass;
using CCMEntities;
using Terminal = CCMTerminal.Terminal;
using GaldaRio;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>Two stand-in terminals (stubs/Terminal) against the server's CommunicationProcessing.</summary>
    [Collection("CCMSocket")]
    public class TerminalTests
    {
        [Fact]
        public async Task TwoTerminalsAreListedACustomerLogsInAndOutOnOneAndTheIdleOneIsShutDown()
        {
            TestDatabase.Open();
            CustomerEntity customer = new CustomerEntity { CustomerName = "Terminal Person", CustomerTypeId = 1, CustomerTypeStatus = true, Active = true, DOB = System.DateTime.MinValue };
            Assert.Equal(CProcessingStatus.Status.Success, CustomerBO.insert(customer).ProcessingStatus);
            CustomerLoginBO.insert(new CustomerLoginEntity { CustomerId = customer.CustomerId, LoginId = "terminalperson", Pwd = "pw", Active = true, SubmitDt = System.DateTime.Now, UpdateDatetime = System.DateTime.Now });

            CommunicationProcessing.TCPListen = LiveServiceTests.FreePort();
            CommunicationProcessing communication = CommunicationProcessing.GetObject();
            ClassMap.DoMapping();
            communication.StartServer();
            try
            {
                using (Terminal busy = new Terminal("term-busy", "127.0.0.1", CommunicationProcessing.TCPListen))
                using (Terminal idle = new Terminal("term-idle", "127.0.0.1", CommunicationProcessing.TCPListen))
                {
                    Assert.NotNull(busy.Next("HANDSHAKE"));
                    Assert.NotNull(idle.Next("HANDSHAKE"));
                    string[] listed = TerminalBO.GetTerminals(null).Rows.Cast<DataRow>().Select(row => row["TerminalName"].ToString()).ToArray();
                    Assert.Contains("TERM-BUSY", listed);
                    Assert.Contains("TERM-IDLE", listed);

                    busy.Login(Communication.COMMAND_LOGIN, new SerializeCustomerLogin { LoginId = "terminalperson", Pwd = "pw" });
                    Assert.NotNull(busy.Next("LOGINCONFIRMED"));
                    Assert.Equal(customer.CustomerId, busy.CustomerId);
                    Assert.Equal(1, TempSessionBO.getCount(string.Format("CustomerId = {0} AND TerminalName = 'TERM-BUSY'", customer.CustomerId)));
                    Assert.Equal(1, CustomerSessionTerminalBO.getCount(string.Format("TerminalName = 'TERM-BUSY' AND CustomerSessionId IN (SELECT CustomerSessionId FROM tCustomerSession WHERE CustomerId = {0})", customer.CustomerId)));

                    // A guest's logout bills the session and leaves it for the operator, whose close ends it.
                    busy.Logout();
                    Assert.False(Assert.IsType<SerializeCustomerLogout>(busy.Next("LOGOUT")).CloseSession);
                    Assert.Equal(1, TempSessionBO.getCount(string.Format("CustomerId = {0} AND SessionStatus = 'Logout'", customer.CustomerId)));
                    Assert.True(InvoiceBO.getCount(string.Format("CustomerId = {0}", customer.CustomerId)) > 0);
                    TempSessionBO.CloseSession(customer.CustomerId, "TERM-BUSY", null);
                    Assert.Equal(0, TempSessionBO.getCount(string.Format("CustomerId = {0}", customer.CustomerId)));

                    Task<bool> shutdown = Task.Run(() => CCMAppToolBO.Shutdown("TERM-IDLE"));
                    SerializeCCMAppTool tool = Assert.IsType<SerializeCCMAppTool>(idle.Next("SYSTEMTOOL"));
                    Assert.Equal((int)CCMAppToolBO.AppCommand.Shutdown, tool.AppCommand);
                    Assert.True(await shutdown);
                }
            }
            finally
            {
                communication.StopServer();
            }
        }
    }
}
