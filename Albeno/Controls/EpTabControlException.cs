using System;

namespace Albeno.Controls
{
	/// <summary>
	/// Ispejimo apie klaidas su EpTabControl klase
	/// </summary>
	public class EpTabControlException : ApplicationException
	{
		public EpTabControlException(){}

		public EpTabControlException( string message ) : base( message ){}

		/// <summary>
		/// Keeps the causing exception as InnerException, preserving its stack trace.
		/// </summary>
		public EpTabControlException( string message, Exception inner ) : base( message, inner ){}
	}
}
