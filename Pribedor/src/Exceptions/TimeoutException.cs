/*
 * Exception type for timeouts, with constructors passing message and inner exception to Exception.
 */
using System;

namespace Pribedor.Exceptions
{
	public class TimeoutException : Exception
	{
		public TimeoutException()
		{
		}

		public TimeoutException(string message)
			: base(message)
		{
		}

		public TimeoutException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
