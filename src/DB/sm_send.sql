insert into JXT_SmsGroup (GroupName,ParentID) values ('DM 直投促销方式',0)
insert into JXT_SmsLibrary (SmsContent,ParentID) select '本店新品到货，凭此短信到店购物享九折优惠，欢迎光临！',PID from JXT_SmsGroup where GroupName='DM 直投促销方式'
insert into JXT_SmsLibrary (SmsContent,ParentID) select '周末全场满200减50，活动截止本周日，详情请到店咨询。',PID from JXT_SmsGroup where GroupName='DM 直投促销方式'
insert into JXT_SmsLibrary (SmsContent,ParentID) select '会员日到了！会员凭卡消费双倍积分，感谢您一直以来的支持。',PID from JXT_SmsGroup where GroupName='DM 直投促销方式'
insert into JXT_SmsGroup (GroupName,ParentID) values ('节日祝福',0)
insert into JXT_SmsLibrary (SmsContent,ParentID) select '新春快乐！祝您新的一年身体健康，万事如意！',PID from JXT_SmsGroup where GroupName='节日祝福'
insert into JXT_SmsLibrary (SmsContent,ParentID) select '中秋佳节，月圆人团圆，祝您和家人幸福安康！',PID from JXT_SmsGroup where GroupName='节日祝福'
insert into JXT_SmsLibrary (SmsContent,ParentID) select '祝您生日快乐，心想事成，天天开心！',PID from JXT_SmsGroup where GroupName='节日祝福'
