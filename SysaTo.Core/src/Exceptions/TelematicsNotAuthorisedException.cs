/*
 * Derives from TelematicsException, so any handler catching TelematicsException also catches this
 * type; each constructor passes its arguments unchanged to the base constructor.
 */
using System;
using SysaTo.Core.Attributes;

namespace SysaTo.Core.Exceptions
{
	[Preserve(AllMembers = true)]
	public class TelematicsNotAuthorisedException : TelematicsException
	{
		public TelematicsNotAuthorisedException()
		{
		}

		public TelematicsNotAuthorisedException(string message)
			: base(message)
		{
		}

		public TelematicsNotAuthorisedException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
