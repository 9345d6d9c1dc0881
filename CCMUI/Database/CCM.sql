-- CCM database (Database/CCM.c3m): the schema and the rows a new installation starts with.
-- OleDbConnection.Open runs this script when CCM.c3m is missing. Names are spelled as the code spells them.
-- Types: INTEGER PRIMARY KEY AUTOINCREMENT = AutoNumber, INT = Long, DOUBLE = Double, TEXT COLLATE NOCASE = Text
-- (Jet compares text without case), DATETIME = Date/Time held as ISO text, BOOLEAN = Yes/No.

-- Settings
CREATE TABLE tApplicationSetting (ApplicationSettingId INTEGER PRIMARY KEY AUTOINCREMENT, SettingName TEXT COLLATE NOCASE, KeyValue TEXT COLLATE NOCASE, Active BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME);
CREATE TABLE tRelease (ReleaseId INTEGER PRIMARY KEY AUTOINCREMENT, UserId INT);
CREATE TABLE tAdditionalSetting (AdditionalSettingId INTEGER PRIMARY KEY AUTOINCREMENT, AdditionalSettingName TEXT COLLATE NOCASE, AdditionalSettingKeyValue TEXT COLLATE NOCASE, Active BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME);
CREATE TABLE tBandWitdhSetting (BandwidthSettingID INTEGER PRIMARY KEY AUTOINCREMENT, ActionName TEXT COLLATE NOCASE, ActionValue TEXT COLLATE NOCASE, BCID INT, SendStatus BOOLEAN NOT NULL DEFAULT 0, SumbitDT DATETIME, Active BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE tClientLiveUpdate (ClientLiveUpdateId INTEGER PRIMARY KEY AUTOINCREMENT, ClientLiveUpdateSettingName TEXT COLLATE NOCASE, ClientLiveUpdateValue TEXT COLLATE NOCASE, Active BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME);
CREATE TABLE tQuickHelpStatus (QuickHelpStatusId INTEGER PRIMARY KEY AUTOINCREMENT, PageName TEXT COLLATE NOCASE, Status BOOLEAN NOT NULL DEFAULT 0);

-- Error log and live-sync queue
CREATE TABLE tEWS (EWSId INTEGER PRIMARY KEY AUTOINCREMENT, EWSNo INT, ModuleName TEXT COLLATE NOCASE, FunctionName TEXT COLLATE NOCASE, Message TEXT COLLATE NOCASE, SubmitDt DATETIME);
CREATE TABLE tSystemObjectSync (SystemObjectSyncID INTEGER PRIMARY KEY AUTOINCREMENT, ServiceRequstID INT, SystemObjectID TEXT COLLATE NOCASE, CreationDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0, SumitDt DATETIME);
CREATE TABLE tSystemObjectType (ServiceRequstID INTEGER PRIMARY KEY, Query TEXT, Priority INT);

-- Staff users and permissions
CREATE TABLE tUser (UId INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT COLLATE NOCASE, UserTypeId INT, Pwd TEXT, Active BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME);
CREATE TABLE tMUserType (UserTypeId INTEGER PRIMARY KEY, UserType TEXT COLLATE NOCASE, Active BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME);
CREATE TABLE tUserLoginTracking (UserLoginTrackId INTEGER PRIMARY KEY AUTOINCREMENT, UId INT, LoginTime DATETIME, LogOutTime DATETIME);
CREATE TABLE tSecurityCategory (SecurityCategoryId INTEGER PRIMARY KEY, SecurityCategoryName TEXT COLLATE NOCASE, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE tSecurityGroup (SecurityGroupId INTEGER PRIMARY KEY, SecurityGroupName TEXT COLLATE NOCASE, SecutiryCategoryId INT, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE tSecurityPermissionGroup (SecurityPermissionGroupId INTEGER PRIMARY KEY, SecurityGroupId INT, SecurityPermissionNumber INT, SecurityPermissionName TEXT COLLATE NOCASE, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE tUserSecurityPermission (UserSecurityPermissionId INTEGER PRIMARY KEY AUTOINCREMENT, UId INT, SecurityPermissionGroupId INT, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE tSecDefaultUserPermission (tDefaultUserPermissionId INTEGER PRIMARY KEY AUTOINCREMENT, tUserTypeId INT, SecurityPermissionId INT, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE tServerApplicationSession (ServerApplicationSessionid INTEGER PRIMARY KEY AUTOINCREMENT, StartTime DATETIME, EndTime DATETIME);

-- Customers
CREATE TABLE tCustomer (CustomerId INTEGER PRIMARY KEY AUTOINCREMENT, CustomerName TEXT COLLATE NOCASE, Address1 TEXT COLLATE NOCASE, Address2 TEXT COLLATE NOCASE, Address3 TEXT COLLATE NOCASE, CityId INT, PinCode INT, Phone TEXT COLLATE NOCASE, Email TEXT COLLATE NOCASE, DOB DATETIME, Gender TEXT COLLATE NOCASE, IDCardType TEXT COLLATE NOCASE, IDCardNo TEXT COLLATE NOCASE, PhotoURL TEXT COLLATE NOCASE, IDCardPhotoURL TEXT COLLATE NOCASE, Active BOOLEAN NOT NULL DEFAULT 0, CustomerStatusId INT, CustomerTypeId INT, OtherInformation TEXT COLLATE NOCASE, IsBlockCustomer BOOLEAN NOT NULL DEFAULT 0, CustomerTypeStatus BOOLEAN NOT NULL DEFAULT 0, IsVerified BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE tCustomerLogin (CustomerLoginId INTEGER PRIMARY KEY AUTOINCREMENT, CustomerId INT, UserId TEXT COLLATE NOCASE, Pwd TEXT, Active BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME, PwdReset BOOLEAN NOT NULL DEFAULT 0, SecretQuestion TEXT COLLATE NOCASE, SecretAnswer TEXT COLLATE NOCASE, UpdateDatetime DATETIME, FirstTimeUpdate BOOLEAN NOT NULL DEFAULT 0, ServerUpdate BOOLEAN NOT NULL DEFAULT 0, UserGUID TEXT COLLATE NOCASE, LiveCustomerID INT, IsEmailSend BOOLEAN NOT NULL DEFAULT 0, LoginType INT);
CREATE TABLE tMCustomerType (CustomerTypeId INTEGER PRIMARY KEY, CustomerType TEXT COLLATE NOCASE, MS_CustomerType TEXT, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE tIDCardType (IDCardTypeId INTEGER PRIMARY KEY, IDCardTypeName TEXT COLLATE NOCASE, Active BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE tMSecretQuestion (SecretQuestionId INTEGER PRIMARY KEY, SecretQuestion TEXT COLLATE NOCASE, Active BOOLEAN NOT NULL DEFAULT 0, MS_SecretQuestion TEXT);
CREATE TABLE tCustomerPlan (CustomerRatePlanId INTEGER PRIMARY KEY AUTOINCREMENT, CustomerId INT, MemberRatePlanId INT, PlanName TEXT COLLATE NOCASE, Price DOUBLE, TotalMinuteGranted DOUBLE, TotalMinutesConsumed DOUBLE, TimeConsumedAtSessionStart DOUBLE, MinuteCarryForward DOUBLE, DateOfExpiry DATETIME, ValidityDate DATETIME, ExpiryDays INT, Status INT, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0);

-- Sessions and terminals
CREATE TABLE tSession (SessionId INTEGER PRIMARY KEY, CustomerId INT, SessionStatus INT, SlotTime INT, SubmitDT DATETIME, PaidTime INT);
CREATE TABLE tCustomerSession (CustomerSessionId INTEGER PRIMARY KEY AUTOINCREMENT, CustomerPlanRateId INT, FromDt DATETIME, ToDt DATETIME, CustomerId INT, InUId INT, OutUId INT, TotalAmount DOUBLE, HappyHourAmount DOUBLE, HappyHourDiscount DOUBLE, Minutes INT, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0, GuestLogoutTime INT, AutoCloseSession BOOLEAN NOT NULL DEFAULT 0, AppliedPulse INT, LoginType INT, LoginTypeValue TEXT COLLATE NOCASE, SessionId INT, TerminalName TEXT COLLATE NOCASE, IsPaused BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE tCustomerSessionRatePlan (CustomerSessionRatePlanId INTEGER PRIMARY KEY AUTOINCREMENT, CustomerSessionId INT, CustomerPlanRateId INT, ToDt DATETIME, Minutes INT, SubmitDt DATETIME, AppliedPulse INT, Active BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE tCustomerSessionTerminal (CustomerSessionTerminalId INTEGER PRIMARY KEY AUTOINCREMENT, FromDt DATETIME, ToDt DATETIME, CustomerSessionId INT, TerminalName TEXT COLLATE NOCASE, Minutes INT, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0, Download DOUBLE, Upload DOUBLE, BandWidth DOUBLE, ClinckDownload DOUBLE, ClinckUpload DOUBLE, ClinckBandWidth DOUBLE);
CREATE TABLE tTempSession (TempSessionId INTEGER PRIMARY KEY AUTOINCREMENT, FromDt DATETIME, ToDt DATETIME, TerminalId INT, TerminalStatus TEXT COLLATE NOCASE, SessionStatus TEXT COLLATE NOCASE, CustomerSessionId INT, TerminalName TEXT COLLATE NOCASE, CustomerRatePlanId INT, CustomerId INT, TransferSession BOOLEAN NOT NULL DEFAULT 0, Download DOUBLE, Upload DOUBLE, BandWidth DOUBLE, ClinckDownload DOUBLE, ClinckUpload DOUBLE, ClinckBandWidth DOUBLE, LoginType INT, TicketDetailID INT, SessionId INT);
CREATE TABLE tCloseCafeClient (CloseCafeClientId INTEGER PRIMARY KEY AUTOINCREMENT, UserId INT, CloseTime DATETIME, StartTime DATETIME, TerminalName TEXT COLLATE NOCASE, FromServer BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE tTerminal (tTerminalId INTEGER PRIMARY KEY AUTOINCREMENT, ClientTerminalId INT, TerminalName TEXT COLLATE NOCASE, IPAddress TEXT COLLATE NOCASE, Mac TEXT COLLATE NOCASE, Active BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME, ModifiedDt DATETIME, ModifiedByUId INT, Version TEXT COLLATE NOCASE, TerminalCode INT, TerminalType INT);
CREATE TABLE tTerminalSpecificSetting (TerminalSpecificSettingId INTEGER PRIMARY KEY AUTOINCREMENT, TerminalId INT, PowerSave INT, CSMSetting TEXT COLLATE NOCASE, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0);

-- Billing
CREATE TABLE tInvoice (InvoiceId INTEGER PRIMARY KEY AUTOINCREMENT, InvoiceDate DATETIME, CustomerId INT, TotalAmount DOUBLE, InvoiceNumber TEXT COLLATE NOCASE, CustomerName TEXT COLLATE NOCASE, CustomerAddress TEXT COLLATE NOCASE, AdjustmentAmount DOUBLE, PreviousBalance DOUBLE, AdjustmentNote TEXT COLLATE NOCASE, InUId INT, OutUId INT, InvoiceComplete BOOLEAN NOT NULL DEFAULT 0, Extra1 DOUBLE, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0, OtherProductPrice DOUBLE);
CREATE TABLE tInvoiceDetail (InvoiceDetailId INTEGER PRIMARY KEY AUTOINCREMENT, InvoiceId INT, ItemId INT, CustomerSessionId INT, CustomerRatePlanId INT, ItemTypeId INT, Price DOUBLE, Quanity INT, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0, InvoiceDetailDesc TEXT COLLATE NOCASE);
CREATE TABLE tCredit (CreditId INTEGER PRIMARY KEY AUTOINCREMENT, InvoiceId INT, CustomerId INT, SessionId INT, CreditAmount DOUBLE, InUId INT, OutUId INT, SubmitDt DATETIME, IsActive BOOLEAN NOT NULL DEFAULT 0);

-- Products and purchases
CREATE TABLE tItem (ItemId INTEGER PRIMARY KEY AUTOINCREMENT, ItemName TEXT COLLATE NOCASE, ItemDescription TEXT COLLATE NOCASE, ItemTypeId INT, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0, SalesPrice DOUBLE, TaxPercentage DOUBLE, AvailableQuantity INT, QuantityInPipeLine INT, Warninglevel INT, PurchasePrice DOUBLE, DiscountRate DOUBLE, ImageURL TEXT COLLATE NOCASE, SaleQuantity INT, Notes TEXT COLLATE NOCASE);
CREATE TABLE tMItemType (ItemTypeId INTEGER PRIMARY KEY, ItemType TEXT COLLATE NOCASE, ItemTypeDescription TEXT COLLATE NOCASE, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE tPurchaseDetail (tPurchaseDetailId INTEGER PRIMARY KEY AUTOINCREMENT, ItemId INT, Price DOUBLE, PurchaseId INT, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0, PurchaseFrom TEXT COLLATE NOCASE, PurchaseDt DATETIME, Quanity INT, Notes TEXT COLLATE NOCASE);

-- Tickets and rate plans
CREATE TABLE tMTicketPlan (TicketPlanID INTEGER PRIMARY KEY AUTOINCREMENT, TicketCount INT, Price DOUBLE, GrantedMinutes INT, ExpiryDate DATETIME, PasswordRequired BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0, CafeNameRequired BOOLEAN NOT NULL DEFAULT 0, CafeAddressRequired BOOLEAN NOT NULL DEFAULT 0, ThankNote TEXT COLLATE NOCASE);
CREATE TABLE tTicketDetail (TicketDetailID INTEGER PRIMARY KEY AUTOINCREMENT, TicketPlanID INT, TicketNumber TEXT COLLATE NOCASE, Pwd TEXT, ConsumedMinutes INT, Status INT, CustomerID INT, Discount DOUBLE, SubmitDt DATETIME);
CREATE TABLE tGuestRatePlanDetail (GuestRatePlanDetailId INTEGER PRIMARY KEY AUTOINCREMENT, FromMin INT, ToMin INT, Price DOUBLE, Active BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME, RatePlanId INT);
CREATE TABLE tMMemberRatePlan (MemberRatePlanId INTEGER PRIMARY KEY AUTOINCREMENT, PlanName TEXT COLLATE NOCASE, Price DOUBLE, TotalMinutes DOUBLE, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0, ValidityDays INT, ExpiryDays INT, PlanDesc TEXT COLLATE NOCASE);

-- Printing
CREATE TABLE tPrinterDetails (PrinterDetailsId INTEGER PRIMARY KEY AUTOINCREMENT, PrinterName TEXT COLLATE NOCASE, DisplayPrinterName TEXT COLLATE NOCASE, DriverName TEXT COLLATE NOCASE, ColorItemId INT, BWItemId INT, DuplexItemId INT, PauseJob BOOLEAN NOT NULL DEFAULT 0, AddToBill BOOLEAN NOT NULL DEFAULT 0, Selected BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME, Active BOOLEAN NOT NULL DEFAULT 0, Attributes INT);
CREATE TABLE tPrinterJob (PrinterJobId INTEGER PRIMARY KEY AUTOINCREMENT, PrinterName TEXT COLLATE NOCASE, DisplayPrinterName TEXT COLLATE NOCASE, JobId INT, JobStatus INT, Active BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME, CustomerId INT, TerminalName TEXT COLLATE NOCASE, UId INT, Copies INT, NoOfPages INT, NoOfPagesPrinted INT, DocumentName TEXT COLLATE NOCASE, Color BOOLEAN NOT NULL DEFAULT 0, Duplex BOOLEAN NOT NULL DEFAULT 0, CustomerSessionId INT, UserName TEXT COLLATE NOCASE, PrintStatus INT, ErrorMessage TEXT COLLATE NOCASE, BW BOOLEAN NOT NULL DEFAULT 0, InvoiceDetailId INT);

-- URL blocking
CREATE TABLE tURLBlockingList (URLBlockingListId INTEGER PRIMARY KEY AUTOINCREMENT, URL TEXT COLLATE NOCASE, URLBlockingTypeId INT, Active BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME);
CREATE TABLE tURLBlockingType (URLBlockingTypeId INTEGER PRIMARY KEY, URLBlockingType TEXT COLLATE NOCASE);
CREATE TABLE tURLWhiteList (URLWhiteListId INTEGER PRIMARY KEY AUTOINCREMENT, WhiteListCompanyDomain TEXT COLLATE NOCASE, WhiteListOtherDomain TEXT COLLATE NOCASE, Active BOOLEAN NOT NULL DEFAULT 0, SubmitDt DATETIME);

-- Report helper tables
CREATE TABLE tMonth (MonthId INTEGER PRIMARY KEY, MonthName TEXT COLLATE NOCASE);
CREATE TABLE tReportDts (ReportDt DATETIME PRIMARY KEY);

-- The saved queries the reports read (InvoiceDetailDAL): invoice lines, customers with their type, the sessions billed
CREATE VIEW Q_InvoiceDetail AS
SELECT i.CustomerId, i.InvoiceId, d.SubmitDt, i.InvoiceDate, i.InvoiceNumber, i.CustomerName, i.AdjustmentAmount, i.PreviousBalance,
       d.ItemTypeId, d.Price, d.Quanity, d.CustomerRatePlanId, d.ItemId,
       IIF(d.ItemTypeId = 3 AND (SELECT s.CustomerPlanRateId FROM tCustomerSession s WHERE s.CustomerSessionId = d.CustomerSessionId) IS NULL, 1, 0) AS IsGuestLogIn,
       u.Name AS [Out Staff], i.Active AS InvActive, d.Active AS InvDetActive,
       (SELECT MAX(l.UserId) FROM tCustomerLogin l WHERE l.CustomerId = i.CustomerId) AS UserId, i.InvoiceComplete
FROM tInvoice i INNER JOIN tInvoiceDetail d ON d.InvoiceId = i.InvoiceId LEFT JOIN tUser u ON u.UId = i.OutUId;
CREATE VIEW Q_CustomerType AS
SELECT c.CustomerId, c.CustomerTypeId, t.CustomerType, c.CustomerTypeStatus, c.CustomerName
FROM tCustomer c LEFT JOIN tMCustomerType t ON t.CustomerTypeId = c.CustomerTypeId;
CREATE VIEW Q_CustomerSession AS
SELECT d.InvoiceId, s.FromDt, s.ToDt, s.Minutes
FROM tInvoiceDetail d INNER JOIN tCustomerSession s ON s.CustomerSessionId = d.CustomerSessionId;

-- Lookups
INSERT INTO tMonth VALUES (1,'January'),(2,'February'),(3,'March'),(4,'April'),(5,'May'),(6,'June'),(7,'July'),(8,'August'),(9,'September'),(10,'October'),(11,'November'),(12,'December');
WITH RECURSIVE d(x) AS (SELECT '2010-01-01' UNION ALL SELECT date(x, '+1 day') FROM d WHERE x < '2040-12-31') INSERT INTO tReportDts SELECT x FROM d;
INSERT INTO tMItemType VALUES (1,'PRODUCT','Product','2010-01-01',1),(2,'SERVICE','Service','2010-01-01',1),(3,'INTERNETUSAGE','Internet usage','2010-01-01',1),(4,'MEMBER','Member','2010-01-01',1),(6,'Credit','Credit','2010-01-01',1),(7,'Ticket','Ticket','2010-01-01',1);
INSERT INTO tURLBlockingType VALUES (1,'PAGE'),(2,'Complete Site');
INSERT INTO tMCustomerType VALUES (1,'Registered User','MS_RegisteredUser','2010-01-01',1),(2,'Member','MS_Member','2010-01-01',1),(3,'User','MS_User','2010-01-01',1);
INSERT INTO tMUserType VALUES (1,'MS_Administrator',1,'2010-01-01'),(2,'MS_Employee',1,'2010-01-01');
INSERT INTO tIDCardType VALUES (1,'Passport',1),(2,'Driving Licence',1),(3,'Voter ID',1),(4,'PAN Card',1);
INSERT INTO tMSecretQuestion VALUES (1,'What is your pet''s name?',1,'MS_SecretQuestion1'),(2,'What is your mother''s maiden name?',1,'MS_SecretQuestion2'),(3,'What is your favourite colour?',1,'MS_SecretQuestion3');
INSERT INTO tGuestRatePlanDetail (FromMin, ToMin, Price, Active, SubmitDt, RatePlanId) VALUES (0, 60, 20, 1, '2010-01-01', 1);

-- The built-in Admin (UId 6, user type 1) with every permission; the set-up wizard gives it its own password
INSERT INTO tUser VALUES (6,'Admin',1,'admin',1,'2010-01-01');
INSERT INTO tSecurityCategory VALUES (1,'Administration','2010-01-01',1);
INSERT INTO tSecurityGroup VALUES (1,'Operations',1,'2010-01-01',1),(2,'Users',1,'2010-01-01',1);
WITH RECURSIVE p(n) AS (SELECT 1001 UNION ALL SELECT n + 1 FROM p WHERE n < 1099)
INSERT INTO tSecurityPermissionGroup SELECT n, 1, n, 'Permission' || n, '2010-01-01', 1 FROM p;
INSERT INTO tSecurityPermissionGroup VALUES (2001, 2, 2001, 'CanManageUsers', '2010-01-01', 1);
INSERT INTO tUserSecurityPermission (UId, SecurityPermissionGroupId, SubmitDt, Active) SELECT 6, SecurityPermissionGroupId, '2010-01-01', 1 FROM tSecurityPermissionGroup;
INSERT INTO tSecDefaultUserPermission (tUserTypeId, SecurityPermissionId, SubmitDt, Active) SELECT 1, SecurityPermissionGroupId, '2010-01-01', 1 FROM tSecurityPermissionGroup;

-- Settings the start reads; DB Version equals the product version (CCMUI.csproj <Version>)
INSERT INTO tApplicationSetting (SettingName, KeyValue, Active, SubmitDt) VALUES
('DB Version','4.200.0.0',1,'2010-01-01'),('Display Version','4.201',1,'2010-01-01'),('PID','10',1,'2010-01-01'),('ProductName','Cafe Manager',1,'2010-01-01'),
('TCPListenPort','9001',1,'2010-01-01'),('UDPListenPort','9002',1,'2010-01-01'),('UDPSendPort','9003',1,'2010-01-01'),
('NewInstallation','True',1,'2010-01-01'),('ClosedWindow','N',1,'2010-01-01'),('NetworkLog','false',1,'2010-01-01'),
('AutoLogin','False',1,'2010-01-01'),('AutoCloseSession','False',1,'2010-01-01'),('SetSessionTimeEnable','False',1,'2010-01-01'),('DoNotBlinkCCMServerAtTaskbar','False',1,'2010-01-01'),
('CountryID','',1,'2010-01-01'),('ServicesFlag','0',1,'2010-01-01'),('ShowCafeConfig','1',1,'2010-01-01'),('ServerTotalTime','0',1,'2010-01-01'),
('IsAutoBackupSet','False',1,'2010-01-01'),('IsScheduledBackupSet','False',1,'2010-01-01'),('TakeBackupAfterDays','7',1,'2010-01-01'),
('KeepLastScheduleBackupCopies','3',1,'2010-01-01'),('KeepLastAutoBackupCopies','3',1,'2010-01-01'),('BackupDateDifference','7',1,'2010-01-01');
INSERT INTO tAdditionalSetting (AdditionalSettingName, AdditionalSettingKeyValue, Active, SubmitDt) VALUES ('EnablePassword','N',1,'2010-01-01');
INSERT INTO tClientLiveUpdate (ClientLiveUpdateSettingName, ClientLiveUpdateValue, Active, SubmitDt) VALUES
('CurrentVersion','',1,'2010-01-01'),('UpdatePath','',1,'2010-01-01'),('CookiesConfigVersion','',1,'2010-01-01'),('CookiesConfigUrl','',1,'2010-01-01'),
('Currentdt','',1,'2010-01-01'),('ConfigCallFlag','',1,'2010-01-01'),('ConfigNextDt','',1,'2010-01-01'),('CurrentAppcallFlag','',1,'2010-01-01'),
('CurrentAppNextDt','',1,'2010-01-01'),('ClientPID','',1,'2010-01-01'),('DownloadStatus','',1,'2010-01-01'),('WaitForTime','',1,'2010-01-01'),('SendEWS','',1,'2010-01-01');
INSERT INTO tBandWitdhSetting (ActionName, ActionValue, BCID, SendStatus, SumbitDT, Active) VALUES
('Limit','0',1,1,'2010-01-01',1),('Alert','0',1,1,'2010-01-01',1),('EnableLimit','False',1,1,'2010-01-01',1),('ShowDownloadProgress','False',1,1,'2010-01-01',1);

-- The live-sync queue's item queries (Jet SQL; ## stands for the queued SystemObjectID), by request and priority
INSERT INTO tSystemObjectType VALUES
(100, 'SELECT tCustomerLogin.UserId AS LID, tCustomerLogin.Pwd AS PWD, IIF(tCustomerLogin.LiveCustomerID IS NULL, 0, tCustomerLogin.LiveCustomerID) AS LCID FROM tCustomerLogin WHERE tCustomerLogin.UserId = ''##''', 1),
(101, 'SELECT tCustomer.CustomerName AS CN, tCustomer.Address1 AS ADDR, tCustomer.Phone AS PH, tCustomer.Email AS EMail, tCustomer.OtherInformation AS OIF, tCustomerLogin.UserId AS LID, tCustomer.IDCardType AS IDCType, tCustomer.IDCardNo AS IDCNo, tCustomer.Gender AS GEN, IIF(tCustomerLogin.LiveCustomerID IS NULL, 0, tCustomerLogin.LiveCustomerID) AS LCID FROM tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId WHERE tCustomer.CustomerId = ##', 1),
(102, 'SELECT tCustomerLogin.UserId AS LID, Format$(tCustomerSessionTerminal.FromDt, "MM\/dd\/yyyy hh:nn:ss AM/PM") AS FDT, Format$(tCustomerSessionTerminal.ToDt, "MM\/dd\/yyyy hh:nn:ss AM/PM") AS TDT, tCustomerSession.SessionId AS SID, tCustomerSessionTerminal.TerminalName, IIF(tCustomerLogin.LiveCustomerID IS NULL, 0, tCustomerLogin.LiveCustomerID) AS LCID, tCustomerSessionTerminal.Minutes AS [MIN], tCustomer.Gender AS GEN FROM ((tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId) INNER JOIN tCustomerSession ON tCustomer.CustomerId = tCustomerSession.CustomerId) INNER JOIN tCustomerSessionTerminal ON tCustomerSessionTerminal.CustomerSessionId = tCustomerSession.CustomerSessionId WHERE tCustomerSession.CustomerSessionId = ##', 1),
(103, 'SELECT tCustomerLogin.UserId AS LID, tCustomer.IDCardType AS IDCType, tCustomer.IDCardNo AS IDCNo, tCustomer.PhotoURL AS PURL, tCustomer.IDCardPhotoURL AS IDURL, IIF(tCustomerLogin.LiveCustomerID IS NULL, 0, tCustomerLogin.LiveCustomerID) AS LCID FROM tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId WHERE tCustomer.CustomerId = ##', 2),
(104, 'SELECT EWSId, EWSNo, ModuleName, FunctionName, Message, Format$(SubmitDt, "MM\/dd\/yyyy hh:nn:ss AM/PM") AS SubmitDt FROM tEWS WHERE EWSId = ##', 3),
(105, 'SELECT tCustomerLogin.UserId AS LID, Format$(tCustomerSessionTerminal.FromDt, "MM\/dd\/yyyy hh:nn:ss AM/PM") AS FDT, Format$(tCustomerSessionTerminal.ToDt, "MM\/dd\/yyyy hh:nn:ss AM/PM") AS TDT, tCustomerSession.SessionId AS SID, tCustomerSessionTerminal.TerminalName, tTerminal.ClientTerminalId AS CTD, IIF(tCustomerLogin.LiveCustomerID IS NULL, 0, tCustomerLogin.LiveCustomerID) AS LCID, tCustomerSessionTerminal.Minutes AS [MIN], tCustomer.Gender AS GEN FROM (((tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId) INNER JOIN tCustomerSession ON tCustomer.CustomerId = tCustomerSession.CustomerId) INNER JOIN tCustomerSessionTerminal ON tCustomerSessionTerminal.CustomerSessionId = tCustomerSession.CustomerSessionId) INNER JOIN tTerminal ON tTerminal.TerminalName = tCustomerSessionTerminal.TerminalName WHERE tCustomerSession.CustomerSessionId = ##', 1),
(106, 'SELECT ## AS [MIN]', 1),
(107, 'SELECT tCustomer.CustomerName AS CN, tCustomer.Address1 AS ADDR, tCustomer.Phone AS PH, tCustomer.Email AS EMail, tCustomer.OtherInformation AS OIF, tCustomerLogin.UserId AS LID, tCustomerLogin.Pwd AS PWD, tCustomer.IDCardType AS IDCType, tCustomer.IDCardNo AS IDCNo, tCustomer.PhotoURL AS PURL, tCustomer.IDCardPhotoURL AS IDURL, tCustomer.Gender AS GEN, IIF(tCustomerLogin.LiveCustomerID IS NULL, 0, tCustomerLogin.LiveCustomerID) AS LCID FROM tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId WHERE tCustomer.CustomerId = ##', 1),
(108, 'SELECT Format$(tCustomerSessionTerminal.FromDt, "MM\/dd\/yyyy hh:nn:ss AM/PM") AS FDT, Format$(tCustomerSessionTerminal.ToDt, "MM\/dd\/yyyy hh:nn:ss AM/PM") AS TDT, tCustomerSessionTerminal.TerminalName, tTerminal.ClientTerminalId AS CTD, tCustomerSessionTerminal.Minutes AS [MIN], tCustomer.Gender AS GEN FROM ((tCustomerSessionTerminal INNER JOIN tTerminal ON tTerminal.TerminalName = tCustomerSessionTerminal.TerminalName) INNER JOIN tCustomerSession ON tCustomerSession.CustomerSessionId = tCustomerSessionTerminal.CustomerSessionId) INNER JOIN tCustomer ON tCustomer.CustomerId = tCustomerSession.CustomerId WHERE tCustomerSessionTerminal.CustomerSessionId = ##', 1),
(110, 'SELECT tCustomer.CustomerName AS CN, tCustomer.Address1 AS ADDR, tCustomer.Phone AS PH, tCustomer.Email AS EMail, tCustomer.OtherInformation AS OIF, tCustomerLogin.UserId AS LID, tCustomerLogin.Pwd AS PWD, tCustomer.IDCardType AS IDCType, tCustomer.IDCardNo AS IDCNo, tCustomer.PhotoURL AS PURL, tCustomer.IDCardPhotoURL AS IDURL, tCustomer.Gender AS GEN FROM tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId WHERE tCustomer.CustomerId = ##', 5),
(111, 'SELECT tCustomer.CustomerName AS CN, tCustomer.Address1 AS ADDR, tCustomer.Phone AS PH, tCustomer.Email AS EMail, tCustomer.OtherInformation AS OIF, tCustomerLogin.UserId AS LID, tCustomer.Gender AS GEN, IIF(tCustomerLogin.LiveCustomerID IS NULL, 0, tCustomerLogin.LiveCustomerID) AS LCID FROM tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId WHERE tCustomer.CustomerId = ##', 1),
(112, 'SELECT tCustomerLogin.UserId AS LID, tCustomerLogin.Pwd AS PWD, IIF(tCustomerLogin.LiveCustomerID IS NULL, 0, tCustomerLogin.LiveCustomerID) AS LCID FROM tCustomerLogin WHERE tCustomerLogin.UserId = ''##''', 1);
