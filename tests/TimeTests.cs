/*
 * Runs the time dialog end to end. Each test joins the configured PortName and a second path with
 * a socat pty pair, opens frmMain on the first, and drives the other end with SmsDevice or a raw
 * port. SmsDevice's clock is offset so that its time reads 05:06:07, which lets shown values be
 * checked exactly. xUnit builds a new instance for each test, so every test gets its own pair,
 * window and device.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SMS_Utility.Tests
{
    /// <summary>
    /// The time dialog as the program opens it: frmMain on one end of a pty pair, the device stand-in on the other.
    /// </summary>
    public class TimeTests : IDisposable
    {
        const string DEV = "/tmp/sms_utility_test_dev";
        static readonly ResourceManager rm = new ResourceManager("SMS_Utility.Properties.Resources", typeof(frmMain).Assembly);
        readonly Process socat;
        readonly frmMain main;
        readonly SmsDevice dev = new SmsDevice { tsOffset = new DateTime(2031, 3, 4, 5, 6, 7) - DateTime.Now };

        public TimeTests()
        {
            string strPC = ConfigurationManager.AppSettings["PortName"];
            // Old links are deleted first, so the wait loop sees only the links this socat
            // creates.
            File.Delete(strPC);
            File.Delete(DEV);
            // raw,echo=0 passes bytes unchanged and does not echo requests back to their sender.
            socat = Process.Start("socat", "pty,link=" + strPC + ",raw,echo=0 pty,link=" + DEV + ",raw,echo=0");
            while (!File.Exists(strPC) || !File.Exists(DEV)) Thread.Sleep(50);
            // The constructor reads PortName, and Show raises Load, which opens the port, so both
            // need the links to exist already.
            main = new frmMain();
            main.Show();
        }

        public void Dispose()
        {
            // Disposing the form disposes its components container, which holds serialPort1, so
            // the program's end closes before the device end and socat go away.
            main.Dispose();
            dev.Stop();
            socat.Kill();
        }

        /// <summary>
        /// Searches child controls recursively and takes the first match; it throws when the name
        /// is absent.
        /// </summary>
        static Control Find(Form f, string strName) { return f.Controls.Find(strName, true)[0]; }

        /// <summary>
        /// Clicks the main window's menu item; once the dialog has read the device, runs act in it and closes it.
        /// Message boxes are dismissed.
        /// </summary>
        void OpenTime(Action<frmTime> act)
        {
            Stopwatch sw = Stopwatch.StartNew();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Each tick closes every form except frmMain, and frmTime too once 30 seconds have
                // passed, so PerformClick cannot wait forever; ToArray copies the list because
                // closing changes it.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (!(f is frmMain) && (!(f is frmTime) || sw.Elapsed.TotalSeconds > 30)) f.Close();
                frmTime dlg = Application.OpenForms.OfType<frmTime>().FirstOrDefault();
                string strStatus = main.tsplblCmdStatus.Text;
                // Waits until the dialog exists and its read is done: the progress bar is hidden
                // and the status is neither empty nor the reading message.
                if (dlg == null || main.tspMainProgress.Visible || strStatus == "" || strStatus == rm.GetString("strReading")) return;
                // Stopped before act, so a tick during act cannot run it a second time.
                timer.Stop();
                act(dlg);
                dlg.Close();
            };
            // Cleared so that status left by an earlier dialog does not count as a finished read.
            main.tsplblCmdStatus.Text = "";
            timer.Start();
            // PerformClick returns only after the modal dialog closes; until then the Tick handler
            // runs on this thread inside the dialog's message loop.
            main.MainMenuStrip.Items[0].PerformClick();
            timer.Dispose();
        }

        /// <summary>
        /// At 05:06 the report minute 480 (08:00) is still ahead, so the next report falls the same
        /// day; with reports off, Disable is shown instead. The last report one day earlier is
        /// before the device started, so both cases show Never.
        /// </summary>
        [Theory]
        [InlineData(true, "2031/03/04 08:00:00")]
        [InlineData(false, "Disable")]
        public void OpenReadsClockAndReportTimes(bool blReport, string strNext)
        {
            string strTime = null, strShownNext = null, strLast = null;
            dev.blReport = blReport;
            dev.Start(DEV);
            OpenTime(dlg =>
            {
                strTime = Find(dlg, "txtSMSTime").Text;
                strShownNext = Find(dlg, "txtNextRptTimeSt").Text;
                strLast = Find(dlg, "txtLastRptTime").Text;
            });
            // Only the minute's tens digit is compared, which leaves the clock until minute 10 to
            // advance.
            Assert.StartsWith("2031/03/04 05:0", strTime);
            Assert.Equal(strNext, strShownNext);
            Assert.Equal("Never", strLast);
        }

        [Fact]
        public void NowSetsDeviceClockToPC()
        {
            dev.Start(DEV);
            OpenTime(dlg => ((Button)Find(dlg, "btnSMSTmNow")).PerformClick());
            Assert.True(Math.Abs((dev.Clock - DateTime.Now).TotalSeconds) < 5);
            Assert.Equal(rm.GetString("strSetTimeSuccess"), main.tsplblCmdStatus.Text);
        }

        [Fact]
        public void SetSendsTypedTimeAndRefusesIncompleteOne()
        {
            string strLast = null;
            Color clrTyped = Color.Empty;
            dev.Start(DEV);
            OpenTime(dlg =>
            {
                Find(dlg, "txtSMSTime").Text = "2031/03/04 09:30:00";
                ((Button)Find(dlg, "btnSMSTmSet")).PerformClick();
                // Setting 09:30 passes 08:00, so the same day's 08:00 becomes the last report, and
                // it is after the device started at 05:06.
                strLast = Find(dlg, "txtLastRptTime").Text;
            });
            Assert.True(Math.Abs((dev.Clock - new DateTime(2031, 3, 4, 9, 30, 0)).TotalSeconds) < 5);
            Assert.Equal("2031/03/04 08:00:00", strLast);

            OpenTime(dlg =>
            {
                Find(dlg, "txtSMSTime").Text = "2031/03/04 1";
                ((Button)Find(dlg, "btnSMSTmSet")).PerformClick();
                clrTyped = Find(dlg, "txtSMSTime").ForeColor;
            });
            Assert.Equal(Color.Red, clrTyped);
            Assert.Equal(rm.GetString("strSetTimeFail"), main.tsplblCmdStatus.Text);
            // Ten seconds are allowed here because two dialogs have run since the refused set.
            Assert.True(Math.Abs((dev.Clock - new DateTime(2031, 3, 4, 9, 30, 0)).TotalSeconds) < 10);
        }

        [Fact]
        public void NotLoggedInClosesDialogAndLogsOut()
        {
            dev.blLogin = false;
            dev.Start(DEV);
            // act throws if it runs, so this passes only if the dialog closes before its read is
            // judged done.
            OpenTime(dlg => { throw new Exception("the dialog stayed open"); });
            Assert.Empty(Application.OpenForms.OfType<frmTime>());
            Assert.False(frmMain.serialPort1.IsOpen);
            Assert.Equal(rm.GetString("strUnLogin"), main.tsplblCmdStatus.Text);
        }

        // The error paths of the device commands: no answer in time, an error reply, a reply to another command,
        // a field that is not a number.
        [Theory]
        [InlineData(null, "No answer")]
        [InlineData("ER,busy", "busy")]
        [InlineData("99,480,08:00,1", "another command")]
        [InlineData("AR,x,08:00,1", "not a number")]
        public void CommandFailsWithReason(string strReply, string strWhy)
        {
            uint RptMin, Report;
            string strReport, strErr;
            using (SerialPort raw = new SerialPort(DEV) { NewLine = "\r\n" })
            {
                raw.Open();
                // Reads the request and answers with the given line, or with nothing when it is
                // null, so the call fails after the port's 1000 ms ReadTimeout; code 99 is a reply
                // to another command, and x fails the minute's parse.
                Task.Run(() => { raw.ReadLine(); if (strReply != null) raw.WriteLine(strReply); });
                Assert.False(new CLSGetting().getAutoReportDay(out RptMin, out strReport, out Report, out strErr));
                Assert.Contains(strWhy, strErr);
            }
        }
    }
}
