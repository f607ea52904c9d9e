/*
 * Sends one EmailInfo message through one of two senders picked by SendClassType. Server,
 * credentials, port and message are set through properties or passed to the SendEmail overloads,
 * which store them; every overload ends in SendEmail(int). The SocketSend path sends one copy per
 * address listed in To, CC and BCC through SendEmailBySocket. The NetWebMail path hands the whole
 * message once to SendEmailByNetWebMail. AttachmentInfo turns a file or stream into a file name
 * and base64 text, and SendEmailBySocket uses it to read attachment files. Every failure is
 * reported as false rather than as an exception.
 */
using System;
using System.IO;

namespace AltaZo.Util.ObdaNia
{
    /// <summary>
    /// 发送邮件主类
    /// </summary>
    /// <remarks>
    /// 特点：
    ///     1、支持文本、HTML
    ///     2、支持多个附件
    ///     3、支持发送高优先级邮件
    /// </remarks>
    public class EmailSender
    {
        #region 枚举
        /// <summary>
        /// NetWebMail is the default and sends through System.Web.Mail. SocketSend goes to
        /// SendEmailBySocket, where the nacin argument further chooses between raw SMTP and
        /// System.Web.Mail.
        /// </summary>
        public enum SendClassType
        {
            NetWebMail,
            SocketSend
        }
        #endregion

        #region 字段
        private SendClassType m_SendClassType = SendClassType.NetWebMail;
        private string m_Server = "";
        private string m_UserId = "";
        private string m_Pwd = "";
        /// <summary>
        /// Defaults to 25 and is handed only to the SocketSend path.
        /// </summary>
        private int port = 25;
        private EmailInfo m_Emailinfo = null;
        public int m_nacin = 0;
        #endregion

        #region 构造函数
        public EmailSender()
        {
        }

