// Stand-in for the SMS reporting device: not the real device, a plain program that opens its end of a pty pair
// with SerialPort and answers each command of SMS Utility's protocol (see src/CLSComm.cs) from its own state.
// Tests use it in-process; `make run` starts it as a program:
//   mono SmsDevice.exe --port PATH [--logged-out] [--reports-off] [--report-min N]
using System;
using System.Globalization;
using System.IO.Ports;
using System.Threading;

namespace SMS_Utility
{
    public class SmsDevice
    {
        public string strMachineID = "SMS0001";
        public int iDebugMode = -1;                 // the debug mode last set, -1 before any
        public bool blLogin = true;
        public bool blReport = true;                // daily automatic report on
        public int iRptMin = 480;                   // its minute of the day (08:00)
        public TimeSpan tsOffset = TimeSpan.Zero;   // the device clock less the machine's
        private DateTime dtSince;                   // the device clock when it started: reports count from here
        private SerialPort port;

        public DateTime Clock { get { return DateTime.Now + tsOffset; } }

        public void Start(string strPort)
        {
            dtSince = Clock;
            port = new SerialPort(strPort) { NewLine = "\r\n" };
            port.Open();
            new Thread(() =>
            {
                try { while (true) port.WriteLine(Answer(port.ReadLine())); }
                catch (Exception) { }               // the port was closed: Stop
            }) { IsBackground = true }.Start();
        }

        public void Stop() { if (port != null) port.Close(); }

        /// <summary>The reply line to one request line.</summary>
        public string Answer(string strLine)
        {
            string[] f = strLine.Split(',');
            DateTime dtNow = Clock;
            DateTime dtNext = dtNow.Date.AddMinutes(iRptMin);
            if (dtNext <= dtNow) dtNext = dtNext.AddDays(1);
            DateTime dtLast = dtNext.AddDays(-1);
            if (!blReport || dtLast < dtSince) dtLast = new DateTime(1970, 1, 1);
            int iMode;
            DateTime dtSet;
            switch (f[0])
            {
                case "ID": return "ID," + strMachineID;
                case "LI": return "LI," + (blLogin ? 1 : 0);
                case "ST": return "ST," + dtNow.ToString("yyyyMMdd,HHmmss");
                case "AR": return string.Format("AR,{0},{1:00}:{2:00},{3}", iRptMin, iRptMin / 60, iRptMin % 60, blReport ? 1 : 0);
                case "NR": return "NR," + dtNext.ToString("yyyyMMdd,HHmmss") + "," + dtNext.AddDays(1).ToString("yyyyMMdd,HHmmss") + "," + dtLast.ToString("yyyyMMdd,HHmmss");
                case "99":
                    if (f.Length < 2 || !int.TryParse(f[1], out iMode)) return "ER,bad debug mode";
                    iDebugMode = iMode;
                    return "99";
                case "01":
                    if (f.Length < 3 || !DateTime.TryParseExact(f[1] + f[2], "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtSet))
                        return "ER,bad date or time";
                    tsOffset = dtSet - DateTime.Now;
                    return "01";
                default: return "ER,unknown command " + f[0];
            }
        }

        static void Main(string[] args)
        {
            SmsDevice dev = new SmsDevice();
            string strPort = null;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": strPort = args[++i]; break;
                    case "--logged-out": dev.blLogin = false; break;
                    case "--reports-off": dev.blReport = false; break;
                    case "--report-min": dev.iRptMin = int.Parse(args[++i]); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return;
                }
            }
            dev.Start(strPort);
            Console.WriteLine("SMS device stand-in on " + strPort);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
