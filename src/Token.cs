/*
 * Lexer token: its kind, matched text, 1-based start column and next link.
 */
namespace org.apache.jackrabbit.spi.commons.query.xpath
{
	public class Token
	{
		public int kind;
		public string image;
		public int beginColumn;
		public Token next;
	}
}
