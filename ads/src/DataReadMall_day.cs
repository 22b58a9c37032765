/*
 * Runs parameterized SQLite queries through SQLiteDBCommon.ExecuteDataTable and returns the
 * results as DataTables. One query returns ads active on a given day for a mall; the others return
 * a month's sales for a mall or a month's coupons. The day query builds a full date from a
 * year/month string, and the monthly queries strip its slashes to match int_yymm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;


namespace ads
{
    /// <summary>
    /// 広告モールごとのデータ
    /// </summary>
    class DataReadMall_day
    {
        private SQLiteDBCommon sqlcommon = new SQLiteDBCommon();
        C_const cst = new C_const();

        public DataTable DataReadMall_day1(string datestring, int day, string mall)
        {
            DataTable dt = new DataTable();
            List<SQLiteParameter> lstParameter = new List<SQLiteParameter>();

            // Example: "2015/03" with day 5 gives "2015/03/05". The month part is used as passed
            // and is not padded here.
            datestring = datestring + "/" + day.ToString("00");

            // Both bounds are inclusive and compared with S_term and E_term as stored, so a day
            // only matches when those columns use the same yyyy/MM/dd form.
            lstParameter.Add(new SQLiteParameter("@日付", datestring));
            lstParameter.Add(new SQLiteParameter("@モール", mall));

            //開始日順にソート
            dt = sqlcommon.ExecuteDataTable("select * from w_Ads where mall=@モール and (S_term <= @日付 and E_term >= @日付) order by S_term", lstParameter);

            return dt;
        }

        public DataTable DataReadMall_sales(string datestring, string mall)
        {
            DataTable dt = new DataTable();
            List<SQLiteParameter> lstParameter = new List<SQLiteParameter>();

            // Slashes are removed so "2015/03" becomes "201503" for the int_yymm match.
            lstParameter.Add(new SQLiteParameter("@日付", datestring.Replace("/", "")));
            lstParameter.Add(new SQLiteParameter("@モール", mall));

            dt = sqlcommon.ExecuteDataTable("select * from daySales where mall=@モール and int_yymm=@日付 order by Item", lstParameter);

            return dt;
        }

        /// <summary>
        /// 広告対象クーポンデータ
        /// </summary>
        /// <param name="datestring"></param>
        /// <returns></returns>
        public DataTable DataReadMall_coupon(string datestring)
        {
            DataTable dt = new DataTable();
            List<SQLiteParameter> lstParameter = new List<SQLiteParameter>();

            // Uses the same month key as the sales query but has no mall filter, so coupons for
            // every mall in that month are returned.
            lstParameter.Add(new SQLiteParameter("@日付", datestring.Replace("/", "")));

            dt = sqlcommon.ExecuteDataTable("select * from dayCoupon where int_yymm=@日付", lstParameter);

            return dt;
        }
    }
}
