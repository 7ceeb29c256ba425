/*
 * Reports a parse failure, with or without a message.
 */
using System;

namespace org.apache.jackrabbit.spi.commons.query.xpath
{
	public class ParseException : Exception
	{
		public ParseException()
		{
		}

		public ParseException(string message) : base(message)
		{
		}
	}
}
