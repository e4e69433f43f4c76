using System.Configuration;
using System.Net.Mail;

public class UserProfileService
{
    // Mails an exception to appSettings "ExceptionEmail"; host, port and sender are web.config's mailSettings.
    public void Sendemailwithexception(string message, string stackTrace)
    {
        MailMessage mail = new MailMessage();
        mail.To.Add(ConfigurationManager.AppSettings["ExceptionEmail"]);
        mail.Subject = "Exception: " + message;
        mail.Body = message + "\n\n" + stackTrace;
        new SmtpClient().Send(mail);
    }
}
