// Stand-in for the IKVM runtime and Java classes: only the members the parser calls.
using System;

namespace IKVM.Attributes
{
	public class ThrowsAttribute : Attribute
	{
		public ThrowsAttribute(string[] classes)
		{
		}
	}
}

namespace IKVM.Runtime
{
	public static class ByteCodeHelper
	{
		public enum MapFlags
		{
			None
		}

		// Wraps system exceptions in RuntimeException.
		public static T MapException<T>(Exception x, MapFlags flags) where T : Exception
		{
			return (T)(x is SystemException ? new java.lang.RuntimeException(x) : x);
		}
	}
}

namespace java.lang
{
	public class RuntimeException : Exception
	{
		public RuntimeException(Exception cause) : base(cause.Message, cause)
		{
		}
	}

	public class Error : Exception
	{
		public Error(string message) : base(message)
		{
		}
	}
}
