-- Seed rows: configuration the program reads and no screen writes.
-- No parties, vehicles or other user data; no AUTOENROLL row and no licence data.
-- Organization/firm/sub-firm: DEMO TRANSPORT; session 2026-2027; login admin/admin
-- (User_Id and Password stored as EDPassword.Encrypt gives them).

-- The organization: its 'T' row is the default sub-firm of every screen, its 'Admin' row takes the admin contact details.
INSERT INTO [PCSNP_ORGANIZATION] ([Organization_Name], [Location], [User_Level], [Phone_No], [Mobile_No]) VALUES ('DEMO TRANSPORT', 'LUCKNOW', 'T', '0522-0000000', '9000000000');
INSERT INTO [PCSNP_ORGANIZATION] ([Organization_Name], [Location], [User_Level], [Phone_No], [Mobile_No]) VALUES ('DEMO TRANSPORT', 'LUCKNOW', 'Admin', '0522-0000000', '9000000000');
GO

-- The one firm (sub-firm), named as the organization.
INSERT INTO [PCSNP_FIRM] ([Organization_Name], [Phone_No], [Mobile_No], [Email_Id], [TIN_No], [CST_No], [PAN_No], [MSME_No]) VALUES ('DEMO TRANSPORT', '0522-0000000', '9000000000', 'office@example.com', '09AAAAA0000A1Z5', 'U00000UP2026PTC000000', 'AAAAA0000A', 'UDYAM-UP-00-0000000');
GO

-- The financial-year session, marked as the default (Status True).
INSERT INTO [PCSNP_SESSION] ([Session], [StartDate], [EndDate], [SsnType], [FileName], [Status], [Firm]) VALUES ('2026-2027', '2026-04-01T00:00:00', '2027-03-31T00:00:00', 'AS', 'TRANSPORTMANAGEMENTSOFTWARE', 'True', 'DEMO TRANSPORT');
GO

-- The admin login: user id admin, password admin, both stored as EDPassword.Encrypt gives them.
INSERT INTO [PCSNP_LOGIN] ([User_Id], [Password], [Type], [Status], [Logged]) VALUES ('EG4Y3+BgYYRUo5GPOZA8SA==', 'EG4Y3+BgYYRUo5GPOZA8SA==', 'Admin', 'Active', '0');
GO

