/*
 * Sends one EmailInfo message in one of two ways, picked by nacin. With 0 it speaks SMTP directly
 * over a TcpClient to the single address in ToPerson: greeting, EHLO, optional AUTH LOGIN,
 * envelope, headers, MIME parts and base64 attachments, ending with the lone dot. Failures on that
 * path are thrown as exceptions. Any other value builds a System.Web.Mail message for To, CC and
 * BCC much as SendEmailByNetWebMail does, and returns false on failure. WriteString, ReadString
 * and Command carry each line and reply. They need emailinfo set first, because WriteString
 * encodes with its LanguageEncoding.
 */
using System;	
using System.Net.Sockets;		//使用TCP连接需要用到
using System.Data;

namespace AltaZo.Util.ObdaNia
{
	public class SendEmailBySocket
	{

		#region 字段
		private string server	= "";			//邮件服务器
		private int port		= 25;			//端口
		private string userName	= "";			//用户名
		private string password	= "";			//密码

		private EmailInfo emailinfo = null;		//邮件实体
		#endregion
		
		#region 方法


		/// <summary>
		/// 邮件实体
		/// </summary>
		public EmailInfo EmailMessage
		{
			get
			{
				return emailinfo;
			}
			set
			{
				emailinfo =  value;
			}
		}
		/// <summary>
		/// 邮件服务器
		/// </summary>
		public string Server
		{
			get
			{
				return server;
			}
			set
			{
				if(value != server)
					server = value;
			}
		}
		/// <summary>
		/// 端口，缺省25
		/// </summary>
		public int Port
		{
			get
			{
				return port;
			}
			set
			{
				if(value != port)
					port =  value;
			}
		}
		/// <summary>
		/// 用户名
		/// </summary>
		public string UserName
		{
			get
			{
				return userName;
			}
			set
			{
				if(value != userName)
					userName = value;
			}
		}
		/// <summary>
		/// 密码
		/// </summary>
		public string Password
		{
			get
			{
				return password;
			}
			set
			{
				if(value != password)
					password = value;
			}
		}
		/// <summary>
		/// 发送邮件
		/// </summary>
		/// <param name="mail">邮件实体</param>
		/// <param name="nacin">0 - slanje preko TCP veze, inače preko System.Web.Mail</param>
		/// <returns></returns>
		public bool SendMail(EmailInfo mail,int nacin)
		{
			emailinfo = mail;
			return SendMail(nacin);
		}
		/// <summary>
		/// 发送邮件（邮件实体必须在此前设置好）
		/// </summary>
		/// <param name="nacin">nacin</param>
		/// <returns></returns>
		public bool SendMail(int nacin)
		{
            // 0 selects the raw SMTP dialog; every other value uses System.Web.Mail.
            if (nacin == 0)
            {
                
                TcpClient client = null;

                try
                {
                    // Connection errors are replaced by a plain Exception, which EmailSender turns
                    // into false.
                    client = new TcpClient(server, port);
                }
                catch (Exception)
                {

                    throw new Exception("ex");
                }

                // Reads and ignores the server greeting, so the reply read by the EHLO command is
                // the EHLO reply.
                ReadString(client.GetStream());
                if (!Command(client.GetStream(), "EHLO Localhost", "250"))
                    throw new Exception("ex");

                // Logon happens only with a non-empty user name. AUTH LOGIN must be answered with
                // 334, the base64 user name with another 334, and the base64 password with 235.
                if (userName != "")
                {
                    if (!Command(client.GetStream(), "AUTH LOGIN", "334"))
                        throw new Exception("ex");

                    string userName64 = ToBase64(userName);
                    if (!Command(client.GetStream(), userName64, "334"))
                        throw new Exception("ex");

                    string password64 = ToBase64(password);
                    if (!Command(client.GetStream(), password64, "235"))
                        throw new Exception("ex");
                }

                System.Threading.Thread.Sleep(100);

                // The envelope names only ToPerson, so each call delivers to exactly one address,
                // whatever the headers below list.
                // Each envelope reply is read before the next command, so the reply read after the
                // end of the data is the one to the message itself.
                Command(client.GetStream(), "mail From: " + RemoveLineBreaks(emailinfo.From), "250");
                Command(client.GetStream(), "rcpt to: " + RemoveLineBreaks(emailinfo.ToPerson), "250");
                // Of the envelope replies, only this one decides whether to go on; DATA must be
                // answered with 354.
                if (!Command(client.GetStream(), "data", "354"))
                    throw new Exception("ex");

                // The date is written in DateTime's default format, which depends on the current
                // culture.
                WriteString(client.GetStream(), "Date: " + System.DateTime.Now);
                WriteString(client.GetStream(), "From: " + RemoveLineBreaks(emailinfo.FromName) + "<" + RemoveLineBreaks(emailinfo.From) + ">");
                WriteString(client.GetStream(), "Subject: " + RemoveLineBreaks(emailinfo.Subject));
                // The To header carries the whole To field inside angle brackets, and the Cc
                // header repeats the CC field as both name and address.
                WriteString(client.GetStream(), "To:" + RemoveLineBreaks(emailinfo.ToName) + "<" + RemoveLineBreaks(emailinfo.To) + ">");
                WriteString(client.GetStream(), "Cc:" + RemoveLineBreaks(emailinfo.CC) + "<" + RemoveLineBreaks(emailinfo.CC) + ">");

                // The header declares multipart/mixed with unique-boundary-1 in every case, even
                // when there are no attachments.
                WriteString(client.GetStream(), "Content-Type: multipart/mixed; boundary=\"unique-boundary-1\"");
                WriteString(client.GetStream(), "Reply-To:" + RemoveLineBreaks(emailinfo.From));
                WriteString(client.GetStream(), "X-Priority:" + emailinfo.Priority);

                WriteString(client.GetStream(), "MIME-Version:1.0");
                WriteString(client.GetStream(), "Content-Transfer-Encoding:" + emailinfo.MailEncoding);
                WriteString(client.GetStream(), "X-Mailer:ObvaFen.MailSender");
                // This empty line ends the header block.
                WriteString(client.GetStream(), "");

                // With attachments, a base64 preamble line comes first. It is followed by a part
                // that is itself multipart/alternative on unique-boundary-2 and holds the body.
                if (emailinfo.Attachments.Count > 0)
                {
                    WriteString(client.GetStream(), ToBase64("This is a multi-part message in MIME format."));
                    WriteString(client.GetStream(), "");
                    WriteString(client.GetStream(), "--unique-boundary-1");
                    WriteString(client.GetStream(), "Content-Type: multipart/alternative;Boundary=\"unique-boundary-2\"");
                    WriteString(client.GetStream(), "");
                }

                System.Threading.Thread.Sleep(100);

                // Plain text sends Body and HTML sends HtmlBody, each under its own content type
                // with the message's charset and transfer encoding.
                if (!emailinfo.IsHtml)
                {
                    if (emailinfo.Attachments.Count > 0)
                    {
                        WriteString(client.GetStream(), "--unique-boundary-2");
                    }
                    else
                    {
                        WriteString(client.GetStream(), "--unique-boundary-1");
                    }
                    WriteString(client.GetStream(), "Content-Type: text/plain;charset=" + emailinfo.LanguageEncoding);
                    WriteString(client.GetStream(), "Content-Transfer-Encoding:" + emailinfo.MailEncoding);
                    WriteString(client.GetStream(), "");
                    WriteString(client.GetStream(), emailinfo.Body);
                    WriteString(client.GetStream(), "");
                    // With attachments, the inner part is closed by the -- suffix; without
                    // attachments, another unique-boundary-1 delimiter follows the body.
                    if (emailinfo.Attachments.Count > 0)
                    {
                        WriteString(client.GetStream(), "--unique-boundary-2--");
                    }
                    else
                    {
                        WriteString(client.GetStream(), "--unique-boundary-1");
                    }
                    WriteString(client.GetStream(), "");

                }

                else
                {
                    if (emailinfo.Attachments.Count > 0)
                    {
                        WriteString(client.GetStream(), "--unique-boundary-2");
                    }
                    else
                    {
                        WriteString(client.GetStream(), "--unique-boundary-1");
                    }

                    WriteString(client.GetStream(), "Content-Type: text/html;charset=" + emailinfo.LanguageEncoding);
                    WriteString(client.GetStream(), "Content-Transfer-Encoding:" + emailinfo.MailEncoding);
                    WriteString(client.GetStream(), "");
                    WriteString(client.GetStream(), emailinfo.HtmlBody);
                    WriteString(client.GetStream(), "");
                    if (emailinfo.Attachments.Count > 0)
                    {
                        WriteString(client.GetStream(), "--unique-boundary-2--");
                    }
                    else
                    {
                        WriteString(client.GetStream(), "--unique-boundary-1");
                    }
                    WriteString(client.GetStream(), "");

                }
                // Each entry's ToString is read as a file path through AttachmentInfo, which loads
                // the whole file into base64 before anything is written.
                if (emailinfo.Attachments.Count > 0)
                {
                    System.Threading.Thread.Sleep(100);

                    foreach (object oFileName in emailinfo.Attachments)
                    {
                        EmailSender.AttachmentInfo at = new EmailSender.AttachmentInfo(oFileName.ToString());

                        WriteString(client.GetStream(), "--unique-boundary-1");
                        WriteString(client.GetStream(), "Content-Type: application/octet-stream;name=\"" + at.FileName + "\"");
                        WriteString(client.GetStream(), "Content-Transfer-Encoding: base64");
                        WriteString(client.GetStream(), "Content-Disposition:attachment;name=\"" + at.FileName + "\"");
                        WriteString(client.GetStream(), "");

                        string s64 = at.Bytes;

                        // The base64 text goes out as a single line. WriteString splits only the
                        // bytes it writes, not the line itself.
                        WriteString(client.GetStream(), s64);
                        WriteString(client.GetStream(), "");
                    }
                }
                System.Threading.Thread.Sleep(100);

                //发送邮件主题结束，发送点关闭连接，可以接受下一次数据
                bool prihvaceno = Command(client.GetStream(), ".", "250");

                // The connection is closed before the server's verdict is acted on, so a rejected
                // message still releases it.
                client.Close();

                if (!prihvaceno)
                    throw new Exception("ex");





                return true;
            }

            else
            {
                // This path addresses To, CC and BCC at once, ignores ToPerson and the port, and
                // reports failure as false instead of throwing.
                try
                {
                    System.Web.Mail.MailMessage message = new System.Web.Mail.MailMessage();
                    message.From = emailinfo.From;
                    message.To = emailinfo.To;
                    message.Subject = emailinfo.Subject;
                    message.Body = emailinfo.Body;
                    if (emailinfo.IsHtml)
                    {
                        // HtmlBody replaces the plain Body set just above.
                        message.Body = emailinfo.HtmlBody;
                        message.BodyFormat = System.Web.Mail.MailFormat.Html;
                    }
                    else
                    {
                        message.BodyFormat = System.Web.Mail.MailFormat.Text;
                    }
                    message.Cc = emailinfo.CC;
                    message.Bcc = emailinfo.BCC;

                    switch (emailinfo.LanguageEncoding)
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


                    switch (emailinfo.Priority)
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

                    foreach (object oFileName in emailinfo.Attachments)
                    {
                        // FilePath holds the path as given, since the one-argument constructor
                        // stores it unchanged. That constructor also reads the file into memory
                        // here.
                        EmailSender.AttachmentInfo at = new EmailSender.AttachmentInfo(oFileName.ToString());
                        System.Web.Mail.MailAttachment ma1 = new System.Web.Mail.MailAttachment(at.FilePath, System.Web.Mail.MailEncoding.Base64);
                        message.Attachments.Add(ma1);
                    }


                    // With a user name set, the server is logged on to, as on the TCP path.
                    SendEmailByNetWebMail.Prijava(message, userName, password);
                    // SmtpServer is static and shared by every sender in the process. The port is
                    // not used here.
                    System.Web.Mail.SmtpMail.SmtpServer = server;
                    System.Web.Mail.SmtpMail.Send(message);
                    return true;
                }
                catch (Exception ex)
                {
                    string mess = ex.Message;
                    return false;
                }
            }
		}


