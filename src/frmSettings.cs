using System;
using System.Collections;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// The settings window: the general settings and the default views, one tab each (the pages
    /// are frmGeneralSettings and frmViewsSettings, shown inside the tabs). OK gathers each page's
    /// save statements (GetQueryForExecution) and runs them in one transaction, then closes;
    /// a page that fails to build its statements keeps the window open with its error.
    /// </summary>
    public class frmSettings : System.Windows.Forms.Form
    {
        Shared.Tools oTools;
        private frmGeneralSettings oGeneral;
        private frmViewsSettings oViews;
        private TabControl tabSettings;
        private TabPage tpGeneral;
        private TabPage tpViews;
        private Panel pnlButtons;
        private Button btnOk;
        private Button btnCancel;

        public frmSettings(ref Shared.Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();
            oGeneral = new frmGeneralSettings(ref oTools);
            oViews = new frmViewsSettings(ref oTools);
            AddPage(tpGeneral, oGeneral);
            AddPage(tpViews, oViews);
        }

        private void InitializeComponent()
        {
            this.tabSettings = new TabControl();
            this.tpGeneral = new TabPage("General");
            this.tpViews = new TabPage("Default Views");
            this.pnlButtons = new Panel();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.AutoScroll = true;
            this.tpViews.Name = "tpViews";
            this.tpViews.AutoScroll = true;
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Dock = DockStyle.Fill;
            this.tabSettings.TabPages.AddRange(new TabPage[] { tpGeneral, tpViews });
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "&OK";
            this.btnOk.SetBounds(760, 7, 75, 25);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.SetBounds(841, 7, 75, 25);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 40;
            this.pnlButtons.Controls.AddRange(new Control[] { btnOk, btnCancel });
            this.ClientSize = new System.Drawing.Size(924, 900);
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmSettings";
            this.Text = "Settings";
            this.Load += new EventHandler(this.frmSettings_Load);
            this.ResumeLayout(false);
        }

        private static void AddPage(TabPage oPage, Form oForm)
        {
            oForm.TopLevel = false;
            oForm.FormBorderStyle = FormBorderStyle.None;
            // The page's own start position (centred on the screen) would move it inside the tab.
            oForm.StartPosition = FormStartPosition.Manual;
            oForm.Location = new System.Drawing.Point(0, 0);
            oPage.Controls.Add(oForm);
            oForm.Show();
        }

        /// <summary>
        /// Each tab is shown once so that every page loads its stored settings: a page that never
        /// loaded would save empty values.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            foreach (TabPage oPage in tabSettings.TabPages)
            {
                tabSettings.SelectedTab = oPage;
                Application.DoEvents();
            }
            tabSettings.SelectedTab = tpGeneral;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ArrayList alSQL = new ArrayList();
            string sErr = string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (oGeneral.GetQueryForExecution(ref alSQL, ref sErr) != 1 || oViews.GetQueryForExecution(ref alSQL, ref sErr) != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                string[] asSQL = new string[alSQL.Count];
                for (int i = 0; i < alSQL.Count; i++)
                    asSQL[i] = "*," + alSQL[i];
                string[] asOut = null;
                if (oTools.ExecuteSQL(oTools.Native, asSQL, ref asOut, ref sErr) != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
