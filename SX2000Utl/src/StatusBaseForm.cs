/*
 * Base form for status dialogs. It holds one connection-data and one failure-data object, exposes
 * a ShowStatus event that subclasses raise, and offers helpers that write localized status text
 * and error colouring into grid cells. Most text helpers show blank text when the Connect byte is
 * zero, and otherwise look up text by the status byte. The Close button is re-centred whenever its
 * panel resizes, and its caption and font are reloaded from the current language each time the
 * form becomes visible.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SX2000Data;

namespace SX2000Utl
{
    public partial class StatusBaseForm : Form
    {
        /// <summary>
        /// Shared, mutable error background used by SetStatusBackStyle for both the normal and the
        /// selected cell state.
        /// </summary>
        public static System.Drawing.Color ErrorColor = System.Drawing.Color.FromArgb(255, 63, 63);
        protected Panel pnlClose;
        protected Button btnClose;

        private System.ComponentModel.Container components = null;

        public SX2000Data.SystemConnect m_Connect;
        public SX2000Data.SystemFailure m_Failure;

        public StatusBaseForm()
        {
            // If InitializeComponent or either data constructor throws, the partly built form is
            // disposed and the original exception is rethrown.
            try
            {
                InitializeComponent();

                m_Connect = new SystemConnect();
                m_Failure = new SystemFailure();
            }
            catch
            {
                this.Dispose();
                throw;
            }
        }

        [System.ComponentModel.Category("ShowStatus")]
        [System.ComponentModel.Browsable(true)]
        public event ShowStatusEventHandler ShowStatus;
        /// <summary>
        /// Passes the caller's arguments to every subscribed handler; with no subscribers nothing
        /// happens.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ShowStatus(object sender, EnumStatusKind kind, int no, int no2)
        {
            if (ShowStatus != null)
            {
                ShowStatus(sender, kind, no, no2);
            }
        }

        /// <summary>
        /// The components container is disposed only on explicit disposal, and base.Dispose sits in
        /// finally so it still runs if that step throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public SX2000Data.SystemConnect ConnectData
        {
            get { return m_Connect; }
            set { m_Connect = value; }
        }
        public SX2000Data.SystemFailure FailureData
        {
            get { return m_Failure; }
            set { m_Failure = value; }
        }

        /// <summary>
        /// Empty here; subclasses override it to fill their own grids from the connection and
        /// failure data.
        /// </summary>
        public virtual void DisplayStatus()
        {
        }

        /// <summary>
        /// A zero Connect shows blank text; otherwise the text is major.minor with the minor padded
        /// to two digits, so Major 1 and Minor 5 give "1.05".
        /// </summary>
        protected void SetStatusVer(DataGridViewCell cell, UnitVersion ver, byte Connect)
        {
            if (Connect == 0x00)
                cell.Value = Language.Current.SysSts.StatusBlank.Text;
            else
                cell.Value = String.Format("{0}.{1:d2}", ver.Major, ver.Minor);
        }
        protected void SetStatusSet(DataGridViewCell cell, byte sts, byte Connect)
        {
            if (Connect == 0x00)
                cell.Value = Language.Current.SysSts.StatusBlank.Text;
            else
                cell.Value = Language.Current.SysSts.get_StatusSet(sts).Text;
        }
        protected void SetStatusConnect(DataGridViewCell cell, byte sts, byte Connect)
        {
            if (Connect == 0x00)
                cell.Value = Language.Current.SysSts.StatusBlank.Text;
            else
                cell.Value = Language.Current.SysSts.get_StatusConnect(sts).Text;
        }
        /// <summary>
        /// Unlike the other helpers it takes no Connect byte, and 0xFF shows StatusNone rather than
        /// StatusBlank.
        /// </summary>
        protected void SetStatusLink(DataGridViewCell cell, byte sts)
        {
            if (sts == 0xFF)
                cell.Value = Language.Current.SysSts.StatusNone.Text;
            else
                cell.Value = Language.Current.SysSts.get_StatusLink(sts).Text;
        }
        protected void SetStatusCorrect(DataGridViewCell cell, byte sts, byte Connect)
        {
            if (Connect == 0x00)
                cell.Value = Language.Current.SysSts.StatusBlank.Text;
            else
                cell.Value = Language.Current.SysSts.get_StatusCorrect(sts).Text;
        }
        protected void SetStatusUsed(DataGridViewCell cell, byte sts, byte Connect)
        {
            if (Connect == 0x00)
                cell.Value = Language.Current.SysSts.StatusBlank.Text;
            else
                cell.Value = Language.Current.SysSts.get_StatusUsed(sts).Text;
        }
        /// <summary>
        /// Blank when the unit is unconnected or the status is 0xFF; any other value is looked up.
        /// </summary>
        protected void SetStatusStatus(DataGridViewCell cell, byte sts, byte Connect)
        {
            if ((Connect == 0x00) || (sts == 0xFF))
                cell.Value = Language.Current.SysSts.StatusBlank.Text;
            else
                cell.Value = Language.Current.SysSts.get_StatusStatus(sts).Text;
        }
        protected void SetStatusSXLink(DataGridViewCell cell, byte sts, byte Connect)
        {
            if (Connect == 0x00)
                cell.Value = Language.Current.SysSts.StatusBlank.Text;
            else if (sts == 0xFF)
                cell.Value = Language.Current.SysSts.StatusBlank.Text;
            else
                cell.Value = Language.Current.SysSts.get_StatusStatusSX(sts).Text;
        }
        protected void SetStatusSP(DataGridViewCell cell, byte sts, byte Connect)
        {
            if (Connect == 0x00)
                cell.Value = Language.Current.SysSts.StatusBlank.Text;
            else if (sts == 0xFF)
                cell.Value = Language.Current.SysSts.StatusBlank.Text;
            else
                cell.Value = Language.Current.SysSts.get_StatusStatusSP(sts).Text;
        }
        /// <summary>
        /// Maps true to 1 and false to 0, so true on a connected unit gets error colouring.
        /// </summary>
        protected void SetStatusBackStyle(DataGridViewCell cell, bool sts, byte Connect)
        {
            SetStatusBackStyle(cell, (byte)(sts ? 1 : 0), Connect);
        }
        /// <summary>
        /// Error colours apply only when connected and the status is neither 0 nor 0xFF. For
        /// example, Connect 1 with sts 2 gives red with white text, and sts 0xFF gives white with
        /// black text.
        /// </summary>
        protected void SetStatusBackStyle(DataGridViewCell cell, byte sts, byte Connect)
        {
            if ((Connect != 0x00) && (sts != 0x00) && (sts != 0xFF))
            {
                cell.Style.BackColor = StatusBaseForm.ErrorColor;
                cell.Style.ForeColor = System.Drawing.Color.White;
                // Selection colours match the normal ones so a selected cell keeps the same look.
                cell.Style.SelectionBackColor = StatusBaseForm.ErrorColor;
                cell.Style.SelectionForeColor = System.Drawing.Color.White;
            }
            else
            {
                cell.Style.BackColor = System.Drawing.Color.White;
                cell.Style.ForeColor = System.Drawing.Color.Black;
                cell.Style.SelectionBackColor = System.Drawing.Color.White;
                cell.Style.SelectionForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Centres the button horizontally and keeps its top. A 292-wide panel and a 75-wide button
        /// give x = 217 / 2 = 108 after integer division.
        /// </summary>
        private void pnlClose_SizeChanged(object sender, EventArgs e)
        {
            btnClose.Location = new Point((pnlClose.Width - btnClose.Width) / 2, btnClose.Top);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The button also carries DialogResult OK, so a ShowDialog caller receives OK.
            Close();
        }
        private void StatusBaseForm_VisibleChanged(object sender, EventArgs e)
        {
            // The text is reloaded on each showing, so a language change made while the form was
            // hidden takes effect.
            if (this.Visible){
                btnClose.Font = Language.Current.SysSts.btnClose.Font;
                btnClose.Text = Language.Current.SysSts.btnClose.Text;
            }
        }
    }
}