		#endregion

		#region TCP封包通讯部分
		/// <summary>
		/// 写信息到服务端(加换行符)
		/// </summary>
		/// <param name="netStream">网络流</param>
		/// <param name="str">字符串</param>
		protected void WriteString(System.Net.Sockets.NetworkStream netStream , string str)
		{
			// Every write ends the line with CRLF, so callers pass lines without it.
			str += "\r\n";
			// An encoding name that GetEncoding does not know throws here, outside the try below.
			// Command turns that into false, while direct calls pass it up to EmailSender.
			byte[] buffer = System.Text.Encoding.GetEncoding(emailinfo.LanguageEncoding).GetBytes(str.ToCharArray());
			int start = 0;
			int length = buffer.Length;
			int n = 0;
			int onelen = 75;
			int number = onelen;			//若不进行分段，邮件名会写入错误

			// Write errors are swallowed, so a broken connection shows up only as a failed reply
			// check in Command.
			try
			{
				if(length > 75)
				{
					// Writes in 75-byte pieces. For 160 bytes, 160/75 = 2 and 2*75 = 150 < 160, so
					// n = 3 and the writes are 75, 75 and 10 bytes. For 150 bytes, n = 2 and there
					// are two writes of 75.
					if(((length / onelen)*onelen) <length)
						n = length / onelen +1 ;
					else
						n = length / onelen;

					for(int i=0;i<n;i++)
					{
						start = i*onelen;
						if(i==n-1)
							number = length - i*onelen;
						netStream.Write(buffer,start,number);
					}
				}
				else
				{
					netStream.Write(buffer,0,buffer.Length);
				}
			}
			catch (Exception)
			{
			}

		}

