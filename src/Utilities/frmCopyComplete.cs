using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Tells that a file (an Excel template or export) has been written and offers to open it or
    /// the folder that holds it. The callers pass the full path of the file written.
    /// </summary>
    public class frmCopyComplete : Form
    {
        private Shared.Tools oTools;
        private string sFilePath;
        private Label lblMessage;
        private TextBox txtPath;
        private Button btnOpen;
        private Button btnOpenFolder;
        private Button btnClose;

        /// <summary>Set by the template generators; the dialog then speaks of a template.</summary>
        public bool bCalledForGenerateTemplate = true;

        public frmCopyComplete(ref Shared.Tools roTools, int iPackageKey, string sPath)
        {
            oTools = roTools;
            sFilePath = sPath ?? string.Empty;
            InitializeComponent();
            Load += (s, e) =>
            {
                lblMessage.Text = (bCalledForGenerateTemplate ? "The template has been written to:" : "The file has been written to:");
                txtPath.Text = sFilePath;
                btnOpen.Enabled = File.Exists(sFilePath);
                btnOpenFolder.Enabled = Directory.Exists(Path.GetDirectoryName(sFilePath) ?? "");
            };
        }

        private void InitializeComponent()
        {
            lblMessage = new Label { Location = new Point(12, 12), Size = new Size(440, 20), Name = "lblMessage" };
            txtPath = new TextBox { Location = new Point(12, 36), Size = new Size(440, 20), ReadOnly = true, Name = "txtPath" };
            btnOpen = new Button { Location = new Point(130, 70), Size = new Size(100, 25), Text = "Open File", Name = "btnOpen" };
            btnOpenFolder = new Button { Location = new Point(240, 70), Size = new Size(100, 25), Text = "Open Folder", Name = "btnOpenFolder" };
            btnClose = new Button { Location = new Point(350, 70), Size = new Size(100, 25), Text = "Close", Name = "btnClose", DialogResult = DialogResult.OK };
            btnOpen.Click += (s, e) => Open(sFilePath);
            btnOpenFolder.Click += (s, e) => Open(Path.GetDirectoryName(sFilePath));
            btnClose.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lblMessage, txtPath, btnOpen, btnOpenFolder, btnClose });
            AcceptButton = btnClose;
            ClientSize = new Size(464, 108);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmCopyComplete";
            Text = "Copy Complete";
        }

        private void Open(string sPath)
        {
            try
            {
                Process.Start(sPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
