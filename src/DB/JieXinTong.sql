-- The local database of the program (DB/JieXinTong.mdb), as Access (Jet) SQL.
-- The OleDb stand-in (stubs/OleDb) makes DB/JieXinTong.mdb from this script when the file is missing.
-- Columns added at start-up (fMNote: JXT_SystemSet.IsBirthAdvance/IsAutomatic/ZhuFuYu/GroupID,
-- JXT_ClientInfo.Lunarbirthday, table JXT_Black) are not here: the program adds them itself.

CREATE TABLE JXT_GroupInfo (GID COUNTER PRIMARY KEY, GroupName TEXT(50), ParentID LONG DEFAULT 0);
CREATE TABLE JXT_ClientInfo (CID COUNTER PRIMARY KEY, ClientName TEXT(100), Sex TEXT(100), Birthday DATETIME, ClientNationID TEXT(100), MobilePhone TEXT(35), TelPhone TEXT(100), ClientQQ TEXT(100), ClientMSN TEXT(100), ClientEmail TEXT(100), Remark MEMO, ClientAddress TEXT(100), CompanyName TEXT(100), ClientDept TEXT(100), ClientDuty TEXT(100), CompanyPhone TEXT(100), CompanyFax TEXT(100), CompanyEmail TEXT(100), CompanyWeb TEXT(100), CompanyAddress TEXT(100), CompanyPostalCode TEXT(100), GroupID LONG DEFAULT -1, CustomFieldStr0 TEXT(255), CustomFieldStr1 TEXT(255), CustomFieldStr2 TEXT(255), CustomFieldStr3 TEXT(255), CustomFieldStr4 TEXT(255), CustomFieldStr5 TEXT(255), CustomFieldStr6 TEXT(255), CustomFieldStr7 TEXT(255), CustomFieldInt0 DOUBLE, CustomFieldInt1 DOUBLE, CustomFieldInt2 DOUBLE, CustomFieldInt3 DOUBLE, CustomFieldInt4 DOUBLE, CustomFieldInt5 DOUBLE, CustomFieldInt6 DOUBLE, CustomFieldInt7 DOUBLE, CustomFieldDT0 DATETIME, CustomFieldDT1 DATETIME, CustomFieldDT2 DATETIME, CustomFieldDT3 DATETIME, CustomFieldDT4 DATETIME, CustomFieldDT5 DATETIME, CustomFieldDT6 DATETIME, CustomFieldDT7 DATETIME, CustomFieldBL0 YESNO, CustomFieldBL1 YESNO, CustomFieldBL2 YESNO, CustomFieldBL3 YESNO, CustomFieldBL4 YESNO, CustomFieldBL5 YESNO, CustomFieldBL6 YESNO, CustomFieldBL7 YESNO);
CREATE TABLE JXT_CustomFields (CID COUNTER PRIMARY KEY, ATableName TEXT(50), AFieldName TEXT(50), AFieldCaption TEXT(50), AFieldType TEXT(10), ADisplayWidth LONG, BasicField YESNO, Display YESNO);
CREATE TABLE JXT_ViewInfo (ViewName TEXT(50), FieldID LONG, Display YESNO, DisplayOrder LONG);
CREATE TABLE JXT_CustomNotify (CID COUNTER PRIMARY KEY, CCustomfieldID LONG, CIgnoreYear YESNO, CIgnoreMonth YESNO, CContent TEXT(100), ViewForm YESNO);
-- Read by position (SystemSet.InitionSet): [5] and [6] are not read by the code; their names are placeholders.
CREATE TABLE JXT_SystemSet (SID COUNTER PRIMARY KEY, IsBalanceNotify YESNO, BalanceNum LONG, IsBirthNotify YESNO, IsFestival YESNO, SetFlag5 YESNO, SetFlag6 YESNO, isClose YESNO, showTime DOUBLE);
CREATE TABLE JXT_SmsGroup (PID COUNTER PRIMARY KEY, GroupName TEXT(50), ParentID LONG DEFAULT 0);
CREATE TABLE JXT_SmsLibrary (LID COUNTER PRIMARY KEY, SmsContent MEMO, ParentID LONG);
CREATE TABLE JXT_SMSTemplate (TID COUNTER PRIMARY KEY, TemplateTitle TEXT(50), TemplateCon MEMO, IsDefault YESNO);
CREATE TABLE JXT_SMSMessageCode (SCode LONG PRIMARY KEY, SLanguage TEXT(50));
CREATE TABLE JXT_ViceTableRecord (VID COUNTER PRIMARY KEY, ViceTableSign TEXT(50), MobilePhone TEXT(35));
CREATE TABLE JXT_SMSMViceTable (VID COUNTER PRIMARY KEY, ViceTableSign TEXT(50), MobilePhone TEXT(35));
CREATE TABLE JXT_SMInBox (ID COUNTER PRIMARY KEY, ArticleCount LONG, SmsContent MEMO, SendTime DATETIME, AtTime DATETIME, ViceTableSign TEXT(50));
CREATE TABLE JXT_SMOutBox (ID COUNTER PRIMARY KEY, ArticleCount LONG, SmsContent MEMO, SendTime DATETIME, AtTime DATETIME, ViceTableSign TEXT(50));
CREATE TABLE JXT_SMSentBox (ID COUNTER PRIMARY KEY, ArticleCount LONG, SmsContent MEMO, SendTime DATETIME, AtTime DATETIME, ViceTableSign TEXT(50));
CREATE TABLE JXT_SMDraftBox (ID COUNTER PRIMARY KEY, ArticleCount LONG, SmsContent MEMO, SendTime DATETIME, AtTime DATETIME, ViceTableSign TEXT(50));
CREATE TABLE JXT_SMFailedBox (ID COUNTER PRIMARY KEY, ArticleCount LONG, SmsContent MEMO, SendTime DATETIME, AtTime DATETIME, ViceTableSign TEXT(50));
CREATE TABLE JXT_MMDraftBox (DID COUNTER PRIMARY KEY, MsTitle TEXT(255), ArticleCount LONG, SmsContent LONGBINARY, SendTime DATETIME, ViceTableSign TEXT(50), AtTime DATETIME);
CREATE TABLE JXT_MmFailedBox (FID COUNTER PRIMARY KEY, MsTitle TEXT(255), ArticleCount LONG, SmsContent LONGBINARY, SendTime DATETIME, ViceTableSign TEXT(50), AtTime DATETIME);
CREATE TABLE JXT_MmInBox (IID COUNTER PRIMARY KEY, MsTitle TEXT(255), ArticleCount LONG, SmsContent LONGBINARY, SendTime DATETIME, ViceTableSign TEXT(50), AtTime DATETIME);
CREATE TABLE JXT_MmOutBox (OID COUNTER PRIMARY KEY, MsTitle TEXT(255), ArticleCount LONG, SmsContent LONGBINARY, SendTime DATETIME, ViceTableSign TEXT(50), AtTime DATETIME);
CREATE TABLE JXT_MmSentBox (SID COUNTER PRIMARY KEY, MsTitle TEXT(255), ArticleCount LONG, SmsContent LONGBINARY, SendTime DATETIME, ViceTableSign TEXT(50), AtTime DATETIME);
CREATE TABLE JXT_SMSMInBox (IID COUNTER PRIMARY KEY, ArticleCount LONG, SmsmContent LONGBINARY, SmsmCode LONG, SendTime DATETIME, ViceTableSign TEXT(50));
CREATE TABLE JXT_SMSMOutBox (OID COUNTER PRIMARY KEY, ArticleCount LONG, SmsmContent LONGBINARY, SmsmCode LONG, SendTime DATETIME, ViceTableSign TEXT(50));
CREATE TABLE JXT_SMSMSentBox (SID COUNTER PRIMARY KEY, ArticleCount LONG, SmsmContent LONGBINARY, SmsmCode LONG, SendTime DATETIME, ViceTableSign TEXT(50));
CREATE TABLE JXT_SMSMDraftBox (DID COUNTER PRIMARY KEY, ArticleCount LONG, SmsmContent LONGBINARY, SmsmCode LONG, SendTime DATETIME, ViceTableSign TEXT(50));
CREATE TABLE JXT_SMSMFailedBox (FID COUNTER PRIMARY KEY, ArticleCount LONG, SmsmContent LONGBINARY, SmsmCode LONG, SendTime DATETIME, ViceTableSign TEXT(50));

