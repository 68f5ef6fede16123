// Stand-in for the MailBee mail library (licence check, exceptions, SMTP and message types):
// only the types and members that src/ uses, written from the callers in src/ (frmTestMailSetting).
// The library's licence check stays in force: no key is accepted, so creating a mail object raises
// the library's licence error, which the calling code catches (as MailBeeException) and shows.
using System;
using System.Collections.Generic;
using System.IO;

namespace MailBee
{
    /// <summary>Library-wide settings.</summary>
    public static class Global
    {
        /// <summary>The licence key the program sets before it creates a mail object.</summary>
        public static string LicenseKey { get; set; }

        /// <summary>Whether SMTP connections try the usual ports and SSL modes before the configured one.</summary>
        public static bool AutodetectPortAndSslMode { get; set; } = true;

        /// <summary>
        /// Checked by every mail object when it is created. This stand-in holds no valid key, so the
        /// check fails for any key, as it does for a missing or trial-expired one.
        /// </summary>
        internal static void CheckLicense(string sComponent)
        {
            throw new MailBeeLicenseException(string.IsNullOrEmpty(LicenseKey)
                ? "The license key for " + sComponent + " is not set."
                : "The license key for " + sComponent + " is invalid: \"" + LicenseKey + "\" is not a valid license key.");
        }
    }

    /// <summary>Base of every error the library raises.</summary>
    public class MailBeeException : Exception
    {
        public MailBeeException(string sMessage) : base(sMessage) { }
        public MailBeeException(string sMessage, Exception oInner) : base(sMessage, oInner) { }
    }

    /// <summary>The licence key is missing or not valid.</summary>
    public class MailBeeLicenseException : MailBeeException
    {
        public MailBeeLicenseException(string sMessage) : base(sMessage) { }
    }

    /// <summary>The mail server could not be reached or dropped the connection.</summary>
    public class MailBeeConnectionException : MailBeeException
    {
        public MailBeeConnectionException(string sMessage, Exception oInner) : base(sMessage, oInner) { }
    }

    /// <summary>SASL methods offered when logging in to a server (combinable).</summary>
    [Flags]
    public enum AuthenticationMethods
    {
        None = 0,
        SaslLogin = 1,
        SaslPlain = 2
    }

    /// <summary>Session log of a mail object, written when enabled.</summary>
    public class Logger
    {
        public bool Enabled { get; set; }
        public string Filename { get; set; }

        internal void WriteLine(string sText)
        {
            if (Enabled && !string.IsNullOrEmpty(Filename))
                File.AppendAllText(Filename, DateTime.Now.ToString("HH:mm:ss.fff") + " " + sText + Environment.NewLine);
        }
    }

    /// <summary>DNS servers used to find a domain's mail exchanger when no SMTP server is given.</summary>
    public class DnsServerCollection : List<string>
    {
        /// <summary>Takes the DNS servers of this machine's network interfaces.</summary>
        public void Autodetect()
        {
            foreach (var oNic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                foreach (var oAddr in oNic.GetIPProperties().DnsAddresses)
                    if (!Contains(oAddr.ToString()))
                        Add(oAddr.ToString());
        }
    }
}

namespace MailBee.Security
{
    /// <summary>When TLS is started on an SMTP connection.</summary>
    public enum SslStartupMode
    {
        OnConnect,
        UseStartTls,
        UseStartTlsIfSupported,
        Manual
    }
}

namespace MailBee.Mime
{
    /// <summary>An address (or list of addresses) in its text form, e.g. "Ann &lt;ann@x.org&gt;, bob@y.org".</summary>
    public class EmailAddressCollection
    {
        public string AsString { get; set; } = string.Empty;
    }

    /// <summary>The message being composed.</summary>
    public class MailMessage
    {
        public string BodyPlainText { get; set; } = string.Empty;
    }
}

// Namespaces of the library that files import without taking a type from them. A namespace of
// a referenced assembly is only seen through a type in it, hence one internal marker type each.
namespace MailBee.AntiSpamMailBee { internal static class NamespaceMarker { } }
namespace MailBee.Html.Dom { internal static class NamespaceMarker { } }
namespace MailBee.ImapMail { internal static class NamespaceMarker { } }
namespace MailBee.NntpMail { internal static class NamespaceMarker { } }
namespace MailBee.Pop3Mail { internal static class NamespaceMarker { } }
namespace MailBee.TnefMail { internal static class NamespaceMarker { } }