		/// <summary>
		/// 读取从服务端返回的信息
		/// </summary>
		/// <param name="netStream">网络流 / </param>
		/// <returns>string</returns>
		protected string ReadString(NetworkStream netStream)
		{
			string str = null;
			byte[] readBuffer = new byte[1024];
			// One Read of up to 1024 bytes is taken as the whole reply. A read of 0 bytes, as on a
			// closed connection, yields null.
			int number = netStream.Read(readBuffer,0,readBuffer.Length);
			if(number > 0)
			{
				// The whole buffer is decoded, so unused bytes after the reply come through as NUL
				// characters, which the substring test in Command ignores.
				str = System.Text.Encoding.Default.GetString(readBuffer);
			}
			return str;
		}

		/// <summary>
		/// 发送命令并判断返回是否符合要求
		/// </summary>
		/// <param name="netStream">网络流</param>
		/// <param name="command">命令</param>
		/// <param name="state">状态</param>
		/// <returns></returns>
		protected bool Command(NetworkStream netStream , string command , string state)
		{
			string str = null;
			bool isok  = false;
			try
			{
				// The expected code is matched as a substring anywhere in the reply, not only at
				// its start. A null reply throws inside the try and yields false, as does any read
				// error.
				WriteString(netStream,command);
				str = ReadString(netStream);
				if(str.IndexOf(state)!=-1)
					isok = true;
			}
			catch (Exception)
			{
			}
			return isok;
		}

		/// <summary>
		/// 转化为Base64
		/// </summary>
		/// <param name="str">转化之前的字符</param>
		/// <returns>转化之后的字符串</returns>
		protected string ToBase64(string str)
		{
			try
			{
				// Uses the system's default encoding, so "ab" becomes "YWI=". A null input throws
				// inside the try and is returned as null.
				byte[] bytes = System.Text.Encoding.Default.GetBytes(str.ToCharArray());
				str = Convert.ToBase64String(bytes);
			}
			catch (Exception)
			{
			}
			return str;		
		}

		/// <summary>
		/// 去掉换行符，防止在命令和邮件头中插入额外的行
		/// </summary>
		/// <param name="str">原字符串</param>
		/// <returns>不含换行符的字符串</returns>
		protected string RemoveLineBreaks(string str)
		{
			// Null passes through unchanged. "a\r\nb" becomes "ab", so a value cannot start a new
			// command or header line.
			if(str == null)
				return str;
			return str.Replace("\r", "").Replace("\n", "");
		}

		#endregion

	}
}
