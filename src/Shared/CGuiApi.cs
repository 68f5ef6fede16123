using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// Localisation of forms: puts the texts of the user's interface language on a form's
    /// controls and menu items. The texts are the form's own resources (its .resx and any
    /// satellite resources of that language), looked up as "&lt;control name&gt;.Text". Only a
    /// control still showing its designer text gets the language's text, so texts the form's
    /// code has set stay as they are.
    /// </summary>
    public class CGuiApi
    {
        /// <summary>Values CustomiseUI returns besides 1 (success).</summary>
        public static class STATUS_KEY
        {
            public const int STATUS_EXCEPTION = -1;
        }

        /// <summary>
        /// Localises the form. sApplicationName is the module the form belongs to. Returns 1, or
        /// -1 with the error in rsErr.
        /// </summary>
        public int CustomiseUI(string sApplicationName, ref Form roForm, ref string rsErr)
        {
            return ApplyLanguage(roForm, ref rsErr);
        }

        internal static int ApplyLanguage(Form oForm, ref string rsErr)
        {
            try
            {
                if (oForm == null)
                {
                    rsErr = "No form to localise.";
                    return STATUS_KEY.STATUS_EXCEPTION;
                }
                ComponentResourceManager oResources = new ComponentResourceManager(oForm.GetType());
                string sText = Translate(oResources, "$this.Text", oForm.Text);
                if (sText != null)
                    oForm.Text = sText;
                ApplyTexts(oForm, oResources);
                return 1;
            }
            catch (MissingManifestResourceException)
            {
                // A form without resources keeps its texts.
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return STATUS_KEY.STATUS_EXCEPTION;
            }
        }

        /// <summary>
        /// The text of the key in the user's language when the current text is still the designer
        /// (neutral) text and the language has a different one; null otherwise.
        /// </summary>
        private static string Translate(ComponentResourceManager oResources, string sKey, string sCurrent)
        {
            string sNeutral = oResources.GetString(sKey, CultureInfo.InvariantCulture);
            if (sNeutral == null || sNeutral != sCurrent)
                return null;
            string sLocal = oResources.GetString(sKey, CultureInfo.CurrentUICulture);
            return sLocal != null && sLocal != sNeutral ? sLocal : null;
        }

        private static void ApplyTexts(Control oParent, ComponentResourceManager oResources)
        {
            foreach (Control oControl in oParent.Controls)
            {
                if (!string.IsNullOrEmpty(oControl.Name))
                {
                    string sText = Translate(oResources, oControl.Name + ".Text", oControl.Text);
                    if (sText != null)
                        oControl.Text = sText;
                }
                ToolStrip oStrip = oControl as ToolStrip;
                if (oStrip != null)
                    ApplyTexts(oStrip.Items, oResources);
                if (oControl.HasChildren)
                    ApplyTexts(oControl, oResources);
            }
        }

        private static void ApplyTexts(ToolStripItemCollection oItems, ComponentResourceManager oResources)
        {
            foreach (ToolStripItem oItem in oItems)
            {
                if (!string.IsNullOrEmpty(oItem.Name))
                {
                    string sText = Translate(oResources, oItem.Name + ".Text", oItem.Text);
                    if (sText != null)
                        oItem.Text = sText;
                    string sTip = Translate(oResources, oItem.Name + ".ToolTipText", oItem.ToolTipText);
                    if (sTip != null)
                        oItem.ToolTipText = sTip;
                }
                ToolStripDropDownItem oDropDown = oItem as ToolStripDropDownItem;
                if (oDropDown != null && oDropDown.HasDropDownItems)
                    ApplyTexts(oDropDown.DropDownItems, oResources);
            }
        }
    }

    /// <summary>Error codes of the server interface, as returned by CustomiseUI.</summary>
    public class CServerDBInterface
    {
        public enum ErrorCodes
        {
            NoErrors = 1
        }
    }
}
