namespace SMS_Utility
{
    /// <summary>
    /// 主機設定命令
    /// </summary>
    public class CLSSetting
    {
        public bool IsSaveFile = false;

        /// <summary>
        /// 進入Debug Mode
        /// </summary>
        public bool set99Debug(int iMode, out string strErr)
        {
            string[] strF;
            return CLSComm.Exchange("99," + iMode, 0, out strF, out strErr);
        }

        /// <summary>
        /// SMS時間設定: strDate as yyyyMMdd, strTime as HHmmss; iOption goes into the command as it is
        /// </summary>
        public bool set01SMSTime(string strDate, string strTime, int iOption, out string strErr)
        {
            string[] strF;
            return CLSComm.Exchange("01," + strDate + "," + strTime + "," + iOption, 0, out strF, out strErr);
        }
    }
}
