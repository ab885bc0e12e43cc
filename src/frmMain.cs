/*
 * Main window: it opens the serial port named in the app settings at load, shows command results
 * in the status strip, and opens the time dialog from its menu. If opening fails, the program
 * keeps running with the port closed, so later exchanges fail with a not-open reason. logout
 * closes the port and shows the not-logged-in message in red.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace SMS_Utility
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 狀態列訊息種類
        /// </summary>
        public enum emMessageType { MSG_NORMAL, MSG_FAIL }

        public string strLanguage = ConfigurationManager.AppSettings["Language"];   // 介面語系

        public frmMain()
        {
            InitializeComponent();
            // This must be set before frmMain_Load opens the port.
            serialPort1.PortName = ConfigurationManager.AppSettings["PortName"];
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The program goes on without the device; the reason stays in the status strip.
            try { serialPort1.Open(); }
            catch (Exception ex) { setlblCmdStatus((uint)emMessageType.MSG_FAIL, ex.Message); }
        }

        /// <summary>
        /// 狀態列訊息顯示
        /// </summary>
        public void setlblCmdStatus(uint type, string text)
        {
            // MSG_FAIL gives red text; any other type value gives black.
            tsplblCmdStatus.ForeColor = (type == (uint)emMessageType.MSG_FAIL) ? Color.Red : Color.Black;
            tsplblCmdStatus.Text = text;
        }

        /// <summary>
        /// 登出: the device says nobody is logged in
        /// </summary>
        public void logout()
        {
            serialPort1.Close();
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("SMS_Utility.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
            setlblCmdStatus((uint)emMessageType.MSG_FAIL, rm.GetString("strUnLogin"));
        }

        private void tsmiTime_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal dialog after ShowDialog returns, because closing
            // a modal form only hides it.
            using (frmTime frm = new frmTime(this))
            {
                frm.ShowDialog(this);
            }
        }
    }
}