-- The one settings row.
INSERT INTO JXT_SystemSet (IsBalanceNotify, BalanceNum, IsBirthNotify, IsFestival, SetFlag5, SetFlag6, isClose, showTime) VALUES (true, 100, true, true, false, false, true, 5);

-- Contact fields: the basic ones (CID 1-21), then the user-defined ones (BasicField=0).
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'ClientName', '姓名', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'Sex', '性别', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'Birthday', '出生日期', '日期', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'ClientNationID', '身份证号', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'MobilePhone', '手机号码', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'TelPhone', '私人电话', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'ClientQQ', 'QQ号码', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'ClientMSN', '私人MSN', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'ClientEmail', '电子邮箱', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'Remark', '备注', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'ClientAddress', '家庭地址', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CompanyName', '公司名称', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'ClientDept', '部门', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'ClientDuty', '职务', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CompanyPhone', '公司电话', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CompanyFax', '公司传真', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CompanyEmail', '公司邮箱', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CompanyWeb', '公司网址', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CompanyAddress', '公司地址', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CompanyPostalCode', '公司邮编', '文本', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'GroupID', '分组', '数字', 100, true, true);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldStr0', '自定义文本0', '文本', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldStr1', '自定义文本1', '文本', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldStr2', '自定义文本2', '文本', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldStr3', '自定义文本3', '文本', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldStr4', '自定义文本4', '文本', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldStr5', '自定义文本5', '文本', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldStr6', '自定义文本6', '文本', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldStr7', '自定义文本7', '文本', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldInt0', '自定义数字0', '数字', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldInt1', '自定义数字1', '数字', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldInt2', '自定义数字2', '数字', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldInt3', '自定义数字3', '数字', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldInt4', '自定义数字4', '数字', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldInt5', '自定义数字5', '数字', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldInt6', '自定义数字6', '数字', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldInt7', '自定义数字7', '数字', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldDT0', '自定义日期0', '日期', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldDT1', '自定义日期1', '日期', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldDT2', '自定义日期2', '日期', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldDT3', '自定义日期3', '日期', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldDT4', '自定义日期4', '日期', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldDT5', '自定义日期5', '日期', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldDT6', '自定义日期6', '日期', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldDT7', '自定义日期7', '日期', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldBL0', '自定义是否0', '是否', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldBL1', '自定义是否1', '是否', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldBL2', '自定义是否2', '是否', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldBL3', '自定义是否3', '是否', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldBL4', '自定义是否4', '是否', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldBL5', '自定义是否5', '是否', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldBL6', '自定义是否6', '是否', 100, false, false);
INSERT INTO JXT_CustomFields (ATableName, AFieldName, AFieldCaption, AFieldType, ADisplayWidth, BasicField, Display) VALUES ('JXT_ClientInfo', 'CustomFieldBL7', '自定义是否7', '是否', 100, false, false);

