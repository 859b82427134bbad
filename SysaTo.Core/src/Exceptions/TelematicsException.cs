/*
 * Exception type deriving directly from Exception; its three constructors pass the message and
 * inner exception straight to the matching Exception constructors.
 */
using System;
using SysaTo.Core.Attributes;

namespace SysaTo.Core.Exceptions
{
	[Preserve(AllMembers = true)]
	public class TelematicsException : Exception
	{
		public TelematicsException()
		{
		}

		public TelematicsException(string message)
			: base(message)
		{
		}

		public TelematicsException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
