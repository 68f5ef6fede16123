/*
 * Shows a dialog with three radio buttons for choosing an authentication type, starting from the
 * integer passed to the constructor, and hands the choice back through public fields and the
 * SelectedText and SelectedValue properties. Load marks the starting option and records it as both
 * the original and the current selection. OK copies the checked button's text and enum value into
 * the selection, while Cancel puts the original back. Every handler logs an exception through
 * oTools and then shows the same warning message.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WSecurity;
using Shared;
using WMsg;
using Tools = Shared.Tools;
namespace Masters
{
    public partial class frmConfigureAuthentication : Form
    {
        Tools oTools;
        /// <summary>
        /// sSelected and iSelected hold the result the caller reads after the dialog closes; an
        /// empty string and -1 mean nothing has been recorded yet.
        /// </summary>
        public string sSelected = string.Empty;
        public int iSelected=-1;
        public int iValue = -1;
        /// <summary>
        /// SActual and iActual keep the option the dialog opened with, so Cancel and FormClosing
        /// can restore it.
        /// </summary>
        public string SActual = string.Empty;
        public int iActual = -1;
        public frmConfigureAuthentication()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the values are copied; the form never writes back through either ref parameter.
        /// </summary>
        public frmConfigureAuthentication(ref Tools roTools, ref int iAuthenticationValue)
        {
            InitializeComponent();
            oTools = roTools;
            this.iValue = iAuthenticationValue;
        }
        public string SelectedText
        {
            get
            {
                return sSelected;
            }
            set
            {
                sSelected = value;
            }
        }

        public int SelectedValue
        {
            get
            {
                return iSelected;
            }
            set
            {
                iSelected = value;
            }
        }

        private void frmConfigureAuthentication_Load(object sender, EventArgs e)
        {
            try
            {
                // The incoming integer is compared against the eAuthenticationType members cast to
                // int, so it must use the same numbering as that enum.
                switch(this.iValue)
                {
                    case (int)eAuthenticationType.OnlyWrench:
                        rdoBtnOnlyWrench.Select();
                        SActual=rdoBtnOnlyWrench.Text;
                        break;

                    case (int)eAuthenticationType.OnlyWindows:
                        rdoBtnOnlyWindows.Select();
                        SActual = rdoBtnOnlyWindows.Text;
                        break;

                    case (int)eAuthenticationType.WrenchAndwindows:
                        rdoBtnWrenchNoWindows.Select();
                        SActual = rdoBtnWrenchNoWindows.Text;
                        break;
                }
                // If iValue matched no case, no button is selected and SActual stays empty, while
                // iActual and iSelected still take the unmatched number.
                this.iActual = iValue;
                this.sSelected = SActual;
                iSelected = iActual;
            }
            catch (Exception Ex) 
            {
                try
                {
                    // A failure while logging is ignored so that the warning message below is
                    // still shown.
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Configure Authentication");
                }
                catch
                { }

                //Error
                MessageBox.Show(MsgManager.GetMessage("M_1862"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Save runs before Close, so FormClosing already sees the new selection.
                Save();
                Close();
            }
            catch(Exception Ex) 
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Configure Authentication");
                }
                catch
                { }
                //Error
                MessageBox.Show(MsgManager.GetMessage("M_1862"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void Save()
        {
            try
            {
                // When no button is checked, no branch runs and the selection from Load stays
                // unchanged.
                if (rdoBtnOnlyWrench.Checked)
                {
                    sSelected = rdoBtnOnlyWrench.Text.ToString();
                    iSelected = (int)eAuthenticationType.OnlyWrench;
                }
                else if (rdoBtnOnlyWindows.Checked)
                {
                    sSelected = rdoBtnOnlyWindows.Text.ToString();
                    iSelected = (int)eAuthenticationType.OnlyWindows;
                }
                else if (rdoBtnWrenchNoWindows.Checked)
                {
                    sSelected = rdoBtnWrenchNoWindows.Text.ToString();
                    iSelected = (int)eAuthenticationType.WrenchAndwindows;
                }
            }
            catch (Exception Ex) 
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Configure Authentication");
                }
                catch
                { }
                //Error
                MessageBox.Show(MsgManager.GetMessage("M_1862"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Discards any change and returns the values recorded at Load before closing.
                sSelected = SActual;
                iSelected = iActual;
                Close();
            }
            catch (Exception Ex) 
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Configure Authentication");
                }
                catch
                { }
                //Error
                MessageBox.Show(MsgManager.GetMessage("M_1862"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void frmConfigureAuthentication_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The starting values are filled in only while the selection is still empty and
                // -1; a selection already set by Load, Save or Cancel is left alone.
                if (sSelected.Equals(string.Empty) && iSelected == -1)
                {
                    sSelected = this.SActual;
                    iSelected = this.iActual;
                }
            }
            catch (Exception Ex) 
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Configure Authentication");
                }
                catch
                { }
                //Error
                MessageBox.Show(MsgManager.GetMessage("M_1862"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
