/*
 * Shows the path of a written file in a small dialog and lets the shell open the file or its
 * folder. The constructor stores the path and turns null into an empty string. Load picks the
 * message from bCalledForGenerateTemplate and enables each button only if its target exists at
 * that moment. Both buttons go through Open, which shows any launch failure in a message box.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Tells where a generated file (an Excel template, an export) was written and lets the user
    /// open it or its folder. bCalledForGenerateTemplate words the message for a template the
    /// user still has to fill in.
    /// </summary>
    public class frmCopyComplete : Form
    {
        /// <summary>
        /// Must be set before the dialog is shown, because Load reads it only once.
        /// </summary>
        public bool bCalledForGenerateTemplate = false;

        private Shared.Tools oTools;
        private readonly int iKey;
        private readonly string sPath;
        private Label lblMessage;
        private TextBox txtPath;
        private Button btnOpen;
        private Button btnOpenFolder;
        private Button btnClose;

        public frmCopyComplete(ref Shared.Tools roTools, int iPackageKey, string sFilePath)
        {
            oTools = roTools;
            iKey = iPackageKey;
            sPath = sFilePath ?? string.Empty;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.txtPath = new TextBox();
            this.btnOpen = new Button();
            this.btnOpenFolder = new Button();
            this.btnClose = new Button();
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(436, 20);
            this.lblMessage.Name = "lblMessage";
            this.txtPath.Location = new Point(12, 38);
            this.txtPath.Size = new Size(436, 20);
            this.txtPath.ReadOnly = true;
            this.txtPath.Name = "txtPath";
            this.btnOpen.Location = new Point(192, 72);
            this.btnOpen.Size = new Size(80, 24);
            this.btnOpen.Text = "&Open";
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.btnOpenFolder.Location = new Point(280, 72);
            this.btnOpenFolder.Size = new Size(88, 24);
            this.btnOpenFolder.Text = "Open &Folder";
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Click += new EventHandler(this.btnOpenFolder_Click);
            this.btnClose.Location = new Point(376, 72);
            this.btnClose.Size = new Size(72, 24);
            this.btnClose.Text = "&Close";
            this.btnClose.Name = "btnClose";
            this.btnClose.DialogResult = DialogResult.OK;
            this.Controls.AddRange(new Control[] { this.lblMessage, this.txtPath, this.btnOpen, this.btnOpenFolder, this.btnClose });
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(460, 108);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmCopyComplete";
            this.Text = "Copy Complete";
            this.Load += new EventHandler(this.frmCopyComplete_Load);
        }

        private void frmCopyComplete_Load(object sender, EventArgs e)
        {
            lblMessage.Text = bCalledForGenerateTemplate ? "The template was generated. Fill it in and import it:" : "The file was written to:";
            txtPath.Text = sPath;
            btnOpen.Enabled = File.Exists(sPath);
            // The ?? turns a null directory name into an empty string, which Directory.Exists
            // reports as false.
            btnOpenFolder.Enabled = Directory.Exists(Path.GetDirectoryName(sPath) ?? string.Empty);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            Open(sPath);
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            Open(Path.GetDirectoryName(sPath));
        }

        private void Open(string sTarget)
        {
            try
            {
                // UseShellExecute lets the shell open a document or folder with its associated
                // program, not only an executable.
                Process.Start(new ProcessStartInfo(sTarget) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
