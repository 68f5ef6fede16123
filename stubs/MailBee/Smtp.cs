// Stand-in for the MailBee SMTP component (Smtp, SmtpServer): only the members that src/ uses,
// written from the callers in src/ (frmTestMailSetting). Creating an Smtp object runs the
// library's licence check, which this stand-in never passes (see MailBee.cs).
using System;
using System.Collections.Generic;
using System.Net;
using MailBee.Mime;
using MailBee.Security;

namespace MailBee.SmtpMail
{
    /// <summary>An SMTP server to send through.</summary>
    public class SmtpServer
    {
        public SmtpServer(string sName) { Name = sName; }

        public string Name { get; }
        public int Port { get; set; } = 25;
        public SslStartupMode SslMode { get; set; } = SslStartupMode.UseStartTlsIfSupported;
        public string AccountName { get; set; }
        public string Password { get; set; }
        public AuthenticationMethods AuthMethods { get; set; }
    }

    /// <summary>The servers tried in turn when sending.</summary>
    public class SmtpServerCollection : List<SmtpServer>
    {
        public new SmtpServer Add(SmtpServer oServer)
        {
            if (!Contains(oServer))
                base.Add(oServer);
            return oServer;
        }

        public SmtpServer Add(string sName)
        {
            return Add(new SmtpServer(sName));
        }

        public SmtpServer Add(string sName, string sAccount, string sPassword, AuthenticationMethods eMethods)
        {
            return Add(new SmtpServer(sName) { AccountName = sAccount, Password = sPassword, AuthMethods = eMethods });
        }
    }

    /// <summary>Sends one message through the configured SMTP servers.</summary>
    public class Smtp
    {
        public Smtp()
        {
            Global.CheckLicense("Smtp");
        }

        public Logger Log { get; } = new Logger();
        public DnsServerCollection DnsServers { get; } = new DnsServerCollection();
        public SmtpServerCollection SmtpServers { get; } = new SmtpServerCollection();
        public EmailAddressCollection From { get; } = new EmailAddressCollection();
        public EmailAddressCollection To { get; } = new EmailAddressCollection();
        public string Subject { get; set; } = string.Empty;
        public MailMessage Message { get; } = new MailMessage();

        /// <summary>
        /// Sends the message through the first server that accepts it. Returns true when sent;
        /// a server that cannot be reached raises MailBeeConnectionException.
        /// </summary>
        public bool Send()
        {
            if (SmtpServers.Count == 0)
                throw new MailBeeException("No SMTP server is set; sending by direct delivery through DNS is not available.");
            Exception oLast = null;
            foreach (SmtpServer oServer in SmtpServers)
            {
                try
                {
                    Log.WriteLine("Connecting to " + oServer.Name + ":" + oServer.Port);
                    using (var oClient = new System.Net.Mail.SmtpClient(oServer.Name, oServer.Port))
                    using (var oMsg = new System.Net.Mail.MailMessage())
                    {
                        oClient.EnableSsl = oServer.SslMode != SslStartupMode.Manual;
                        if (oServer.AuthMethods != AuthenticationMethods.None)
                            oClient.Credentials = new NetworkCredential(oServer.AccountName, oServer.Password);
                        oMsg.From = new System.Net.Mail.MailAddress(From.AsString);
                        oMsg.To.Add(To.AsString);
                        oMsg.Subject = Subject;
                        oMsg.Body = Message.BodyPlainText;
                        oClient.Send(oMsg);
                    }
                    Log.WriteLine("Message sent.");
                    return true;
                }
                catch (FormatException ex)
                {
                    Log.WriteLine(ex.Message);
                    throw new MailBeeException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    Log.WriteLine(ex.Message);
                    oLast = ex;
                }
            }
            throw new MailBeeConnectionException("Could not send through any SMTP server: " + oLast.Message, oLast);
        }
    }
}