-- Number series of the session (GET<X>SERIES / GETCURR<X>SERIES). Prefixes hold no digit, so the
-- natural-sort ORDER BY of the code can convert the text after the first digit.
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('Bill', 'Bill', 'Ssn', 'LUCKNOW', 'BL', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('Bill(MH)', 'Bill(MH)', 'Ssn', 'LUCKNOW', 'MH', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('BANK ENTRY', 'BANK ENTRY', 'Ssn', 'LUCKNOW', 'BE', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('AR Receipt', 'AR Receipt', 'Ssn', 'LUCKNOW', 'AR', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('AS Payment', 'AS Payment', 'Ssn', 'LUCKNOW', 'AP', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('CN Reference', 'CN Reference', 'Ssn', 'LUCKNOW', 'CN', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('DN Reference', 'DN Reference', 'Ssn', 'LUCKNOW', 'DN', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('CONSIGNMENT NOTE', 'CONSIGNMENT NOTE', 'Ssn', 'LUCKNOW', 'CNT', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('BILTY', 'BILTY', 'Ssn', 'LUCKNOW', 'BT', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('CONSIGNMENT', 'CONSIGNMENT', 'Ssn', 'LUCKNOW', 'CH', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('GE Reference', 'GE Reference', 'Ssn', 'LUCKNOW', 'GE', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('Inward Reference', 'Inward Reference', 'Ssn', 'LUCKNOW', 'IB', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('Journal Voucher', 'Journal Voucher', 'Ssn', 'LUCKNOW', 'JV', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('VEHICLE MAINTENANCE', 'VEHICLE MAINTENANCE', 'Ssn', 'LUCKNOW', 'VM', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('PR Reference', 'PR Reference', 'Ssn', 'LUCKNOW', 'PR', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('IS Reference', 'IS Reference', 'Ssn', 'LUCKNOW', 'IS', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('SR Reference', 'SR Reference', 'Ssn', 'LUCKNOW', 'SR', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('OUTWARD TRIP HISTORY', 'OUTWARD TRIP HISTORY', 'Ssn', 'LUCKNOW', 'TH', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('TF Reference', 'TF Reference', 'Ssn', 'LUCKNOW', 'TF', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('TP Reference', 'TP Reference', 'Ssn', 'LUCKNOW', 'TP', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('TM Reference', 'TM Reference', 'Ssn', 'LUCKNOW', 'TM', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('TS Reference', 'TS Reference', 'Ssn', 'LUCKNOW', 'TS', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('TTO Reference', 'TTO Reference', 'Ssn', 'LUCKNOW', 'TTO', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('Salary Reference', 'Salary Reference', 'Ssn', 'LUCKNOW', 'SAL', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('PAYMENT', 'PAYMENT', 'Ssn', 'LUCKNOW', 'P', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('RECEIPT', 'RECEIPT', 'Ssn', 'LUCKNOW', 'R', 'Y', 1, '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT');
GO

-- Firm-level series (no session; not copied by a new session).
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('DAYBOOK HEAD', 'DAYBOOK HEAD', 'Frm', 'LUCKNOW', 'DBH', 'Y', 1, NULL, NULL, 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('EMPLOYEE CODE', 'EMPLOYEE CODE', 'Frm', 'LUCKNOW', 'EMP', 'Y', 1, NULL, NULL, 'DEMO TRANSPORT');
INSERT INTO [PCSNP_TRANSACTION] ([Transaction_Type], [Transaction_Description], [LTrnType], [Transaction_Location], [Prefix], [Ref_Auto], [Reference_No], [Session], [SubFirm], [Firm]) VALUES ('Visitor Code', 'Visitor Code', 'Frm', 'LUCKNOW', 'V', 'Y', 1, NULL, NULL, 'DEMO TRANSPORT');
GO

-- Settlement modes. "Cash" is compared literally by the code.
INSERT INTO [PCSNP_SETTLEMENTMASTER] ([Settlement_Code], [ChequeInfo], [BankInfo], [LockInfo]) VALUES ('Cash', 'False', 'False', 0);
INSERT INTO [PCSNP_SETTLEMENTMASTER] ([Settlement_Code], [ChequeInfo], [BankInfo], [LockInfo]) VALUES ('Cheque', 'True', 'True', 0);
INSERT INTO [PCSNP_SETTLEMENTMASTER] ([Settlement_Code], [ChequeInfo], [BankInfo], [LockInfo]) VALUES ('Bank Transfer', 'False', 'True', 0);
GO

-- Tax structures. NT (non-taxable, both state types); GSTn for intra-state: an 'On Tax' row (CGST half)
-- linked by Tax_Serial_No to its SGST half (STType 'SGST', so the combos do not list it);
-- IGSTn for inter-state (the code recognises IGST5/12/18/28 by name).
INSERT INTO [PCSNP_TAXSTRUCTURE] ([S_No], [Tax_Structure_Code], [Tax_Code], [Tax_Type], [STax], [Factor], [TaxOn], [Cummulative_Type], [TaxOnDiscount], [Tax_Serial_No], [Status], [STType]) VALUES ('1', 'NT', 'NT', 'N-NonTaxable', 'Extra', 0, 'On Value', 'Percentage', 'No', '0', 'A-Active', 'NE');
INSERT INTO [PCSNP_TAXSTRUCTURE] ([S_No], [Tax_Structure_Code], [Tax_Code], [Tax_Type], [STax], [Factor], [TaxOn], [Cummulative_Type], [TaxOnDiscount], [Tax_Serial_No], [Status], [STType]) VALUES ('2', 'SGST2.5', 'SGST', 'T-Taxable', 'Extra', 2.5, 'On Value', 'Percentage', 'No', '0', 'A-Active', 'SGST');
INSERT INTO [PCSNP_TAXSTRUCTURE] ([S_No], [Tax_Structure_Code], [Tax_Code], [Tax_Type], [STax], [Factor], [TaxOn], [Cummulative_Type], [TaxOnDiscount], [Tax_Serial_No], [Status], [STType]) VALUES ('3', 'GST5', 'CGST', 'T-Taxable', 'Extra', 2.5, 'On Tax', 'Percentage', 'No', '2', 'A-Active', 'INTRA');
INSERT INTO [PCSNP_TAXSTRUCTURE] ([S_No], [Tax_Structure_Code], [Tax_Code], [Tax_Type], [STax], [Factor], [TaxOn], [Cummulative_Type], [TaxOnDiscount], [Tax_Serial_No], [Status], [STType]) VALUES ('4', 'IGST5', 'IGST', 'T-Taxable', 'Extra', 5, 'On Value', 'Percentage', 'No', '0', 'A-Active', 'INTER');
INSERT INTO [PCSNP_TAXSTRUCTURE] ([S_No], [Tax_Structure_Code], [Tax_Code], [Tax_Type], [STax], [Factor], [TaxOn], [Cummulative_Type], [TaxOnDiscount], [Tax_Serial_No], [Status], [STType]) VALUES ('5', 'SGST6', 'SGST', 'T-Taxable', 'Extra', 6.0, 'On Value', 'Percentage', 'No', '0', 'A-Active', 'SGST');
INSERT INTO [PCSNP_TAXSTRUCTURE] ([S_No], [Tax_Structure_Code], [Tax_Code], [Tax_Type], [STax], [Factor], [TaxOn], [Cummulative_Type], [TaxOnDiscount], [Tax_Serial_No], [Status], [STType]) VALUES ('6', 'GST12', 'CGST', 'T-Taxable', 'Extra', 6.0, 'On Tax', 'Percentage', 'No', '5', 'A-Active', 'INTRA');
INSERT INTO [PCSNP_TAXSTRUCTURE] ([S_No], [Tax_Structure_Code], [Tax_Code], [Tax_Type], [STax], [Factor], [TaxOn], [Cummulative_Type], [TaxOnDiscount], [Tax_Serial_No], [Status], [STType]) VALUES ('7', 'IGST12', 'IGST', 'T-Taxable', 'Extra', 12, 'On Value', 'Percentage', 'No', '0', 'A-Active', 'INTER');
INSERT INTO [PCSNP_TAXSTRUCTURE] ([S_No], [Tax_Structure_Code], [Tax_Code], [Tax_Type], [STax], [Factor], [TaxOn], [Cummulative_Type], [TaxOnDiscount], [Tax_Serial_No], [Status], [STType]) VALUES ('8', 'SGST9', 'SGST', 'T-Taxable', 'Extra', 9.0, 'On Value', 'Percentage', 'No', '0', 'A-Active', 'SGST');
INSERT INTO [PCSNP_TAXSTRUCTURE] ([S_No], [Tax_Structure_Code], [Tax_Code], [Tax_Type], [STax], [Factor], [TaxOn], [Cummulative_Type], [TaxOnDiscount], [Tax_Serial_No], [Status], [STType]) VALUES ('9', 'GST18', 'CGST', 'T-Taxable', 'Extra', 9.0, 'On Tax', 'Percentage', 'No', '8', 'A-Active', 'INTRA');
INSERT INTO [PCSNP_TAXSTRUCTURE] ([S_No], [Tax_Structure_Code], [Tax_Code], [Tax_Type], [STax], [Factor], [TaxOn], [Cummulative_Type], [TaxOnDiscount], [Tax_Serial_No], [Status], [STType]) VALUES ('10', 'IGST18', 'IGST', 'T-Taxable', 'Extra', 18, 'On Value', 'Percentage', 'No', '0', 'A-Active', 'INTER');
INSERT INTO [PCSNP_TAXSTRUCTURE] ([S_No], [Tax_Structure_Code], [Tax_Code], [Tax_Type], [STax], [Factor], [TaxOn], [Cummulative_Type], [TaxOnDiscount], [Tax_Serial_No], [Status], [STType]) VALUES ('11', 'SGST14', 'SGST', 'T-Taxable', 'Extra', 14.0, 'On Value', 'Percentage', 'No', '0', 'A-Active', 'SGST');
INSERT INTO [PCSNP_TAXSTRUCTURE] ([S_No], [Tax_Structure_Code], [Tax_Code], [Tax_Type], [STax], [Factor], [TaxOn], [Cummulative_Type], [TaxOnDiscount], [Tax_Serial_No], [Status], [STType]) VALUES ('12', 'GST28', 'CGST', 'T-Taxable', 'Extra', 14.0, 'On Tax', 'Percentage', 'No', '11', 'A-Active', 'INTRA');
INSERT INTO [PCSNP_TAXSTRUCTURE] ([S_No], [Tax_Structure_Code], [Tax_Code], [Tax_Type], [STax], [Factor], [TaxOn], [Cummulative_Type], [TaxOnDiscount], [Tax_Serial_No], [Status], [STType]) VALUES ('13', 'IGST28', 'IGST', 'T-Taxable', 'Extra', 28, 'On Value', 'Percentage', 'No', '0', 'A-Active', 'INTER');
GO

-- Round-off: paisa below 50 down, 50 and above up.
INSERT INTO [PCSNP_ROUNDOFF] ([RoundOffTax], [RoundOffValue], [Tax_Type], [Value_Type]) VALUES (50, 50, 'Both', 'Both');
GO

-- Default screen variants (the one of each kind with the most complete code). JOURNALVOUCHERTWO is the
-- name LOGIN compares before opening JOURNALVOUCHERENTRYTWO.
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('BILTY', 'BILTYFORMSIX');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('BULK BILTY', 'BULKBILTYFORMONE');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('OUTWARD BILL', 'BILTYTOBILLTWO');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('INWARD BILL', 'BILTYTOINWARDTWO');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('PURCHASE ENTRY', 'PURCHASEENTRYONE');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('SALE BILL(DIRECT)', 'SALEENTRYTWO');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('RECEIPT VOUCHER', 'RECEIPTVOUCHERTWO');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('PAYMENT VOUCHER', 'PAYMENTVOUCHERTWO');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('JOURNAL VOUCHER', 'JOURNALVOUCHERTWO');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('VEHICLE MAINTENANCE', 'VEHICLEMAINTENANCETWO');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('TRANSACTION HISTORY SUMMARY', 'THSFORMFIVE');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('GST SALE TO EXCEL', 'GSTSALETOEXCELTWO');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('GST PURCHASE TO EXCEL', 'GSTPURCHASETOEXCELTWO');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('EMPLOYEE SALARY ENTRY', 'EMPLOYEESALARYENTRYFORMTWO');
INSERT INTO [PCSNP_DEFAULTFORM] ([FormType], [FormName]) VALUES ('CTB N-CTB', 'CTBNCTBBILTYREPORTONE');
GO

-- Print header and footer of the sub-firm.
INSERT INTO [PCSNP_HEADERFOOTER] ([SUBFIRM], [FIRM], [BILLHEADER], [BILLFOOTER], [OTHERINFO], [BILTYHEADER], [BILTYFOOTER], [CHALLANHEADER], [IMAGEPATH], [PRINTIMAGE], [PRINTSIGN]) VALUES ('DEMO TRANSPORT', 'DEMO TRANSPORT', 'DEMO TRANSPORT', 'Thank you for your business.', 'Subject to Lucknow jurisdiction.', 'DEMO TRANSPORT', 'Goods carried at owners risk.', 'DEMO TRANSPORT', 'C:\TMSOFTWAREREPORTS\LOGO.jpg', 0, 0);
GO

-- Bill print formats (GA5-B1 is the code default).
INSERT INTO [PCSNP_BILLFORMATCONFIG] ([FormatName], [FormatType], [FormatStatus]) VALUES ('GA5-B1', 'OUTWARD BILL', 'Active');
INSERT INTO [PCSNP_BILLFORMATCONFIG] ([FormatName], [FormatType], [FormatStatus]) VALUES ('GA5-B1', 'INWARD BILL', 'Active');
GO

-- Type ids: the bill type list, and the Excel export method of the outward bill (INTEROP or other).
INSERT INTO [PCSNP_TYPEID] ([TYPENAME], [TYPE]) VALUES ('TAX INVOICE', 'BILL');
INSERT INTO [PCSNP_TYPEID] ([TYPENAME], [TYPE]) VALUES ('CLOSEDXML', 'BILTYTOBILL');
GO

-- Account groups: the two a party's type falls back to in the vouchers when it has no opening balance.
INSERT INTO [PCSNP_GROUPMASTER] ([GroupName]) VALUES ('Debtor');
INSERT INTO [PCSNP_GROUPMASTER] ([GroupName]) VALUES ('Creditor');
GO

-- Units of measure.
INSERT INTO [PCSNP_UOM] ([UOM_Code], [Status]) VALUES ('NOS', 'Active');
INSERT INTO [PCSNP_UOM] ([UOM_Code], [Status]) VALUES ('KG', 'Active');
INSERT INTO [PCSNP_UOM] ([UOM_Code], [Status]) VALUES ('TON', 'Active');
INSERT INTO [PCSNP_UOM] ([UOM_Code], [Status]) VALUES ('LTR', 'Active');
GO

-- Menu and form-level rights the user permission screen lists (names exactly as LOGIN and the screens compare them).
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('COMPANY MODIFICATION', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CREATE FIRM', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CREATE USER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('USER PERMISSION', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CHANGE PASSWORD', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DATABASE BACKUP', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('REFERENCE SETUP', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('OPERATIONAL LOG', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CONFIGURE CUSTOM MESSAGE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CREATE MATERIAL/LOCATION', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CREATE PRODUCT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CREATE ROUTE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('GROUP/SUBGROUP MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('PERMIT/SUBPERMIT MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('SET HEADER & FOOTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('PARTY MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('VEHICLE MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('FUEL MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DAYBOOK HEAD MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('EMPLOYEE MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('BANK MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('UOM MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('OTHER MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TAX CODE SETUP', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TAX STRUCTURE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('SETTLEMENT MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('SALARY/DEDUCTION MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CONFIGURE EMPLOYEE SALARY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('WORK MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('BILTY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('BULK BILTY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('BULK UPDATE(BILTY)', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('BILTY(INWARD)', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('GENERATE BILL', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CREDIT NOTE ENTRY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DEBIT NOTE ENTRY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DAYBOOK MANAGEMENT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('RECEIPT VOUCHER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('PAYMENT VOUCHER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('JOURNAL VOUCHER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('VEHICLE MAINTENANCE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('EMPLOYEE ATTENDANCE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DELETE DATA', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TRIP HISTORY(OUTWARD)', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TRIP HISTORY(INWARD)', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('UPDATE TRIP HISTORY(INWARD BULK)', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('GENERATE BILL(MACHINE HIRING)', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DELETE PURCHASE ENTRY(BULK)', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('GENERATE EMPLOYEE SALARY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('EMPLOYEE ADVANCE ENTRY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('INWARD BILL', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('SALE ENTRY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('PURCHASE ENTRY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('ISSUE ENTRY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('INTER TRANSFER(BANK)', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('GENERAL ENTRY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CONSIGNMENT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CONSIGNMENT NOTE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('BILTY PRINT(MANUAL)', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('ONLINE BILTY(MB)', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('EXTRACT BILTY UPDATE(BILL TO - RATE)', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('SALARY VOUCHER/SLIP', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CREATE CHALLAN', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('SUPPLY CREDIT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('ISSUE/PURCHASE REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('C/D OUTSTANDING REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('PARTY OUTSTANDING REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('BANK OUTSTANDING REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('VEHICLE DETAIL', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('WEIGHING SLIP REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('QOH REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('SALE REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TAX COLLECTION REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('INWARD BILL REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CREDIT NOTE REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DEBIT NOTE REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DAYBOOK REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DAYBOOK HEAD REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('EMPLOYEE ATTENDANCE REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('PROFIT LOSS REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('PROFIT LOSS(TRIP) REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('BILTY CTB/CTI', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TRANSACTION HISTORY SUMMARY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('GST SALE TO EXCEL', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('GST PURCHASE TO EXCEL', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('GST SESSION PURCHASE TO EXCEL', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('CASH BOOK REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('RECEIPT VOUCHER REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('PAYMENT VOUCHER REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('VIEW/EXPORT EMPLOYEE SALARY REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TRANSFER BALANCE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('SESSION', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('ONLINE BILTY(MB) INFO', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('BILTY DIESEL REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('LETTER HEAD PRINT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('WEIGHING SLIP', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('VIEW/PRINT CONSIGNMENT CHALLAN', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('VIEW/PRINT CONSIGNMENT NOTE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TYRE MASTER', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TYRE PURCHASE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TYRE FITMENT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TYRE TAKEOUT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TYRE SCRAP', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TYRE MAINTENANCE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TYRE TRANSACTION HISTORY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('VEHICLE TYRE TRANSACTION HISTORY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TYRE RUNNING KM REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TYRE PURCHASE/SCRAP/STOCK REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TYRE PURCHASE DETAILED REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('TYRE CLAIM/PASS/REJECTED REPORT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('MODIFY BILTY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('MODIFY BILTY WEIGHT(ONLY)', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DELETE BILTY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DELETE OUTWARD BILL', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DELETE OUTWARD BILL BILTY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('SELF VEHICLE MARK', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('GENERATE EXCEL OF BILTY BILL', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('VIEW BILL BILTY INFO', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('KEEP BILL DATE(SEQ)', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DELETE INWARD BILL', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DELETE INWARD BILL BILTY', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('MODIFY DAYBOOK', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('MODIFY DAYBOOK DATE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('MODIFY LOCK PAYMENT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('MODIFY OPENING BALANCE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('DELETE OPENING BALANCE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('MODIFY RECEIPT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('MODIFY RECEIPT DATE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('MODIFY PAYMENT', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('MODIFY PAYMENT DATE', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('MODIFY JOURNAL', 'Active', 'InActive');
INSERT INTO [PCSNP_FORM] ([FormName], [FormTrue], [FormFalse]) VALUES ('MODIFY JOURNAL DATE', 'Active', 'InActive');
GO
