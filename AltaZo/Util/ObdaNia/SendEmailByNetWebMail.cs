/*
 * Sends an EmailInfo message as one System.Web.Mail message, with all To, CC and BCC addresses on
 * it. SendMail(EmailInfo) stores the message and calls SendMail(). SendMail() maps the body
 * format, encoding and priority, adds each attachment path, applies logon through Prijava and
 * hands the message to SmtpMail. Prijava is also called by SendEmailBySocket on its
 * System.Web.Mail path. Any exception, a null message included, makes SendMail return false.
 */
namespace AltaZo.Util.ObdaNia
{
	/// <summary>
	/// SendNetWebMail 的摘要说明
	/// </summary>
	public class SendEmailByNetWebMail
	{
		#region 字段
        private string m_server ="";		//邮件服务器
		private string m_userName="";		//用户名
		private string m_password="";		//密码
        private EmailInfo m_emailinfo=null;//邮件实体
		#endregion
		#region 方法
		/// <summary>
		/// 邮件实体
		/// </summary>
		public EmailInfo EmailMessage
		{
			get
			{
				return m_emailinfo;
			}
			set
			{
				m_emailinfo =  value;
			}
		}
		/// <summary>
		/// 邮件服务器
		/// </summary>
		public string Server
		{
			get
			{
				return m_server;
			}
			set
			{
				if(value != m_server)
					m_server = value;
			}
		}
		/// <summary>
		/// 用户名
		/// </summary>
		public string UserName
		{
			get
			{
				return m_userName;
			}
			set
			{
				if(value != m_userName)
					m_userName = value;
			}
		}
		/// <summary>
		/// 密码
		/// </summary>
		public string Password
		{
			get
			{
				return m_password;
			}
			set
			{
				if(value != m_password)
					m_password = value;
			}
		}
		/// <summary>
		/// With a user name set, the message logs on to the server with the user name and password.
		/// </summary>
		internal static void Prijava(System.Web.Mail.MailMessage message, string userName, string password)
		{
			// An empty user name sends without logon, and the password is then not used.
			if(userName != "")
			{
				// The value 1 selects basic authentication in the CDO configuration fields.
				message.Fields["http://schemas.microsoft.com/cdo/configuration/smtpauthenticate"] = 1;
				message.Fields["http://schemas.microsoft.com/cdo/configuration/sendusername"] = userName;
				message.Fields["http://schemas.microsoft.com/cdo/configuration/sendpassword"] = password;
			}
		}
		/// <summary>
		/// 发送邮件
		/// </summary>
		/// <returns></returns>
		public bool SendMail()
		{
			try
			{
				System.Web.Mail.MailMessage message = new System.Web.Mail.MailMessage();
				message.From = m_emailinfo.From;
				message.To = m_emailinfo.To;
				message.Subject = m_emailinfo.Subject;
				message.Body = m_emailinfo.Body;
				// The HTML case keeps Body as the content; only the format changes.
				if(m_emailinfo.IsHtml)
				{
					message.BodyFormat = System.Web.Mail.MailFormat.Html;
				}
				else
				{
					message.BodyFormat = System.Web.Mail.MailFormat.Text;
				}
				message.Cc = m_emailinfo.CC;
				message.Bcc = m_emailinfo.BCC;

				// Matching is exact and case-sensitive, so "utf-8" or an empty value falls through
				// to Encoding.Default.
				switch(m_emailinfo.LanguageEncoding)
				{
					case "GB2312":
						message.BodyEncoding = System.Text.Encoding.GetEncoding("GB2312");
						break;
					case "UTF-8":
						message.BodyEncoding = System.Text.Encoding.GetEncoding("UTF-8");
						break;
					default:
						message.BodyEncoding = System.Text.Encoding.Default;
						break;
						
				}

				
				// Priority 1 maps to high and 3 to low. 2, and any value other than 1 or 3, maps
				// to normal.
				switch(m_emailinfo.Priority)
				{
					case 1:
						message.Priority = System.Web.Mail.MailPriority.High;
						break;
					case 2:
						message.Priority = System.Web.Mail.MailPriority.Normal;
						break;
					case 3:
						message.Priority = System.Web.Mail.MailPriority.Low;
						break;
					default:
						message.Priority = System.Web.Mail.MailPriority.Normal;
						break;
				}
                int i;
                for (i = 0; i < m_emailinfo.Attachments.Count; i++)
                {
                    // Each entry's ToString must be a path to a file, which is attached
                    // base64-encoded.
                    System.Web.Mail.MailAttachment ma1 = new System.Web.Mail.MailAttachment(m_emailinfo.Attachments[i].ToString(), System.Web.Mail.MailEncoding.Base64);
                    message.Attachments.Add(ma1);
                }
				Prijava(message, m_userName, m_password);
				// SmtpServer is static and shared by all senders in the process.
				System.Web.Mail.SmtpMail.SmtpServer = m_server;
				System.Web.Mail.SmtpMail.Send(message);
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 发送邮件
		/// </summary>
		/// <returns></returns>
		public bool SendMail(EmailInfo email)
		{
			m_emailinfo = email;
			return  SendMail();
		}
		#endregion

	}
}
