/*
 * An exception type that signals a failed trim and carries only a message.
 */
using System;

namespace alleBex
{
	internal sealed class TrimFailedException : Exception
	{
		public TrimFailedException(string message) : base(message)
		{
		}
	}
}
