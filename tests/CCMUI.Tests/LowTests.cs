/*
 * Checks two low layers the screens rest on. The first class feeds sample values through the
 * GaldaRio conversion and validation helpers. It pins the rule that an unreadable or missing value
 * reads as its type's MinValue, and that such a value is written back to SQL as the bare word
 * Null. The second class starts a CCMSocket server on a free loopback port and talks to it over a
 * plain TcpClient. It checks the wire format (a six-digit ASCII byte count, then the UTF-8 body),
 * the raw KNOCK reply, the sender address and the Disconnected event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CCMNetwork;
using GaldaRio.Data;
using GaldaRio.DataType;
using Xunit;

namespace CCMUI.Tests
{
    public class GaldaRioConversionTests
    {
        /// <summary>
        /// convertDBTo returns object, so each expected value must be of the same boxed type: 12
        /// must come back as an int, 2.5 as a double and true as a bool, or Assert.Equal fails.
        /// </summary>
        [Fact]
        public void CDBUtilsReadsDatabaseValuesAndLeavesMinValueForWhatItCannotRead()
        {
            // The enum holds several spellings of one type (Integer, INTEGER, Int32), and each is
            // exercised so that none drifts to a different conversion.
            Assert.Equal(12, CDBUtils.convertDBTo("12", CDBUtils.DataType.Integer));
            Assert.Equal(1, CDBUtils.convertDBTo(true, CDBUtils.DataType.INTEGER));
            // Text that is not a number gives the int.MinValue sentinel rather than an exception;
            // the write side turns that sentinel into Null, as the next test shows.
            Assert.Equal(int.MinValue, CDBUtils.convertDBTo("abc", CDBUtils.DataType.Integer));
            Assert.Equal(int.MinValue, CDBUtils.convertDBTo(DBNull.Value, CDBUtils.DataType.Int32));
            // CreditDAL casts Tinyint reads to int.
            Assert.Equal(7, (int)CDBUtils.convertDBTo(7L, CDBUtils.DataType.Tinyint));
            // DBNull read as text becomes the empty string, not null.
            Assert.Equal(string.Empty, CDBUtils.convertDBTo(DBNull.Value, CDBUtils.DataType.TEXT));
            Assert.Equal(true, CDBUtils.convertDBTo("True", CDBUtils.DataType.Bool));
            // Only text that parses as a boolean counts as true. "yes" does not parse, so it gives
            // false rather than a sentinel.
            Assert.Equal(false, CDBUtils.convertDBTo("yes", CDBUtils.DataType.BOOLEAN));
            Assert.Equal(double.MinValue, CDBUtils.convertDBTo("n/a", CDBUtils.DataType.Double));
            // 2.5.ToString() uses the current culture, so the text carries that culture's decimal
            // separator and the round trip does not depend on '.' being the separator.
            Assert.Equal(2.5, CDBUtils.convertDBTo(2.5.ToString(), CDBUtils.DataType.DOUBLE));
            DateTime submitted = new DateTime(2026, 3, 4, 15, 6, 7);
            Assert.Equal(submitted, CDBUtils.convertDBTo(submitted, CDBUtils.DataType.DATETIME));
            // Unparseable text gives DateTime.MinValue, the same sentinel that
            // convertDateToDBString writes as Null.
            Assert.Equal(DateTime.MinValue, CDBUtils.convertDBTo("not a date", CDBUtils.DataType.Date));
        }

        /// <summary>
        /// Covers the write side: each helper turns a value into SQL literal text, and a MinValue
        /// sentinel or empty text becomes the bare word Null.
        /// </summary>
        [Fact]
        public void CDBUtilsWritesNullForMinValuesAndQuotesText()
        {
            // The text is trimmed and its single quote is doubled before it is wrapped in quotes,
            // so " it's " becomes 'it''s'.
            Assert.Equal("'it''s'", CDBUtils.convertTextToDBString(" it's "));
            // The same helper also works as an extension method on string.
            Assert.Equal("'Terminal1'", "Terminal1".convertTextToDBString());
            // Empty and null text both write as Null, so a blank field becomes SQL Null rather
            // than ''.
            Assert.Equal("Null", CDBUtils.convertTextToDBString(string.Empty));
            Assert.Equal("Null", CDBUtils.convertTextToDBString(null));
            Assert.Equal("42", CDBUtils.convertIntegerToDBString(42));
            // Round trip: unreadable text reads as int.MinValue, and that value writes back as
            // Null.
            Assert.Equal("Null", CDBUtils.convertIntegerToDBString((int)CDBUtils.convertDBTo("abc", CDBUtils.DataType.Integer)));
            Assert.Equal("Null", CDBUtils.convertDoubleToDBString(double.MinValue));
            Assert.Equal("Null", CDBUtils.convertDateToDBString(DateTime.MinValue));
            DateTime submitted = new DateTime(2026, 3, 4, 15, 6, 7);
            // The date is quoted using DateTime's default ToString, so the literal follows the
            // current culture's format.
            Assert.Equal("'" + submitted + "'", CDBUtils.convertDateToDBString(submitted));
        }

        /// <summary>
        /// StringUtils gives cell values the same sentinels: int.MinValue and double.MinValue stand
        /// for no value, and each formats back as the empty string.
        /// </summary>
        [Fact]
        public void StringUtilsConvertsCellValuesWithMinValueForNoValue()
        {
            Assert.Equal(12, ((object)"12").ObjectToInteger());
            Assert.Equal(int.MinValue, DBNull.Value.ObjectToInteger());
            Assert.Equal(int.MinValue, StringUtils.StringToInteger(string.Empty));
            // In the reverse direction a MinValue formats as empty text, so a missing number shows
            // as a blank.
            Assert.Equal(string.Empty, StringUtils.IntegerToString(int.MinValue));
            Assert.Equal(2.5, 2.5.ToString().StringToDouble());
            Assert.Equal(double.MinValue, StringUtils.StringToDouble(null));
            Assert.Equal(string.Empty, double.MinValue.DoubleToString());
            // A boxed 1 reads as true, and DBNull reads as false rather than raising an error.
            Assert.True(((object)1).ObjectToBool());
            Assert.False(DBNull.Value.ObjectToBool());
            Assert.Equal(string.Empty, DBNull.Value.objectToString());
            DateTime submitted = new DateTime(2026, 3, 4, 15, 6, 7);
            Assert.Equal(submitted, ((object)submitted).ObjectToDateTime());
            // ObjectToDate keeps only the date part and drops the time.
            Assert.Equal(submitted.Date, StringUtils.ObjectToDate(submitted));
            Assert.Equal(DateTime.MinValue, DBNull.Value.ObjectToDateTime());
            // The expected text puts the month first and uses a 12-hour clock with an AM/PM
            // marker, so 15:06:07 comes out as 03:06:07 PM.
            Assert.Equal("03/04/2026 03:06:07 PM", StringUtils.DateTimeToString(submitted));
        }

        /// <summary>
        /// Each screen's rules are a Hashtable from rule key to message. Keys from two different
        /// enums and plain string constants all work with the same validators. A failed rule's
        /// message comes back followed by Environment.NewLine; when all rules pass, the result is
        /// the empty string.
        /// </summary>
        [Fact]
        public void ScreenValidationKeysReachTheValidationRules()
        {
            // The quantity check of the sale screen.
            Hashtable quantity = new Hashtable
            {
                { UtilityClass.ValidationType.REQUIRED, "required" },
                { UtilityClass.ValidationType.IS_INTEGER, "integer" },
                { UtilityClass.ValidationType.NO_ZERO_VALUE, "zero" }
            };
            // A lone space counts as empty, so REQUIRED fails. The limit of double.MaxValue is
            // never reached.
            Assert.Equal("required" + Environment.NewLine, UtilityClass.ValidateNumberField(quantity, " ", double.MaxValue));
            // 2.5 is a number but not an integer, so only the IS_INTEGER message comes back.
            Assert.Equal("integer" + Environment.NewLine, UtilityClass.ValidateNumberField(quantity, "2.5", double.MaxValue));
            // 0 passes REQUIRED and IS_INTEGER and fails only NO_ZERO_VALUE.
            Assert.Equal("zero" + Environment.NewLine, UtilityClass.ValidateNumberField(quantity, "0", double.MaxValue));
            // 3 passes every rule, which gives the empty string.
            Assert.Equal(string.Empty, UtilityClass.ValidateNumberField(quantity, "3", double.MaxValue));

            // The price check of the ticket screen.
            Hashtable price = new Hashtable
            {
                { UtilityClass.ValidationTypes.INVALIDNUMBER, "number" },
                { UtilityClass.ValidationTypes.INVALIDDECIMAL, "decimals" },
                { UtilityClass.ValidationTypes.EXCEEDMAXLENGTH, "too large" }
            };
            // 1a is not a number. Only that rule's message is returned, so one failure gives one
            // message.
            Assert.Equal("number" + Environment.NewLine, UtilityClass.ValidateNumberField(price, "1a", 100));
            // 1.234 has more decimal places than the rule allows. The limit of 100000 is set high
            // so that the size rule does not also fail.
            Assert.Equal("decimals" + Environment.NewLine, UtilityClass.ValidateNumberField(price, "1.234", 100000));
            // 100.5 has a valid single decimal but is over the limit of 100, so only the
            // EXCEEDMAXLENGTH message reports.
            Assert.Equal("too large" + Environment.NewLine, UtilityClass.ValidateNumberField(price, "100.5", 100));

            // The backup path check of the backup screen.
            Hashtable path = new Hashtable { { UtilityClass.EmptyErrMsgKey, "blank" }, { UtilityClass.LengthErrMsgKey, "long" } };
            // The last two arguments bound the length, here 1 to 5, so an empty path reports the
            // message stored under EmptyErrMsgKey.
            Assert.Equal("blank" + Environment.NewLine, UtilityClass.ValidateStringField(path, "", 1, 5));
            // /backups has 8 characters, over the maximum of 5, so the length message comes back.
            Assert.Equal("long" + Environment.NewLine, UtilityClass.ValidateStringField(path, "/backups", 1, 5));

            // An invoice dated after today is refused; a ticket expiring before today is refused.
            DateTime today = new DateTime(2026, 3, 4);
            // degreater is true only when the first date is after the second. Tomorrow against
            // today is true, and today against today is false.
            Assert.True(UtilityClass.CompareDate(today.AddDays(1), today, UtilityClass.DateCheckComparator.degreater));
            Assert.False(UtilityClass.CompareDate(today, today, UtilityClass.DateCheckComparator.degreater));
            // LessThanCurrentDate is true for a date before the reference day.
            Assert.True(UtilityClass.CompareDate(today.AddDays(-1), today, UtilityClass.DateCheckComparator.LessThanCurrentDate));
        }
    }

    /// <summary>
    /// Both test classes join the xUnit collection CCMSocket, so these socket tests do not run in
    /// parallel with each other or with the server tests in MiniTests.
    /// </summary>
    [Collection("CCMSocket")]
    public class CCMNetworkFramingTests
    {
        /// <summary>
        /// Asks the OS for a free port by binding to port 0 on loopback, reads the port it was
        /// given, and releases it for the server under test to take.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Builds one frame in the server's format: the body's UTF-8 byte count as six zero-padded
        /// ASCII digits, then the body. For example, a 45-byte message goes out as 000045 followed
        /// by its bytes.
        /// </summary>
        private static void WriteFramed(NetworkStream stream, string message)
        {
            byte[] body = Encoding.UTF8.GetBytes(message);
            byte[] header = Encoding.ASCII.GetBytes(body.Length.ToString("D6"));
            byte[] frame = new byte[header.Length + body.Length];
            header.CopyTo(frame, 0);
            body.CopyTo(frame, header.Length);
            stream.Write(frame, 0, frame.Length);
        }

        /// <summary>
        /// A single Read can return fewer bytes than asked for, so this loops until count bytes
        /// have arrived. A Read of 0 means the server closed the connection, and that fails the
        /// test instead of looping forever.
        /// </summary>
        private static byte[] ReadExactly(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                Assert.True(n > 0, "connection closed");
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// Runs one conversation against a fresh server. It connects a loopback client and passes
        /// the lambda the server, the client's stream, the client's own endpoint text (the name
        /// SendDataToClient takes), the list of received messages, and an event set on each
        /// arrival. The server is stopped in finally, so a failed assertion does not leave the port
        /// bound.
        /// </summary>
        private static void Converse(Action<CCMSocket, NetworkStream, string, List<string>, AutoResetEvent> conversation)
        {
            int port = FreePort();
            CCMSocket server = new CCMSocket(port);
            List<string> received = new List<string>();
            AutoResetEvent arrived = new AutoResetEvent(false);
            string sender = null;
            // The handler runs apart from the test thread, so the list and the sender are updated
            // under a lock before the waiting test is signalled.
            server.DataReceived += (data, ipAddress) =>
            {
                lock (received) { received.Add(data); sender = ipAddress; }
                arrived.Set();
            };
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    NetworkStream stream = client.GetStream();
                    // The 20-second read timeout keeps ReadExactly from hanging if the server
                    // never replies.
                    stream.ReadTimeout = 20000;
                    conversation(server, stream, client.Client.LocalEndPoint.ToString(), received, arrived);
                    // The server must report every message as coming from this client's endpoint
                    // text, the same string used to address replies.
                    Assert.Equal(client.Client.LocalEndPoint.ToString(), sender);
                }
            }
            finally
            {
                server.StopServer();
            }
        }

        [Fact]
        public void MessagesAreFramedWithSixDigitByteLength()
        {
            Converse((server, stream, terminal, received, arrived) =>
            {
                string login = "<Message><Command>LOGIN</Command><Name>Zoë</Name></Message>";
                WriteFramed(stream, login);
                Assert.True(arrived.WaitOne(20000));
                Assert.Equal(new[] { login }, received.ToArray());

                // The reply has 18 characters but 19 UTF-8 bytes, because its accented letter
                // takes two bytes. The header must therefore read 000019; a header counting
                // characters would say 000018 and cut the body short.
                Assert.True(server.SendDataToClient(terminal, "<Reply>Zoë</Reply>"));
                Assert.Equal("000019", Encoding.ASCII.GetString(ReadExactly(stream, 6)));
                Assert.Equal("<Reply>Zoë</Reply>", Encoding.UTF8.GetString(ReadExactly(stream, 19)));
            });
        }

        [Fact]
        public void AHeaderArrivingInTwoPartsIsReadWhole()
        {
            Converse((server, stream, terminal, received, arrived) =>
            {
                string login = "<Message><Command>LOGIN</Command></Message>";
                // This header counts characters, which equals the byte count only because this
                // message is plain ASCII.
                byte[] frame = Encoding.UTF8.GetBytes(login.Length.ToString("D6") + login);
                // Only three of the six header digits are sent, followed by a pause. The server
                // therefore sees a partial header in one read and must wait for the rest instead
                // of parsing three digits.
                stream.Write(frame, 0, 3);
                Thread.Sleep(500);
                stream.Write(frame, 3, frame.Length - 3);
                Assert.True(arrived.WaitOne(20000));
                Assert.Equal(new[] { login }, received.ToArray());
            });
        }

        [Fact]
        public void KnockIsAnsweredRawAndNotPassedOn()
        {
            Converse((server, stream, terminal, received, arrived) =>
            {
                WriteFramed(stream, "<Message><Command>KNOCK</Command></Message>");
                // KNOCK is answered with the five raw bytes KNOCK and no length header.
                Assert.Equal("KNOCK", Encoding.UTF8.GetString(ReadExactly(stream, 5)));

                string logout = "<Message><Command>LOGOUT</Command></Message>";
                // If KNOCK had been passed on to DataReceived, received would hold two messages
                // and the equality below would fail.
                WriteFramed(stream, logout);
                Assert.True(arrived.WaitOne(20000));
                Assert.Equal(new[] { logout }, received.ToArray());
            });
        }

        [Fact]
        public void AClientThatLeavesBeforeSendingIsRemoved()
        {
            int port = FreePort();
            CCMSocket server = new CCMSocket(port);
            ManualResetEvent disconnected = new ManualResetEvent(false);
            server.Disconnected += ipAddress => disconnected.Set();
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // Disposing the client right after Connect closes the connection with nothing
                    // sent, and the server must still drop it.
                    client.Connect(IPAddress.Loopback, port);
                }
                // Disconnected is raised once the client is taken out of the server's list.
                Assert.True(disconnected.WaitOne(20000));
            }
            finally
            {
                server.StopServer();
            }
        }
    }
}
