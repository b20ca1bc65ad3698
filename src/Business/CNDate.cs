using System;
using System.Collections.Generic;
using System.Globalization;

namespace IXLETOR.Business
{
    /// <summary>
    /// 农历日期与节日：公历日期转农历文字（农历生日），今天的农历与公历节日（节日提醒）。
    /// </summary>
    public class CNDate
    {
        private static ChineseLunisolarCalendar calendar = new ChineseLunisolarCalendar();
        private static string[] gan = { "甲", "乙", "丙", "丁", "戊", "己", "庚", "辛", "壬", "癸" };
        private static string[] zhi = { "子", "丑", "寅", "卯", "辰", "巳", "午", "未", "申", "酉", "戌", "亥" };
        private static string[] monthName = { "正", "二", "三", "四", "五", "六", "七", "八", "九", "十", "冬", "腊" };
        private static string[] dayTen = { "初", "十", "廿", "三" };
        private static string[] dayNum = { "十", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

        //农历节日，月日
        private static string[,] lunarHoliday = {
            { "0101", "春节" }, { "0115", "元宵节" }, { "0202", "龙抬头" }, { "0505", "端午节" },
            { "0707", "七夕" }, { "0715", "中元节" }, { "0815", "中秋节" }, { "0909", "重阳节" },
            { "1208", "腊八节" }, { "1223", "小年" } };

        //公历节日，月日
        private static string[,] solarHoliday = {
            { "0101", "元旦" }, { "0214", "情人节" }, { "0308", "妇女节" }, { "0312", "植树节" },
            { "0401", "愚人节" }, { "0501", "劳动节" }, { "0504", "青年节" }, { "0601", "儿童节" },
            { "0701", "建党节" }, { "0801", "建军节" }, { "0910", "教师节" }, { "1001", "国庆节" },
            { "1224", "平安夜" }, { "1225", "圣诞节" } };

        /// <summary>
        /// 公历转农历，如 2024-02-10 为 "甲辰年正月初一"，闰月为 "闰二月"；超出农历历法范围的日期为空。
        /// </summary>
        public string GetLunarHolDay(DateTime dt)
        {
            if (dt < calendar.MinSupportedDateTime || dt > calendar.MaxSupportedDateTime)
                return "";
            int month, day;
            bool leap;
            lunarDate(dt, out month, out day, out leap);
            int sy = calendar.GetSexagenaryYear(dt);
            string year = gan[calendar.GetCelestialStem(sy) - 1] + zhi[calendar.GetTerrestrialBranch(sy) - 1];
            string dayText = (day == 10) ? "初十" : (day == 20) ? "二十" : (day == 30) ? "三十" : dayTen[day / 10] + dayNum[day % 10];
            return year + "年" + (leap ? "闰" : "") + monthName[month - 1] + "月" + dayText;
        }

        /// <summary>
        /// 今天的节日名称（农历与公历），多个以"、"分隔，末尾带"，"；不是节日返回空字符串。
        /// </summary>
        public string GetAllHoliday()
        {
            return GetAllHoliday(DateTime.Today);
        }

        internal string GetAllHoliday(DateTime dt)
        {
            List<string> fest = new List<string>();
            if (dt >= calendar.MinSupportedDateTime && dt.AddDays(1) <= calendar.MaxSupportedDateTime)
            {
                int month, day;
                bool leap;
                lunarDate(dt, out month, out day, out leap);
                string md = month.ToString("00") + day.ToString("00");
                for (int i = 0; i < lunarHoliday.GetLength(0) && !leap; i++)
                {
                    if (lunarHoliday[i, 0] == md)
                        fest.Add(lunarHoliday[i, 1]);
                }
                //除夕：明天是正月初一
                lunarDate(dt.AddDays(1), out month, out day, out leap);
                if (month == 1 && day == 1 && !leap)
                    fest.Add("除夕");
            }
            string smd = dt.Month.ToString("00") + dt.Day.ToString("00");
            for (int i = 0; i < solarHoliday.GetLength(0); i++)
            {
                if (solarHoliday[i, 0] == smd)
                    fest.Add(solarHoliday[i, 1]);
            }
            //母亲节五月第二个星期日，父亲节六月第三个星期日
            if (dt.DayOfWeek == DayOfWeek.Sunday && dt.Month == 5 && (dt.Day - 1) / 7 == 1)
                fest.Add("母亲节");
            if (dt.DayOfWeek == DayOfWeek.Sunday && dt.Month == 6 && (dt.Day - 1) / 7 == 2)
                fest.Add("父亲节");
            if (fest.Count == 0)
                return "";
            return string.Join("、", fest.ToArray()) + "，";
        }

        // The calendar numbers months 1-13 in a leap year; the leap month repeats the month before it.
        private static void lunarDate(DateTime dt, out int month, out int day, out bool leap)
        {
            int year = calendar.GetYear(dt);
            month = calendar.GetMonth(dt);
            day = calendar.GetDayOfMonth(dt);
            int leapMonth = calendar.GetLeapMonth(year);
            leap = leapMonth > 0 && month == leapMonth;
            if (leapMonth > 0 && month >= leapMonth)
                month--;
        }
    }
}
