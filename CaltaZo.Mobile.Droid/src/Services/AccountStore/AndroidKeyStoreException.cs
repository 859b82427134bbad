/*
 * Exception type for key store failures whose three constructors pass their arguments unchanged to
 * Exception.
 */
using System;
namespace CaltaZo.Mobile.Droid.Services.AccountStore
{
	public class AndroidKeyStoreException : Exception
	{
		public AndroidKeyStoreException()
			: base()
		{
		}

		public AndroidKeyStoreException(string message) : base(message)
		{
		}

		/// <summary>
		/// Keeps the underlying failure reachable through InnerException.
		/// </summary>
		public AndroidKeyStoreException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