-- The default view of the contact list (FieldID = JXT_CustomFields.CID).
INSERT INTO JXT_ViewInfo (ViewName, FieldID, Display, DisplayOrder) VALUES ('经典浏览', 1, true, 1);
INSERT INTO JXT_ViewInfo (ViewName, FieldID, Display, DisplayOrder) VALUES ('经典浏览', 5, true, 2);
INSERT INTO JXT_ViewInfo (ViewName, FieldID, Display, DisplayOrder) VALUES ('经典浏览', 2, true, 3);
INSERT INTO JXT_ViewInfo (ViewName, FieldID, Display, DisplayOrder) VALUES ('经典浏览', 3, true, 4);
INSERT INTO JXT_ViewInfo (ViewName, FieldID, Display, DisplayOrder) VALUES ('经典浏览', 6, true, 5);
INSERT INTO JXT_ViewInfo (ViewName, FieldID, Display, DisplayOrder) VALUES ('经典浏览', 12, true, 6);
INSERT INTO JXT_ViewInfo (ViewName, FieldID, Display, DisplayOrder) VALUES ('经典浏览', 10, true, 7);

-- Codes of template (SMSM) messages.
INSERT INTO JXT_SMSMessageCode (SCode, SLanguage) VALUES (1, '简体中文');
INSERT INTO JXT_SMSMessageCode (SCode, SLanguage) VALUES (2, '繁體中文');
INSERT INTO JXT_SMSMessageCode (SCode, SLanguage) VALUES (3, 'English');