        public EmailSender(SendClassType sendclassType)
        {
            m_SendClassType = sendclassType;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 邮件类型
        /// </summary>
        public SendClassType ChoiceSendType
        {
            get
            {
                return m_SendClassType;
            }
            set
            {
                // The inequality test only skips assigning an equal value; the same pattern recurs
                // in every setter here.
                if (value != m_SendClassType)
                    m_SendClassType = value;
            }
        }
        /// <summary>
        ///邮件服务器 
        /// </summary>
        public string Server
        {
            get
            {
                return m_Server;
            }
            set
            {
                if (value != m_Server)
                    m_Server = value;
            }
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId
        {
            get
            {
                return m_UserId;
            }
            set
            {
                if (value != m_UserId)
                    m_UserId = value;
            }
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord
        {
            get
            {
                return m_Pwd;
            }
            set
            {
                if (value != m_Pwd)
                    m_Pwd = value;
            }
        }
        /// <summary>
        /// 端口
        /// </summary>
        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                if (value != port)
                    port = value;
            }
        }
        /// <summary>
        /// 发送邮件实体
        /// </summary>
        public EmailInfo EmailMessage
        {
            get
            {
                return m_Emailinfo;
            }
            set
            {
                m_Emailinfo = value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 发送 实体邮件
        /// </summary>
        public bool SendEmail(int m_nacin)
        {
            // Returns false for any failure thrown or reported inside, including a null EmailMessage
            // or a null To, CC or BCC. The parameter hides the public field of the same name and is
            // passed on only on the SocketSend path.
            try
            {
                // Any value other than SocketSend, NetWebMail included, falls to the default
                // branch.
                switch (m_SendClassType)
                {
                    case SendClassType.SocketSend:
                        {
                            // A fresh sender is created on each call and receives the current
                            // server, port and credentials.
                            SendEmailBySocket sm = new SendEmailBySocket();
                            sm.Server = m_Server;
                            sm.Port = port;
                            sm.UserName = m_UserId;
                            sm.Password = m_Pwd;

                            string mailto = m_Emailinfo.To;

                            // Addresses are split on ';' and blank pieces are skipped. To
                            // "a@x;b@x;" gives "a@x", "b@x" and "", so two messages are sent. Each
                            // send overwrites ToPerson on the shared EmailInfo, so after the call
                            // it holds the last address used.
                            foreach (string strTo in mailto.Split(new char[] { ';' }))
                            {
                                if (strTo.Trim() != "")
                                {
                                    m_Emailinfo.ToPerson = strTo;
                                    // The first failed address ends the whole call with false, and
                                    // addresses earlier in the lists have already been sent their
                                    // copies.
                                    if (!sm.SendMail(m_Emailinfo, m_nacin))
                                        return false;
                                }

                            }

                            // CC and then BCC addresses each get their own separate copy in the
                            // same way, after all To addresses.
                            foreach (string strTo in m_Emailinfo.CC.Split(new char[] { ';' }))
                            {
                                if (strTo.Trim() != "")
                                {
                                    m_Emailinfo.ToPerson = strTo;
                                    if (!sm.SendMail(m_Emailinfo, m_nacin))
                                        return false;
                                }
                            }

                            foreach (string strTo in m_Emailinfo.BCC.Split(new char[] { ';' }))
                            {
                                if (strTo.Trim() != "")
                                {
                                    m_Emailinfo.ToPerson = strTo;
                                    if (!sm.SendMail(m_Emailinfo, m_nacin))
                                        return false;
                                }
                            }


                            break;
                        }
                    default:
                        {
                            // This sender gets no port and no nacin. It sends a single message
                            // addressed to To, CC and BCC together.
                            SendEmailByNetWebMail sm = new SendEmailByNetWebMail();
                            sm.Server = m_Server;
                            sm.UserName = m_UserId;
                            sm.Password = m_Pwd;

                            if (!sm.SendMail(m_Emailinfo))
                                return false;

                            break;
                        }
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception text is read but not passed on, so the caller sees only false.
                string str = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 发送 实体邮件
        /// </summary>
        public bool SendEmail(EmailInfo mail, int nacin)
        {
            // Replaces the stored message, which stays set for later calls to SendEmail(int).
            m_Emailinfo = mail;
            return SendEmail(nacin);
        }
        /// <summary>
        /// 发送 实体邮件
        /// </summary>
        /// <param name="sEmailServer"></param>
        /// <param name="sUserId"></param>
        /// <param name="sPwd"></param>
        /// <returns></returns>
        public bool SendEmail(string sEmailServer, string sUserId, string sPwd, int nacin)
        {

            // Overwrites the stored server and credentials for this call and later ones; the port
            // and send type are kept.
            m_Server = sEmailServer;
            m_UserId = sUserId;
            m_Pwd = sPwd;
            return SendEmail(nacin);


        }
        #endregion


        /// <summary>
        /// Holds one attachment as a file name, a path and the file's content as base64 text.
        /// </summary>
        public struct AttachmentInfo
        {
            //文件名
            private string fileName;
            //文件内容
            private string bytes;
            private string mPath;
            /// <summary>
            /// 附件时添加的文件名，如：test.doc
            /// </summary>
            public string FileName
            {
                set
                {
                    // Only the last path segment is kept, so "d:/test/test.doc" is stored as
                    // "test.doc".
                    this.fileName = Path.GetFileName(value);
                }
                get
                {
                    return this.fileName;
                }
            }

            /// <summary>
            /// 路径
            /// </summary>
            public string FilePath
            {
                set
                {
                    // This setter keeps only the file name part, whereas the constructors store a
                    // full path.
                    mPath = Path.GetFileName(value);
                }
                get
                {
                    {
                        return mPath;
                    }
                }
            }

            /// <summary>
            /// 转换为Base64的字符串（不支持AttachmentInfo结构）
            /// </summary>
            public string Bytes
            {
                set
                {
                    if (value != bytes)
                        bytes = value;
                }
                get
                {
                    return this.bytes;
                }
            }

            /// <summary>
            /// 构造函数1
            /// </summary>
            /// <param name="ifileName">附件名 为带扩展名的形式，如：tet.doc</param>
            /// <param name="stream">文件流</param>
            public AttachmentInfo(string ifileName, Stream stream)
            {
                // A relative name is resolved against the process's current directory. The stream
                // is only read and is not closed here.
                mPath = Path.GetFullPath(ifileName);
                this.fileName = Path.GetFileName(ifileName);
                // The whole content, from the current position to the end, is held in memory.
                using (MemoryStream ms = new MemoryStream())
                {
                    // Copies in 8192-byte chunks until Read returns 0, so streams whose length is
                    // unknown also work.
                    byte[] chunk = new byte[8192];
                    int read;
                    while ((read = stream.Read(chunk, 0, chunk.Length)) > 0)
                        ms.Write(chunk, 0, read);
                    this.bytes = Convert.ToBase64String(ms.ToArray());
                }
            }

            /// <summary>
            /// 构造函数2
            /// </summary>
            /// <param name="ifileName">附件名 为带扩展名的形式，如：tet.doc</param>
            /// <param name="ibytes">文件byte字符串</param>
            public AttachmentInfo(string ifileName, byte[] ibytes)
            {
                // The byte array is encoded exactly as given; a relative name is resolved against
                // the current directory.
                mPath = Path.GetFullPath(ifileName);
                this.fileName = Path.GetFileName(ifileName);
                this.bytes = Convert.ToBase64String(ibytes);
            }

            /// <summary>
            /// 构造函数3
            /// </summary>
            /// <param name="path">文件地址 形如：d:/test/test.doc</param>
            public AttachmentInfo(string path)
            {
                // The path is kept exactly as passed, so SendEmailBySocket can hand it on as
                // FilePath to System.Web.Mail.
                this.mPath = path;
                this.fileName = Path.GetFileName(path);
                // Opens the file for reading while still letting others read it. A missing file
                // throws to the caller.
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                byte[] buffer = new byte[fs.Length];
                // One Read call fills a buffer sized from the file length, and those bytes become
                // the base64 text.
                fs.Read(buffer, 0, (int)fs.Length);
                this.bytes = Convert.ToBase64String(buffer);
                fs.Close();
            }
        }
    }
}
