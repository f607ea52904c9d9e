using System.Collections;

namespace AltaZo.Util.ObdaNia
{
    /// <summary>
    /// Poruka koju EmailSender salje: primaoci (To, CC, BCC, vise adresa odvojenih sa ';'),
    /// posiljalac, naslov, tekst (obican ili HTML), kodiranje, prioritet (1 visok, 2 normalan,
    /// 3 nizak) i putanje fajlova koji se prilazu.
    /// </summary>
    public class EmailInfo
    {
        public string To { get; set; } = string.Empty;
        public string CC { get; set; } = string.Empty;
        public string BCC { get; set; } = string.Empty;
        public string ToPerson { get; set; } = string.Empty;
        public string ToName { get; set; } = string.Empty;
        public string From { get; set; } = string.Empty;
        public string FromName { get; set; } = string.Empty;
        public string Subject { get; set; } = string.Empty;
        public string Body { get; set; } = string.Empty;
        public string HtmlBody { get; set; } = string.Empty;
        public bool IsHtml { get; set; }
        public string MailEncoding { get; set; } = "8bit";
        public string LanguageEncoding { get; set; } = "UTF-8";
        public int Priority { get; set; } = 3;
        public ArrayList Attachments { get; } = new ArrayList();
    }
}
