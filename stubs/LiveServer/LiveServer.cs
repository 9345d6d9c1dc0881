// Stand-in for the live server (the maker's web services, which cannot be had here): a small HTTP program on
// 127.0.0.1 that answers the "<name>.aspx" posts of CCMService.Service.RequestService. It keeps what is posted
// (reports, synced queue items, customers) and answers from it in the JSON form the callers read
// ({"Status":"Success", ...}; tables as DataSet XML in "XMLData"). The registration, activation, cafe-code and
// cafe-status calls always refuse. Point the program at it with appSettings "LiveServerURL" in CCMUI.exe.config.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace CCMLiveServer
{
    public class LiveServer
    {
        public const string DefaultPrefix = "http://127.0.0.1:8090/";

        /// <summary>One post as it arrived: the page name and its fields.</summary>
        public class Post
        {
            public string Page;
            public Dictionary<string, string> Fields;
        }

        public class Customer
        {
            public string CustomerID, LoginID, Password, CustomerName, Email;
            // The details the customer search and details calls answer with.
            public string Phone, Gender, Address, OtherInformation, SecretQuestion, SecretAnswer;
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly List<Post> received = new List<Post>();
        private readonly Dictionary<string, Customer> customers = new Dictionary<string, Customer>(StringComparer.OrdinalIgnoreCase);
        private readonly DateTime noticeBoardDate = DateTime.Now;
        private int lastCustomerID;

        /// <summary>The URL white list it serves: company domain, other domain.</summary>
        public readonly List<string[]> WhiteList = new List<string[]>();

        public LiveServer(string prefix)
        {
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "LiveServer" }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>The posts that reached a page so far.</summary>
        public List<Post> Received(string page)
        {
            lock (received)
                return received.Where(post => string.Equals(post.Page, page, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        Answer(context);
                    }
                    catch (Exception exception)
                    {
                        // The caller went away or the server was stopped meanwhile.
                        Console.WriteLine("{0:u} not answered: {1}", DateTime.UtcNow, exception.Message);
                    }
                });
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string page = Path.GetFileNameWithoutExtension(context.Request.Url.AbsolutePath);
            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            Dictionary<string, string> fields = ParseFields(body);
            foreach (string key in context.Request.QueryString.AllKeys.Where(key => key != null))
                fields[key] = context.Request.QueryString[key];
            lock (received)
                received.Add(new Post { Page = page, Fields = fields });
            Console.WriteLine("{0:u} {1} {2}", DateTime.UtcNow, page, string.Join("&", fields.Select(field => field.Key + "=" + Shorten(field.Value))));
            string answer;
            string contentType = "application/json";
            try
            {
                answer = Handle(page, fields, ref contentType);
            }
            catch (Exception exception)
            {
                answer = Json("Status", "Fail", "Message", exception.Message);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer ?? string.Empty);
            context.Response.StatusCode = answer == null ? 404 : 200;
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private string Handle(string page, Dictionary<string, string> fields, ref string contentType)
        {
            switch (page)
            {
                // Reports the server keeps: up-time, SMS request, cafe usage, error reports (EWS), terminal counts,
                // versions after an update, revenue.
                case "ServerUptime":
                case "SendSMS":
                case "RealTimeCafeUsages":
                case "RealTimeEWS":
                case "ClientInstallationInformation":
                case "UpdateVersionAfterLiveUpdate":
                case "CafeRevenueServices":
                case "CafeDailyRevenueServices":
                    return Json("Status", "Success");
                case "LiveSync":
                    return LiveSync(fields);
                case "AddCustomerSync":
                    return AddCustomerSync(fields);
                case "PasswordVerification":
                    return PasswordVerification(fields);
                case "CheckLoginIDAvalibility":
                    return CheckLoginIDAvalibility(fields);
                case "UserRegistration":
                case "AddCustomer":
                    return AddCustomer(fields);
                case "ForgotPassword":
                    return ForgotPassword(fields);
                case "SearchCustomer":
                    return SearchCustomer(fields);
                case "GetCustomerDetails":
                    return GetCustomerDetails(fields);
                case "BlockOnlineCustomerSearch":
                    // It blocks no cafe's customer search.
                    return Json("Status", "Success");
                case "GetUrlWhiteList":
                    return GetUrlWhiteList();
                case "LiveUpdate":
                    // It holds no newer build of the server. ServiceFlag names the services it takes (user data,
                    // system matrix, EWS, finance, SMS: 0x1F); it takes revenue ("Y") but no URL tracking ("N").
                    return Json("Status", "Success", "LiveUpdateUrl", "", "ServiceFlag", "31", "URLTrackingStatus", "N", "CafeRevenueStatus", "Y",
                                "ServerServiceUrl", "", "ClientServiceUrl", "");
                case "CheckClientLiveUpdate":
                    // It holds no newer client build or cookies configuration: the versions sent are the current ones.
                    return Json("Status", "Success", "CurrentVersion", Field(fields, "ClientVersion"), "UpdatePath", "",
                                "CookiesConfigVersion", Field(fields, "CookiesConfigVersion"), "CookiesConfigUrl", "");
                case "CMSNoticeBoardServices":
                    // The whole answer is the date its notice board last changed.
                    contentType = "text/plain";
                    return noticeBoardDate.ToString("yyyy-MM-dd");
                case "NoticeBoard":
                case "ThanksPage":
                    contentType = "text/html";
                    return "<html><body><p>" + page + " (live server stand-in), " + noticeBoardDate.ToString("yyyy-MM-dd") + "</p></body></html>";
                case "Track":
                    // No help file is held.
                    return Json("Status", "");
                // Licence, activation, registration and cafe status: always refused, each in the form its caller reads
                // as a refusal. A cafe code is verified as no known cafe (no name or address: "invalid cafe code").
                case "CafeCodeVerfiy":
                    return Json("Status", "Success", "Message", "Refused: this stand-in knows no cafe.");
                // The registration screen's country and state lists: a failed call (the lists count as loaded
                // whenever an answer comes).
                case "GetAllCountry":
                case "GetAllStateAndCity":
                    return null;
                case "GetCafeStatus":
                case "CafeKeyActivation":
                case "CafeRegistration":
                case "GetSyncCountryId":
                case "GetCitySubAreaByPincode":
                case "GetSniffDetail":
                case "GetSniffIDList":
                case "C3MContactUs":
                    return Json("Status", "Fail", "Error", "1", "Message", "Refused: this stand-in registers and activates nothing.");
                default:
                    return null;
            }
        }

        /// <summary>Each queue item is kept and answered as synced.</summary>
        private string LiveSync(Dictionary<string, string> fields)
        {
            XElement request = XElement.Parse(Field(fields, "XMLData"));
            XElement items = new XElement("DataSyncResponseItems");
            // The request array has empty (nil) slots after the items.
            foreach (XElement item in request.Descendants("DataSyncRequestItem").Where(item => item.Element("SystemObjectSyncID") != null))
                items.Add(new XElement("DataSyncResponseItem",
                    new XElement("Status", "Success"),
                    new XElement("SystemObjectSyncID", (string)item.Element("SystemObjectSyncID")),
                    new XElement("EmailStatus", "False")));
            return Json("Status", "Success", "XMLData", new XElement("DataSyncResponse", items).ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>Each customer posted is kept (a later password verification finds it) and gets its live id.</summary>
        private string AddCustomerSync(Dictionary<string, string> fields)
        {
            XElement request = XElement.Parse(Field(fields, "XMLData"));
            XElement items = new XElement("DataSyncResponseItems");
            foreach (XElement item in request.Descendants("CustomerDataSyncRequestItem").Where(item => item.Element("RequestXml") != null))
            {
                // The customer XML comes as text wrapped in "<![CDATA[ ... ]]>".
                string requestXml = ((string)item.Element("RequestXml")).Trim();
                if (requestXml.StartsWith("<![CDATA[") && requestXml.EndsWith("]]>"))
                    requestXml = requestXml.Substring(9, requestXml.Length - 12);
                XElement customerXml = XElement.Parse(requestXml);
                Customer customer = Keep((string)customerXml.Element("LID"), (string)customerXml.Element("PWD"),
                                         (string)customerXml.Element("CN"), (string)customerXml.Element("Email"));
                KeepDetails(customer, (string)customerXml.Element("PH"), (string)customerXml.Element("GEN"), (string)customerXml.Element("ADDR"),
                            (string)customerXml.Element("OIF"), null, null);
                items.Add(new XElement("CustomerDataSyncResponseItem",
                    new XElement("Status", customer == null ? "Fail" : "Success"),
                    new XElement("SystemObjectSyncID", (string)item.Element("SystemObjectSyncID")),
                    new XElement("SystemObjectID", (string)item.Element("SystemObjectID")),
                    new XElement("LoginID", customer == null ? "" : customer.LoginID),
                    new XElement("CustomerID", customer == null ? "" : customer.CustomerID)));
            }
            return Json("Status", "Success", "XMLData", new XElement("CustomerDataSyncResponse", items).ToString(SaveOptions.DisableFormatting));
        }

        private Customer Keep(string loginID, string password, string name, string email)
        {
            if (string.IsNullOrEmpty(loginID))
                return null;
            lock (customers)
            {
                Customer customer;
                if (!customers.TryGetValue(loginID, out customer))
                    customers[loginID] = customer = new Customer { LoginID = loginID, CustomerID = (++lastCustomerID).ToString() };
                customer.Password = password ?? customer.Password;
                customer.CustomerName = name ?? customer.CustomerName;
                customer.Email = email ?? customer.Email;
                return customer;
            }
        }

        private Customer Find(string loginID)
        {
            Customer customer = null;
            lock (customers)
                if (loginID != null)
                    customers.TryGetValue(loginID, out customer);
            return customer;
        }

        private string PasswordVerification(Dictionary<string, string> fields)
        {
            if (!fields.ContainsKey("LoginID") || !fields.ContainsKey("Password"))
                return Json("Status", "Invalid Parameter");
            Customer customer = Find(fields["LoginID"]);
            return Json("Status", customer != null && customer.Password == fields["Password"] ? "Success" : "PasswordNotFound");
        }

        /// <summary>"Exist" with free login ids like the one asked for (column ITM_Text), or "Success" when it is free.</summary>
        private string CheckLoginIDAvalibility(Dictionary<string, string> fields)
        {
            string loginID = Field(fields, "LoginID");
            if (loginID.Length == 0)
                return Json("Status", "Invalid Parameter");
            if (Find(loginID) == null)
                return Json("Status", "Success");
            DataTable free = new DataTable("LoginID");
            free.Columns.Add("ITM_Text");
            for (int number = 1; free.Rows.Count < 3; number++)
                if (Find(loginID + number) == null)
                    free.Rows.Add(loginID + number);
            DataSet dataSet = new DataSet("LoginIDs");
            dataSet.Tables.Add(free);
            return Json("Status", "Exist", "XMLData", dataSet.GetXml());
        }

        private string AddCustomer(Dictionary<string, string> fields)
        {
            string loginID = Field(fields, "LoginID");
            if (loginID.Length == 0)
                return Json("Status", "Invalid Parameter");
            // A registration carries no password; a customer added carries it as Pwd.
            string password = fields.ContainsKey("Password") ? fields["Password"] : fields.ContainsKey("Pwd") ? fields["Pwd"] : null;
            if (Find(loginID) != null && password == null)
                return Json("Status", "Exist");
            Customer customer = Keep(loginID, password, Field(fields, "CustomerName"), Field(fields, "Email"));
            KeepDetails(customer, Field(fields, "MobileNo"), Field(fields, "Gender"), Field(fields, "Address"), Field(fields, "OtherInformation"),
                        Field(fields, "SecretQuestion"), Field(fields, "SecretAnswer"));
            // No mail is sent from here.
            return Json("Status", "Success", "LoginID", customer.LoginID, "CustomerID", customer.CustomerID, "EmailStatus", "False");
        }

        /// <summary>The details given (empty ones leave what is kept).</summary>
        private void KeepDetails(Customer customer, string phone, string gender, string address, string otherInformation, string question, string answer)
        {
            if (customer == null)
                return;
            lock (customers)
            {
                customer.Phone = string.IsNullOrEmpty(phone) ? customer.Phone : phone;
                customer.Gender = string.IsNullOrEmpty(gender) ? customer.Gender : gender;
                customer.Address = string.IsNullOrEmpty(address) ? customer.Address : address;
                customer.OtherInformation = string.IsNullOrEmpty(otherInformation) ? customer.OtherInformation : otherInformation;
                customer.SecretQuestion = string.IsNullOrEmpty(question) ? customer.SecretQuestion : question;
                customer.SecretAnswer = string.IsNullOrEmpty(answer) ? customer.SecretAnswer : answer;
            }
        }

        /// <summary>
        /// The customers kept that match every criterion given: the login id alone when it is given, else a part of
        /// the name, the e-mail and the end of the contact number.
        /// </summary>
        private string SearchCustomer(Dictionary<string, string> fields)
        {
            string loginID = Field(fields, "LoginID"), name = Field(fields, "CustomerName"), email = Field(fields, "Email"), contact = Field(fields, "ContactNo");
            if (loginID.Length + name.Length + email.Length + contact.Length == 0)
                return Json("Status", "Invalid Parameter");
            DataTable found = CustomerTable("CustomerId", "CustomerName", "UserId", "Phone", "Email", "CustomerType", "OldCCMCustomer", "IsVerified");
            lock (customers)
                foreach (Customer customer in customers.Values)
                    if (loginID.Length > 0 ? string.Equals(customer.LoginID, loginID, StringComparison.OrdinalIgnoreCase)
                        : (name.Length == 0 || (customer.CustomerName ?? "").IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                          && (email.Length == 0 || string.Equals(customer.Email, email, StringComparison.OrdinalIgnoreCase))
                          && (contact.Length == 0 || (customer.Phone ?? "").EndsWith(contact)))
                        // A customer registered here is no old (local-only) customer; it is verified once it has a password.
                        found.Rows.Add(customer.CustomerID, customer.CustomerName, customer.LoginID, customer.Phone, customer.Email, "Business", "No",
                                       (!string.IsNullOrEmpty(customer.Password)).ToString());
            return Json("Status", "Success", "XMLData", TableXml(found));
        }

        /// <summary>The customer of that live id with its login, or no row.</summary>
        private string GetCustomerDetails(Dictionary<string, string> fields)
        {
            string liveID = Field(fields, "LiveCustomerID");
            DataTable found = CustomerTable("CustomerId", "CustomerName", "Address1", "Phone", "Email", "Gender", "IDCardType", "IDCardNo", "OtherInformation",
                                            "PhotoURL", "IDCardPhotoURL", "UserId", "Pwd", "SecretQuestion", "SecretAnswer", "IsEmailSend");
            lock (customers)
                foreach (Customer customer in customers.Values.Where(customer => customer.CustomerID == liveID))
                    found.Rows.Add(customer.CustomerID, customer.CustomerName, customer.Address, customer.Phone, customer.Email, customer.Gender, "", "",
                                   customer.OtherInformation, "", "", customer.LoginID, customer.Password, customer.SecretQuestion, customer.SecretAnswer, "False");
            return Json("Status", "Success", "XMLData", TableXml(found));
        }

        private static DataTable CustomerTable(params string[] columns)
        {
            DataTable table = new DataTable("Customer");
            foreach (string column in columns)
                table.Columns.Add(column);
            return table;
        }

        /// <summary>The table with its schema, so that columns empty in every row still come.</summary>
        private static string TableXml(DataTable table)
        {
            DataSet dataSet = new DataSet("Customers");
            dataSet.Tables.Add(table);
            StringWriter xml = new StringWriter();
            dataSet.WriteXml(xml, XmlWriteMode.WriteSchema);
            return xml.ToString();
        }

        private string ForgotPassword(Dictionary<string, string> fields)
        {
            string liveID = Field(fields, "LiveCustomerID"), email = Field(fields, "Email");
            bool known;
            lock (customers)
                known = customers.Values.Any(customer => customer.CustomerID == liveID || (email.Length > 0 && customer.Email == email));
            return Json("Status", known ? "Success" : "Fail");
        }

        private string GetUrlWhiteList()
        {
            DataTable table = new DataTable("UrlWhiteList");
            table.Columns.Add("WhiteListCompanyDomain");
            table.Columns.Add("WhiteListOtherDomain");
            lock (WhiteList)
                foreach (string[] entry in WhiteList)
                    table.Rows.Add(entry[0], entry.Length > 1 ? entry[1] : "");
            DataSet dataSet = new DataSet("UrlWhiteList");
            dataSet.Tables.Add(table);
            return Json("Status", "Success", "XMLData", dataSet.GetXml());
        }

        private static string Field(Dictionary<string, string> fields, string name)
        {
            string value;
            return fields.TryGetValue(name, out value) && value != null ? value : string.Empty;
        }

        /// <summary>
        /// The bodies are "Key=value&amp;..." with the values as they are; only XMLData has "&amp;" and "+" escaped
        /// (%26, %2B). Split on "&amp;", then on the first "=".
        /// </summary>
        public static Dictionary<string, string> ParseFields(string body)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in body.Split('&'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0)
                    fields[pair.Substring(0, equals)] = pair.Substring(equals + 1).Replace("%26", "&").Replace("%2B", "+").Replace("%2b", "+");
            }
            return fields;
        }

        private static string Json(params string[] namesAndValues)
        {
            StringBuilder json = new StringBuilder("{");
            for (int index = 0; index + 1 < namesAndValues.Length; index += 2)
            {
                if (index > 0)
                    json.Append(',');
                JsonString(json, namesAndValues[index]);
                json.Append(':');
                JsonString(json, namesAndValues[index + 1] ?? string.Empty);
            }
            return json.Append('}').ToString();
        }

        private static void JsonString(StringBuilder json, string text)
        {
            json.Append('"');
            foreach (char c in text)
            {
                if (c == '"' || c == '\\')
                    json.Append('\\').Append(c);
                else if (c < ' ' || c > '~')
                    json.AppendFormat("\\u{0:x4}", (int)c);
                else
                    json.Append(c);
            }
            json.Append('"');
        }

        private static string Shorten(string value)
        {
            return value.Length > 80 ? value.Substring(0, 80) + "..." : value;
        }

        /// <summary>mono LiveServer.exe [prefix] [company-domain,other-domain ...]: serves until stopped.</summary>
        public static void Main(string[] args)
        {
            LiveServer server = new LiveServer(args.Length > 0 ? args[0] : DefaultPrefix);
            foreach (string entry in args.Skip(1))
                server.WhiteList.Add(entry.Split(','));
            server.Start();
            Console.WriteLine("Live server stand-in listening on " + (args.Length > 0 ? args[0] : DefaultPrefix));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
