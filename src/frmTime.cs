/*
 * Reads, writes and synchronises a connected unit's clock and shows its report schedule, using the
 * Getting and Setting helpers, whose calls in the set handlers run under a read timeout applied to
 * the shared frmMain.serialPort1. Each of the three button handlers runs the same sequence. It
 * clears the report labels, shows status and progress on the main form, queries the machine ID and
 * sends the debug command, then checks the login flag before any time operation. When the flag is
 * false, the form closes and the main form logs out. Otherwise the time operation runs, then
 * ReadRptInfo, and each outcome is shown by text colour and a status message. Parsed times are
 * kept in the static RptTimeInfo, and showing the form runs the read handler once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;


namespace SMS_Utility
{
    public partial class frmTime : Form
    {
        /// <summary>
        /// Command and query helpers for every device exchange in this form; each frmTime gets its
        /// own pair, unlike the static RptTimeInfo below.
        /// </summary>
        public CLSSetting Setting = new CLSSetting();
        public CLSGetting Getting = new CLSGetting();
        /// <summary>
        /// Static, so the parsed clock, next-report and last-report values are shared by every
        /// frmTime instance and hold whatever SMSTmNow, SMSTmSet, ReadSMSTime or ReadRptInfo last
        /// stored.
        /// </summary>
        public static ConfigInfo.ReportTime RptTimeInfo = new ConfigInfo.ReportTime();
        /// <summary>
        /// Owning main form, used for its status line, progress bar, language setting and logout.
        /// </summary>
        private frmMain MFrm;

        public frmTime(frmMain Mf)
        {
            // Set before InitializeComponent so that ApplyResources loads control texts and layout
            // for the chosen language; it changes the UI culture of the whole calling thread, not
            // only this form.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Mf.strLanguage);
            InitializeComponent();
            MFrm = Mf;
        }

        /// <summary>
        /// 清除記時資訊
        /// </summary>
        public void ClearInfo()
        {
            // Only the two report labels are cleared; the clock box keeps its text, so a failed
            // clock read leaves the previous value visible in red.
            txtNextRptTimeSt.Text = "";
            txtLastRptTime.Text = "";
        }

        /// <summary>
        /// 目前時間讀取鈕函式
        /// </summary>
        private void btnSMSTmNow_Click(object sender, EventArgs e)
        {
            string strErr, strRst, strTm;
            // Saved so that the 1500 ms timeout set below can be put back on both the logout path
            // and the normal end.
            int TmOut = frmMain.serialPort1.ReadTimeout;
            bool flag = true;

            ClearInfo();

            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("SMS_Utility.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
            strRst = rm.GetString("strSetting"); MFrm.setlblCmdStatus((uint)frmMain.emMessageType.MSG_NORMAL, strRst);
            // Lets the status text repaint before the blocking serial exchanges that follow.
            Application.DoEvents();
            MFrm.tspMainProgress.Value = 0;                                     // 進度條=0 show
            MFrm.tspMainProgress.Visible = true;
            Cursor = Cursors.WaitCursor;                                        // 鼠標符號設定等待中
            frmMain.serialPort1.ReadTimeout = 1500;
            // The machine ID and the debug command results are discarded; only the login flag
            // decides whether the handler goes on.
            Getting.getMachineID(out strTm, out strErr);                        // 讀取主機id
            MFrm.tspMainProgress.Value = 20;                                    // 進度條=20

            Setting.set99Debug(0, out strErr);                                  // Debug模式
            MFrm.tspMainProgress.Value = 40;                                    // 進度條=40

            bool blFlag = false;
            Getting.getIsLoginFlag(out blFlag, out strErr);
            if (blFlag == false)
            {
                Cursor = Cursors.Default;                                   // 鼠標符號設定恢復原樣
                strRst = rm.GetString("strUnLogin"); MessageBox.Show(strRst);
                MFrm.tspMainProgress.Visible = false;
                MFrm.tsplblCmdStatus.Text = "";
                frmMain.serialPort1.ReadTimeout = TmOut;
                // The form closes and the method returns before any time command is sent, so
                // nothing is written to the device without a login.
                Close();
                MFrm.logout();
                return;
            }

            // The non-short-circuit & still runs SMSTmNow when flag is false, and below it lets
            // ReadRptInfo run after a failed clock write, while flag keeps any failure for the
            // final message.
            if (flag = flag & SMSTmNow())                                       // 系統時間＝>主機時間
            {
                strRst = rm.GetString("strSetTimeSuccess"); MFrm.setlblCmdStatus((uint)frmMain.emMessageType.MSG_NORMAL, strRst);
                txtSMSTime.ForeColor = Color.Black;                             // 時間文字顏色成功
            }
            else
            {
                strRst = rm.GetString("strSetTimeFail"); MFrm.setlblCmdStatus((uint)frmMain.emMessageType.MSG_FAIL, strRst);
                txtSMSTime.ForeColor = Color.Red;                               // 時間文字顏色失敗
            }

            MFrm.tspMainProgress.Value = 60;                                    // 進度條=60
            Application.DoEvents();

            if (flag = flag & ReadRptInfo())                                    // 讀取設定
            {
                strRst = rm.GetString("strReadRptInfoSuccess"); MFrm.setlblCmdStatus((uint)frmMain.emMessageType.MSG_NORMAL, strRst);
                txtLastRptTime.ForeColor = txtNextRptTimeSt.ForeColor = Color.Black;
            }
            else
            {
                strRst = rm.GetString("strReadRptInfoFail"); MFrm.setlblCmdStatus((uint)frmMain.emMessageType.MSG_FAIL, strRst);
                txtLastRptTime.ForeColor = txtNextRptTimeSt.ForeColor = Color.Red;
            }
            MFrm.tspMainProgress.Value = 80;                                    // 進度條=80

            // 設定結果
            if (flag)
            {
                // Overwrites the last step message, so the status line ends with the combined
                // result of both steps.
                strRst = rm.GetString("strSetTimeSuccess"); MFrm.setlblCmdStatus((uint)frmMain.emMessageType.MSG_NORMAL, strRst);
            }
            else 
            {
                strRst = rm.GetString("strSetTimeFail"); MFrm.setlblCmdStatus((uint)frmMain.emMessageType.MSG_FAIL, strRst);
            }
            MFrm.tspMainProgress.Value = 100;                                   // 進度條=100
            MFrm.tspMainProgress.Visible = false;                               // 進度條 close

            Cursor = Cursors.Default;                                           // 鼠標符號設定恢復原樣
            frmMain.serialPort1.ReadTimeout = TmOut;
        }

        /// <summary>
        /// 目前系統時間設定函式
        /// </summary>
        private bool SMSTmNow()
        {
            string strErr;
            bool blFlag = false;

            try
            {
                // The PC time is written to the box and parsed back, which drops sub-second parts
                // so the value sent matches the shown text; the parse follows the thread's current
                // culture.
                txtSMSTime.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                RptTimeInfo.dtSMSTime = Convert.ToDateTime(txtSMSTime.Text);
                // The device call takes compact digit fields: the date as yyyyMMdd and the time as
                // HHmmss, e.g. 13:05:09 is sent as "130509".
                string strDate = RptTimeInfo.dtSMSTime.ToString("yyyyMMdd");                    // 日期
                string strTime = RptTimeInfo.dtSMSTime.ToString("HHmmss");                      // 時間
                blFlag = Setting.set01SMSTime(strDate, strTime, 1, out strErr);                 // SMS時間設定
            }
            catch { blFlag = false; }
            // Any exception from formatting, parsing or the send has already turned into false
            // here instead of reaching the handler.
            return blFlag;
        }

        /// <summary>
        /// 時間設定鈕函式
        /// </summary>
        private void btnSMSTmSet_Click(object sender, EventArgs e)
        {
            string strErr, strRst, strTm;
            int TmOut = frmMain.serialPort1.ReadTimeout;
            bool flag = true;

            ClearInfo();

            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("SMS_Utility.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
            strRst = rm.GetString("strSetting"); MFrm.setlblCmdStatus((uint)frmMain.emMessageType.MSG_NORMAL, strRst);
            Application.DoEvents();
            MFrm.tspMainProgress.Value = 0;                                     // 進度條=0 show
            MFrm.tspMainProgress.Visible = true;
            Cursor = Cursors.WaitCursor;                                        // 鼠標符號設定等待中
            // Same short timeout as the sync handler; it is restored just before the progress bar
            // is hidden.
            frmMain.serialPort1.ReadTimeout = 1500;
            Getting.getMachineID(out strTm, out strErr);                        // 讀取主機id
            MFrm.tspMainProgress.Value = 20;                                    // 進度條=20

            Setting.set99Debug(0, out strErr);                                  // 進入Debug Mode
            MFrm.tspMainProgress.Value = 40;                                    // 進度條=40

            bool blFlag = false;
            Getting.getIsLoginFlag(out blFlag, out strErr);
            if (blFlag == false)
            {
                Cursor = Cursors.Default;                                   // 鼠標符號設定恢復原樣
                strRst = rm.GetString("strUnLogin"); MessageBox.Show(strRst);
                MFrm.tspMainProgress.Visible = false;
                MFrm.tsplblCmdStatus.Text = "";
                frmMain.serialPort1.ReadTimeout = TmOut;
                Close();
                MFrm.logout();
                return;
            }

            // 時間設定
            if (flag = flag & SMSTmSet())
            {
                strRst = rm.GetString("strSetTimeSuccess"); MFrm.setlblCmdStatus((int)frmMain.emMessageType.MSG_NORMAL, strRst);
                txtSMSTime.ForeColor = Color.Black;                             // 時間文字顏色恢復原樣
            }
            else
            {
                strRst = rm.GetString("strSetTimeFail"); MFrm.setlblCmdStatus((int)frmMain.emMessageType.MSG_FAIL, strRst);
                txtSMSTime.ForeColor = Color.Red;                               // 時間文字顏色變不正常
            }
            MFrm.tspMainProgress.Value = 60;                                    // 進度條=60
            Application.DoEvents();

            // 時間設定讀取
            if (flag = flag & ReadRptInfo())
            {
                // Reached with flag already false after a failed set, because & still calls
                // ReadRptInfo; the final message below reports the combined result.
                strRst = rm.GetString("strReadRptInfoSuccess"); MFrm.setlblCmdStatus((int)frmMain.emMessageType.MSG_NORMAL, strRst);
                txtLastRptTime.ForeColor = txtNextRptTimeSt.ForeColor = Color.Black;
            }
            else
            {
                strRst = rm.GetString("strReadRptInfoFail"); MFrm.setlblCmdStatus((int)frmMain.emMessageType.MSG_FAIL, strRst);
                txtLastRptTime.ForeColor = txtNextRptTimeSt.ForeColor = Color.Red;
            }
            MFrm.tspMainProgress.Value = 80;                                    // 進度條=80

            // 設定結果
            if (flag)
            {
                strRst = rm.GetString("strSetTimeSuccess"); MFrm.setlblCmdStatus((int)frmMain.emMessageType.MSG_NORMAL, strRst);
            }
            else
            {
                strRst = rm.GetString("strSetTimeFail"); MFrm.setlblCmdStatus((int)frmMain.emMessageType.MSG_FAIL, strRst);
            }
            frmMain.serialPort1.ReadTimeout = TmOut;
            MFrm.tspMainProgress.Value = 100;                                   // 進度條=100
            MFrm.tspMainProgress.Visible = false;                               // 進度條 close

            Cursor = Cursors.Default;                                           // 鼠標符號設定恢復原樣
        }

        /// <summary>
        /// 時間設定函式
        /// </summary>
        private bool SMSTmSet()
        {
            string strErr;
            bool blFlag = false;

            try
            {
                // Reset to false on every set from this form, before the time command is sent.
                Setting.IsSaveFile = false;
                // Uses whatever the user typed; text that Convert.ToDateTime cannot parse throws,
                // is caught below and reported as a failed set with the box turned red.
                RptTimeInfo.dtSMSTime = Convert.ToDateTime(txtSMSTime.Text);
                string strDate = RptTimeInfo.dtSMSTime.ToString("yyyyMMdd");
                string strTime = RptTimeInfo.dtSMSTime.ToString("HHmmss");
                blFlag = Setting.set01SMSTime(strDate, strTime, 1, out strErr);                 // 呼叫函式，正式設定時間
            }
            catch { blFlag = false; }
            return blFlag;
        }

        /// <summary>
        /// 讀取鈕函式
        /// </summary>
        private void btnSMSTmRead_Click(object sender, EventArgs e)
        {
            // Unlike the two set handlers, this one leaves the serial ReadTimeout unchanged, so
            // its exchanges use the port's current timeout.
            ClearInfo();             // 清除記時資訊
            string strErr, strRst, strTm;

            // 狀態字串
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("SMS_Utility.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
            strRst = rm.GetString("strReading"); MFrm.setlblCmdStatus((int)frmMain.emMessageType.MSG_NORMAL, strRst);
            Application.DoEvents();
            MFrm.tspMainProgress.Value = 0;                                     // 進度條=0 show
            MFrm.tspMainProgress.Visible = true;
            Cursor = Cursors.WaitCursor;                                        // 鼠標符號設定等待中

            Getting.getMachineID(out strTm, out strErr);                        // 讀取主機id
            MFrm.tspMainProgress.Value = 20;                                    // 進度條=20

            Setting.set99Debug(0, out strErr);                                  // 進入Debug Mode
            MFrm.tspMainProgress.Value = 40;                                    // 進度條=40

            bool blFlag = false;
            Getting.getIsLoginFlag(out blFlag, out strErr);
            if (blFlag==false)
            {
                Cursor = Cursors.Default;                                   // 鼠標符號設定恢復原樣
                strRst = rm.GetString("strUnLogin"); MessageBox.Show(strRst);
                MFrm.tspMainProgress.Visible = false;
                MFrm.tsplblCmdStatus.Text = "";
                // No timeout restore is needed on this path because this handler never changed it.
                Close();
                MFrm.logout();
                return;
            }
             
            MFrm.tspMainProgress.Value = 60;                                    // 進度條=60

            // 系統時間顯示
            if (ReadSMSTime())
            {
                strRst = rm.GetString("strReadTimeSuccess"); MFrm.setlblCmdStatus((int)frmMain.emMessageType.MSG_NORMAL, strRst);
                txtSMSTime.ForeColor = Color.Black;                             // 時間文字顏色恢復原樣
            }
            else
            {
                strRst = rm.GetString("strReadTimeFail"); MFrm.setlblCmdStatus((int)frmMain.emMessageType.MSG_FAIL, strRst);
                txtSMSTime.ForeColor = Color.Red;                               // 時間文字顏色變不正常
            }
            MFrm.tspMainProgress.Value = 80;                                    // 進度條=80

            // The clock and report results are not combined; the status line ends with the
            // report-read message, so a clock failure remains visible only as red text.
            if (ReadRptInfo())
            {
                strRst = rm.GetString("strReadRptInfoSuccess"); MFrm.setlblCmdStatus((int)frmMain.emMessageType.MSG_NORMAL, strRst);
                txtLastRptTime.ForeColor = txtNextRptTimeSt.ForeColor = Color.Black;
            }
            else
            {
                strRst = rm.GetString("strReadRptInfoFail"); MFrm.setlblCmdStatus((int)frmMain.emMessageType.MSG_FAIL, strRst);
                txtLastRptTime.ForeColor = txtNextRptTimeSt.ForeColor = Color.Red;           
            }
            MFrm.tspMainProgress.Value = 100;                                   // 進度條=100
            MFrm.tspMainProgress.Visible = false;                               // 進度條 close

            Cursor = Cursors.Default;                                           // 鼠標符號設定恢復原樣
        }

        /// <summary>
        /// 讀取系統時間函式
        /// </summary>
        /// <returns></returns>
        private bool ReadSMSTime()
        {
            string strErr, strDate, strTime;
            bool blFlag = false;

            try
            {
                // The query's own result is what gets returned; a successful parse cannot turn a
                // failed query into success, but the box is still updated if the strings parse.
                blFlag = Getting.getSMSTime(out strDate, out strTime, out strErr);             // 主機時間
                // Expects the date as yyyyMMdd and the time as HHmmss; Convert.ToInt32 strips
                // leading zeros, e.g. time "090507" becomes "9:5:7" before Convert.ToDateTime.
                // Null or too-short strings throw and yield false.
                string strMc = Convert.ToInt32(strDate.Substring(0, 4)) + "/" +
                               Convert.ToInt32(strDate.Substring(4, 2)) + "/" +
                               Convert.ToInt32(strDate.Substring(6, 2)) + " " +
                               Convert.ToInt32(strTime.Substring(0, 2)) + ":" +
                               Convert.ToInt32(strTime.Substring(2, 2)) + ":" +
                               Convert.ToInt32(strTime.Substring(4, 2));
                RptTimeInfo.dtSMSTime = Convert.ToDateTime(strMc);
                // Reformatted to the same pattern that SMSTmSet parses back when the user presses
                // set.
                txtSMSTime.Text = RptTimeInfo.dtSMSTime.ToString("yyyy/MM/dd HH:mm:ss");
            }
            catch { blFlag = false ; } 
            return blFlag;
        }

        /// <summary>
        /// 讀取資訊函式
        /// </summary>
        private bool ReadRptInfo()
        {
            string strErr;
            // getSMSNextRptTime fills only indices 1 to 3; index 1 feeds the next-report time and
            // index 3 the last-report time, while indices 0 and 2 are not read here.
            string[] strDt = new string[4];
            string[] strTm = new string[4];
            bool blFlag = false;
            string strReport, strMc;
            uint RptMin;
            uint Report;
            bool blAutoReport = false;

            try
            {
                // RptMin and strReport are received but not used below.
                blFlag = Getting.getAutoReportDay(out RptMin, out strReport, out Report, out strErr);// [讀取-自動報表啟動狀態]
                // Any nonzero Report counts as auto reporting enabled.
                blAutoReport = Convert.ToBoolean(Report);
                // &= on bool evaluates its right side even when the first query failed, so both
                // queries are attempted and either failure makes the result false.
                blFlag &= Getting.getSMSNextRptTime(out strDt[1], out strTm[1],                 // 下次報表時間
                                                    out strDt[2], out strTm[2],
                                                    out strDt[3], out strTm[3], out strErr);

                // Same digit layout and leading-zero stripping as in ReadSMSTime; a short or null
                // field throws and the whole read returns false with both labels left cleared.
                strMc = Convert.ToInt32(strDt[1].Substring(0, 4)) + "/" +
                        Convert.ToInt32(strDt[1].Substring(4, 2)) + "/" +
                        Convert.ToInt32(strDt[1].Substring(6, 2)) + " " +
                        Convert.ToInt32(strTm[1].Substring(0, 2)) + ":" +
                        Convert.ToInt32(strTm[1].Substring(2, 2)) + ":" +
                        Convert.ToInt32(strTm[1].Substring(4, 2));
                RptTimeInfo.dtNextRptTimeSt = Convert.ToDateTime(strMc);

                strMc = Convert.ToInt32(strDt[3].Substring(0, 4)) + "/" +
                        Convert.ToInt32(strDt[3].Substring(4, 2)) + "/" +
                        Convert.ToInt32(strDt[3].Substring(6, 2)) + " " +
                        Convert.ToInt32(strTm[3].Substring(0, 2)) + ":" +
                        Convert.ToInt32(strTm[3].Substring(2, 2)) + ":" +
                        Convert.ToInt32(strTm[3].Substring(4, 2));
                RptTimeInfo.dtLastRptTime = Convert.ToDateTime(strMc);

                // Both labels get the formatted times first; the checks below may overwrite the
                // text while RptTimeInfo keeps the parsed values.
                txtNextRptTimeSt.Text = RptTimeInfo.dtNextRptTimeSt.ToString("yyyy/MM/dd HH:mm:ss");
                txtLastRptTime.Text = RptTimeInfo.dtLastRptTime.ToString("yyyy/MM/dd HH:mm:ss");
                if (blAutoReport == false)
                {
                    // Replaces the next-report time whenever auto reporting is off, even though a
                    // time was parsed.
                    txtNextRptTimeSt.Text = "Disable";
                }
                // A last-report time equal to the Unix epoch is shown as "Never".
                if (RptTimeInfo.dtLastRptTime == new DateTime(1970, 1, 1))
                {
                    txtLastRptTime.Text = "Never";
                }
            }
            catch { blFlag = false; }
            // True only when both device queries succeeded and all six fields parsed.
            return blFlag;
        }

        private void frmTime_Shown(object sender, EventArgs e)
        {
            // Runs the read once the form is first displayed, so it opens showing the device's
            // clock and report times; null sender and arguments are fine because the handler uses
            // neither, and without a login the form closes straight away.
            btnSMSTmRead_Click(null, null);
        }
    }
}
