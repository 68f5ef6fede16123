using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace WMsg
{
    /// <summary>
    /// Message texts by id ("M_916"). The texts ship with the program as the embedded file
    /// WMsg/Messages.txt, one line per id: the id, a tab, the text. In the text "\n" stands for a
    /// line break and "\t" for a tab; spaces at either end belong to the text, because callers
    /// append names and values to it.
    /// </summary>
    public static class MsgManager
    {
        private const string ResourceName = "Messages.txt";
        private static readonly object oLock = new object();
        private static Dictionary<string, string> oMessages;

        /// <summary>
        /// Returns the text of a message id. An empty id gives an empty text (callers compare
        /// error strings with it); an unknown id gives the id itself, so a missing text shows
        /// up as its id rather than as a blank message.
        /// </summary>
        public static string GetMessage(string sMessageID)
        {
            if (string.IsNullOrEmpty(sMessageID))
                return string.Empty;
            string sText;
            if (Messages.TryGetValue(sMessageID.Trim(), out sText))
                return sText;
            return sMessageID;
        }

        private static Dictionary<string, string> Messages
        {
            get
            {
                lock (oLock)
                {
                    if (oMessages == null)
                        oMessages = Load();
                    return oMessages;
                }
            }
        }

        private static Dictionary<string, string> Load()
        {
            Dictionary<string, string> oTable = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Assembly oAssembly = typeof(MsgManager).Assembly;
            string sResource = null;
            foreach (string sName in oAssembly.GetManifestResourceNames())
            {
                if (sName.EndsWith(ResourceName, StringComparison.OrdinalIgnoreCase))
                {
                    sResource = sName;
                    break;
                }
            }
            if (sResource == null)
                return oTable;

            using (Stream oStream = oAssembly.GetManifestResourceStream(sResource))
            using (StreamReader oReader = new StreamReader(oStream, Encoding.UTF8))
            {
                string sLine;
                while ((sLine = oReader.ReadLine()) != null)
                {
                    int iTab = sLine.IndexOf('\t');
                    if (iTab <= 0 || sLine.StartsWith("#"))
                        continue;
                    oTable[sLine.Substring(0, iTab).Trim()] = Unescape(sLine.Substring(iTab + 1));
                }
            }
            return oTable;
        }

        private static string Unescape(string sText)
        {
            if (sText.IndexOf('\\') < 0)
                return sText;
            StringBuilder oText = new StringBuilder(sText.Length);
            for (int i = 0; i < sText.Length; i++)
            {
                char c = sText[i];
                if (c == '\\' && i + 1 < sText.Length)
                {
                    char n = sText[i + 1];
                    if (n == 'n') { oText.Append(Environment.NewLine); i++; continue; }
                    if (n == 't') { oText.Append('\t'); i++; continue; }
                    if (n == '\\') { oText.Append('\\'); i++; continue; }
                }
                oText.Append(c);
            }
            return oText.ToString();
        }
    }

    /// <summary>Ids of messages passed to Tools.GetMessage.</summary>
    public enum MessageID
    {
        COULD_NOT_DETERMINE_FILE_PATH = 1200101
    }

    /// <summary>Ids of informational messages passed to Tools.GetMessage.</summary>
    public enum MsgDetail
    {
        Info_BussRule_Operation = 1100501
    }
}
