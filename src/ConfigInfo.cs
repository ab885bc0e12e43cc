/*
 * Holds a read device clock and its next and last report times as DateTime fields of a nested
 * class, with no logic of its own.
 */
using System;

namespace SMS_Utility
{
    /// <summary>
    /// 主機設定資訊
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>
        /// 主機時間與報表時間
        /// </summary>
        public class ReportTime
        {
            public DateTime dtSMSTime;                                          // 主機時間
            public DateTime dtNextRptTimeSt;                                    // 下次報表時間
            public DateTime dtLastRptTime;                                      // 上次報表時間
        }
    }
}
