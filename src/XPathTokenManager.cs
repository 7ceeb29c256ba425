/*
 * Splits an XPath string into tokens, using one regex per lexical state. getNextToken matches the
 * active state's rule at the current position, takes the matching group's number as the kind,
 * advances, and may switch state. A stack of saved states returns tags and braces to their
 * enclosing state once they close.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace org.apache.jackrabbit.spi.commons.query.xpath
{
	public class XPathTokenManager
	{
		/// <summary>
		/// Brace lets a keyword constructor such as "element c {" take its opening brace into the
		/// same token.
		/// </summary>
		const string NCName = @"[\p{L}_][\w.-]*", QName = NCName + "(:" + NCName + ")?", PI = @"<\?" + NCName + @"(\s.*?)?\?>", Comment = "<!--((?!--).)*-->", Brace = @"\s*\{";

		// One rule table a lexical state: DEFAULT, START_TAG, ELEMENT_CONTENT, END_TAG. A group's number is its token kind.
		static readonly Regex[] rules = new string[]
		{
			@"(?<3>(\.\d+|\d+(\.\d*)?)[eE][+-]?\d+)|(?<2>\.\d+|\d+\.\d*)|(?<1>\d+)|(?<15>" + PI + ")|(?<232>" + Comment + @")|(?<196><)|(?<84>element\s+" + QName + Brace + @")|(?<85>attribute\s+" + QName + Brace + @")|(?<86>processing-instruction\s+" + NCName + Brace + ")|(?<87>processing-instruction" + Brace + ")|(?<88>comment" + Brace + ")|(?<89>element" + Brace + ")|(?<90>attribute" + Brace + ")|(?<91>text" + Brace + ")|(?<151>document" + Brace + @")|(?<240>\{)|(?<242>})",
			"(?<234>>)|(?<235>/>)|(?<239>" + QName + @"\s*=\s*(""[^""]*""|'[^']*'))|(?<238>" + QName + ")",
			"(?<16>" + PI + ")|(?<233>" + Comment + @")|(?<236></)|(?<197><)|(?<240>\{)|(?<241>[^<{]+)",
			"(?<237>>)|(?<238>" + QName + ")"
		}.Select(p => new Regex(@"\G(?:" + p + ")", RegexOptions.ExplicitCapture | RegexOptions.Singleline)).ToArray();

		string input;
		int pos;
		int state;
		/// <summary>
		/// These are the states to restore when a tag or brace closes.
		/// </summary>
		Stack<int> stack = new Stack<int>();

		public XPathTokenManager(TextReader stream)
		{
			this.input = stream.ReadToEnd();
		}

		public Token getNextToken()
		{
			// Whitespace is skipped in every state except ELEMENT_CONTENT (2), where it belongs to
			// text.
			while (this.state != 2 && this.pos < this.input.Length && char.IsWhiteSpace(this.input[this.pos]))
			{
				this.pos++;
			}
			// At end of input this token is returned with an empty image and kind 0.
			Token t = new Token { beginColumn = this.pos + 1, image = "" };
			if (this.pos < this.input.Length)
			{
				// The \G anchor forces the match to start at pos, so no characters are skipped.
				Match m = rules[this.state].Match(this.input, this.pos);
				if (!m.Success)
				{
					throw new java.lang.Error("Lexical error at column " + t.beginColumn + ".");
				}
				t.image = m.Value;
				// Group 0 always succeeds, so Last picks the one named group that the alternation
				// matched.
				t.kind = rules[this.state].GetGroupNumbers().Last(n => m.Groups[n].Success);
				this.pos += m.Length;
				switch (t.kind)
				{
					// A ">" ending a start tag enters content without pushing, so the state saved
					// at "<" is restored by the end tag's ">". For example, "<a>" saves 0, then
					// "</a>" pops back to 0.
					case 234:
						this.state = 2;
						break;
					case 236:
						this.state = 3;
						break;
					case 235 or 237 or 242:
						// An empty stack leaves 0: DEFAULT.
						this.stack.TryPop(out this.state);
						break;
					case 196 or 197:
						this.stack.Push(this.state);
						this.state = 1;
						break;
					// The matching "}" (242) pops back, so "{" inside content returns to content.
					case >= 84 and <= 91 or 151 or 240:
						this.stack.Push(this.state);
						this.state = 0;
						break;
				}
			}
			return t;
		}
	}
}
