using System;
using System.Text;
using System.Net.Mail;
using System.Threading;

namespace AlsaTro.Resouces.email
{
    /// <summary>
    /// Classa pro odesílání emailu
    /// </summary>
    public class ThreadingSendEmail
    {
        /// <summary>
        /// Příjemce
        /// </summary>
        private string email;
        /// <summary>
        /// Předmět zprávy
        /// </summary>
        private string subject;

        /// <summary>
        /// Text zprávy
        /// </summary>
        private string body;

        /// <summary>
        /// Seznam kopií
        /// </summary>
        private string[] copy;

        private string _reply_to;
        /// <summary>
        /// Záznam jsou nastavení adresy pro odpověď
        /// </summary>
        public string reply_to
        {
            get { return _reply_to; }
            set { _reply_to = value; }
        }

        private System.Net.Mail.Attachment[] _attachments;
        /// <summary>
        /// Příloha k zprávě
        /// </summary>
        public System.Net.Mail.Attachment[] attachments
        {
            get { return _attachments; }
            set { _attachments = value; }
        }

        /// <summary>
        /// Konstruktor jen s definováním příjemce, předmětem a zprávou
        /// </summary>
        /// <param name="email">Emailová adresa příjemce</param>
        /// <param name="subject">Předmět zprávy</param>
        /// <param name="body">Tělo zprávy</param>
        public ThreadingSendEmail(DataInterfaces.Data.IDatabaseParameters parameters, string email, string subject, string body)
        {
            this.email = email;
            this.subject = subject;
            this.body = body;
            this.host = parameters.GetParameter("SMTP_HOST").StringValue(false);
            // If SMTP_PORT does not parse, TryParse leaves the port at 0.
            int.TryParse(parameters.GetParameter("SMTP_PORT").StringValue(false), out _port);
            this.user = parameters.GetParameter("SMTP_USER").StringValue(false);
            this.password = parameters.GetParameter("SMTP_PASSWORD").StringValue(false);
            // Only the text "true", ignoring case, enables this option; null or any other value
            // leaves it off. The SSL flag below follows the same rule.
            this.smtp_use_credential = (parameters.GetParameter("SMTP_USE_CREDENTIAL").StringValue(false) ?? "false").Equals("true", StringComparison.CurrentCultureIgnoreCase);
            this.smtp_use_ssl = (parameters.GetParameter("SMTP_USE_SSL").StringValue(false) ?? "false").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        private string _host;
        /// <summary>
        /// Adresa SMTP serveru
        /// </summary>
        public string host
        {
            get { return _host; }
            set { _host = value; }
        }

        private int _port;

        /// <summary>
        /// Port SMTP serveru
        /// </summary>
        public int port
        {
            get { return _port; }
            set { _port = value; }
        }

        private string _user;
        /// <summary>
        /// Uživatel, který se přihlašuje k Credential SMTP - nepovinný - přepisuje se z nastavení aplikace
        /// </summary>
        public string user
        {
            get { return _user; }
            set { _user = value; }
        }

        private string _password;
        /// <summary>
        /// Heslo, které se použije pro Credential SMPT - nepovinné - přepisuje se z nastavení aplikace
        /// </summary>
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        private bool _smtp_use_credential;
        /// <summary>
        /// Použít uživatelské jméno a heslo pro SMTP autorizaci
        /// </summary>
        public bool smtp_use_credential
        {
            get { return _smtp_use_credential; }
            set { _smtp_use_credential = value; }
        }

        private bool _smtp_use_ssl;
        /// <summary>
        /// Použít SSL připojení k serveru SMTP
        /// </summary>
        public bool smtp_use_ssl
        {
            get { return _smtp_use_ssl; }
            set { _smtp_use_ssl = value; }
        }



        /// <summary>
        /// Konstruktor s definováním příjemce, předmětem, zprávou a seznamem emailu pro poslání kopie
        /// </summary>
        public ThreadingSendEmail(DataInterfaces.Data.IDatabaseParameters parameters, string email, string subject, string body, string[] copy)
            : this(parameters, email, subject, body)
        {
            this.copy = copy;
        }

        /// <summary>
        /// Konstruktor s definováním příjemce, předmětu, textu a seznamem souborů pro přiložení
        /// </summary>
        public ThreadingSendEmail(DataInterfaces.Data.IDatabaseParameters parameters, string email, string subject, string body, System.Net.Mail.Attachment[] attachments)
            : this(parameters, email, subject, body)
        {
            this.attachments = attachments;
        }

        /// <summary>
        /// Konstrukstor s definováním všech vlstností.
        /// </summary>
        public ThreadingSendEmail(DataInterfaces.Data.IDatabaseParameters parameters, string email, string subject, string body, string[] copy, System.Net.Mail.Attachment[] attachments)
            : this(parameters, email, subject, body, copy)
        {
            this.attachments = attachments;
        }


        /// <summary>
        /// Odešle email
        /// </summary>
        public void Send()
        {
            // A new Thread is a foreground thread by default, so the process waits for the send to
            // finish. doWork catches its own exceptions, so a failed send does not bring the
            // thread down.
            Thread _thread = new Thread(doWork);
            _thread.Start();
        }

        public void Send(bool asynchrounous)
        {
            if (asynchrounous) Send();
            else doWork();
        }

        private string _sender;
        /// <summary>
        /// E-mail odesílatele
        /// </summary>
        public string sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        /// <summary>
        /// Metoda, která zajištuje formování zprávy a lze ji vyvolat synchronně
        /// </summary>
        private void doWork()
        {
            string message = "---Odesílání e-mailu---";
            try
            {
                // The address string may hold several addresses separated by comma or semicolon.
                // "a@x;b@y" sends To a@x and puts b@y in Bcc.
                string[] mails = this.email.Split(new string[] { ",", ";" }, StringSplitOptions.RemoveEmptyEntries);
                string target = mails.Length > 0 ? mails[0] : null;
                message += string.Format("příjemce: {0}", target);
                // With no usable address nothing is sent, but the finally block still logs the
                // collected message.
                if (string.IsNullOrEmpty(target))
                    return;

                // sender must be set beforehand; MailMessage throws for a null sender, and that
                // error is caught and logged below.
                MailMessage mail = new MailMessage(this.sender, target, this.subject, this.body);
                mail.BodyEncoding = Encoding.UTF8;
                mail.SubjectEncoding = Encoding.UTF8;

                // The body is always sent as HTML.
                mail.IsBodyHtml = true;
                if (this.attachments != null)
                    foreach (System.Net.Mail.Attachment att in this.attachments)
                    {
                        mail.Attachments.Add(att);
                    }

                string kopie = "";
                if (copy != null)
                    for (int i = 0; i < this.copy.Length; i++)
                    {
                        kopie += (kopie != "" ? ", " : "") + this.copy[i];
                        mail.Bcc.Add(this.copy[i]);
                    }
                // Addresses after the first join the copy list in Bcc, so recipients do not see
                // each other.
                for (int i = 1; i < mails.Length; i++)
                {
                    kopie += (kopie != "" ? ", " : "") + mails[i];
                    mail.Bcc.Add(mails[i]);
                }

                if (!string.IsNullOrEmpty(this.reply_to))
                    mail.ReplyTo = new System.Net.Mail.MailAddress(this.reply_to);

                message += string.Format("; kopie: {0}; subject: {1}; replyTo: {2}", kopie, this.subject, this.reply_to);

                SmtpClient smtp = new SmtpClient(this.host, this.port);
                smtp.EnableSsl = this.smtp_use_ssl;
                // Explicit credentials are set only when the flag is on; otherwise the client
                // keeps its default credential handling.
                if (this.smtp_use_credential)
                {
                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new System.Net.NetworkCredential(this.user, this.password);
                    message += string.Format("; credential: {0}", this.user);
                }
                smtp.Send(mail);
            }
            catch (Exception e)
            {
                GFResources.WriteMessage(string.Format("Došlo k chybě při odesílání emailu\n{0}", e.Message), "ThreadingSendEmail.doWork()", "error", true);
            }
            finally
            {
                // Runs on success, failure and early return alike, logging recipient, copies,
                // subject and reply-to, plus the user when credentials are set.
                GFResources.WriteMessage(message, "ThreadingSendEmail.doWork()", "info", true);
            }
        }
    }

}
