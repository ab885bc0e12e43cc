using System;

namespace SMS_Utility
{
    /// <summary>
    /// 主機通訊: the one exchange that every device command goes through, over frmMain.serialPort1.
    /// Each way is one line of plain ASCII ending in CR LF, its fields split by commas. The reply begins with the
    /// request's command code, or is "ER,reason" when the device refuses the request.
    /// </summary>
    public static class CLSComm
    {
        /// <summary>
        /// Writes the request, reads one reply within the port's current ReadTimeout and splits it. strFields[0] is
        /// the command code and at least iFields fields follow it. Every failure returns false with its reason.
        /// </summary>
        public static bool Exchange(string strCmd, int iFields, out string[] strFields, out string strErr)
        {
            string strCode = strCmd.Split(',')[0];
            strFields = null;
            strErr = "";

            try
            {
                if (!frmMain.serialPort1.IsOpen)
                {
                    strErr = "Port " + frmMain.serialPort1.PortName + " is not open";
                    return false;
                }
                frmMain.serialPort1.WriteLine(strCmd);
                string[] strReply = frmMain.serialPort1.ReadLine().Split(',');
                if (strReply[0] == "ER")
                {
                    strErr = "Device refused " + strCode + ": " + string.Join(",", strReply, 1, strReply.Length - 1);
                    return false;
                }
                if (strReply[0] != strCode)
                {
                    strErr = "Reply to another command: " + strReply[0];
                    return false;
                }
                if (strReply.Length < iFields + 1)
                {
                    strErr = "Reply to " + strCode + " has too few fields";
                    return false;
                }
                strFields = strReply;
                return true;
            }
            catch (Exception ex)
            {
                // A TimeoutException here means the device did not answer in time.
                strErr = "No answer to " + strCode + ": " + ex.Message;
                return false;
            }
        }
    }
}
