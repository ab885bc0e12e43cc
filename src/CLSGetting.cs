namespace SMS_Utility
{
    /// <summary>
    /// 主機讀取命令
    /// </summary>
    public class CLSGetting
    {
        /// <summary>
        /// 讀取主機id
        /// </summary>
        public bool getMachineID(out string strID, out string strErr)
        {
            string[] strF;
            strID = "";
            if (!CLSComm.Exchange("ID", 1, out strF, out strErr)) return false;
            strID = strF[1];
            return true;
        }

        /// <summary>
        /// 讀取登入狀態: whether somebody is logged in on the device
        /// </summary>
        public bool getIsLoginFlag(out bool blLogin, out string strErr)
        {
            string[] strF;
            uint uiLogin;
            blLogin = false;
            if (!CLSComm.Exchange("LI", 1, out strF, out strErr)) return false;
            if (!uint.TryParse(strF[1], out uiLogin))
            {
                strErr = "Login flag is not a number: " + strF[1];
                return false;
            }
            blLogin = uiLogin != 0;
            return true;
        }

        /// <summary>
        /// 讀取主機時間: date as yyyyMMdd, time as HHmmss
        /// </summary>
        public bool getSMSTime(out string strDate, out string strTime, out string strErr)
        {
            string[] strF;
            strDate = strTime = "";
            if (!CLSComm.Exchange("ST", 2, out strF, out strErr)) return false;
            strDate = strF[1];
            strTime = strF[2];
            return true;
        }

        /// <summary>
        /// 讀取自動報表: the daily report's minute of the day, that time as HH:mm, and 1 when it is on, 0 when off
        /// </summary>
        public bool getAutoReportDay(out uint RptMin, out string strReport, out uint Report, out string strErr)
        {
            string[] strF;
            RptMin = Report = 0;
            strReport = "";
            if (!CLSComm.Exchange("AR", 3, out strF, out strErr)) return false;
            if (!uint.TryParse(strF[1], out RptMin) || !uint.TryParse(strF[3], out Report))
            {
                strErr = "Report minute or state is not a number: " + strF[1] + "," + strF[3];
                return false;
            }
            strReport = strF[2];
            return true;
        }

        /// <summary>
        /// 讀取報表時間: 1 the next report, 2 the one after it, 3 the last report sent (19700101 000000 for none)
        /// </summary>
        public bool getSMSNextRptTime(out string strDate1, out string strTime1, out string strDate2, out string strTime2,
                                      out string strDate3, out string strTime3, out string strErr)
        {
            string[] strF;
            strDate1 = strTime1 = strDate2 = strTime2 = strDate3 = strTime3 = "";
            if (!CLSComm.Exchange("NR", 6, out strF, out strErr)) return false;
            strDate1 = strF[1]; strTime1 = strF[2];
            strDate2 = strF[3]; strTime2 = strF[4];
            strDate3 = strF[5]; strTime3 = strF[6];
            return true;
        }
    }
}
