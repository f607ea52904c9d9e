using System;

namespace AltaZo.Util.ObdaNia
{
	/// <summary>
	/// SMTP 异常
	/// </summary>
	public class SmtpException : Exception
	{
		private string message;		//异常信息

		/// <summary>
		/// Only What returns this text, and Message keeps its default.
		/// </summary>
		public SmtpException(string str)
		{
			message = str;
		}

		/// <summary>
		/// 返回异常信息
		/// </summary>
		/// <returns></returns>
		public string What()
		{
			return message;
		}
	}
}
