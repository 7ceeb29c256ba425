using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace org.apache.jackrabbit.spi.commons.query.xpath
{
	public class XPathTokenManager
	{
		const string N = @"[\p{L}_][\w.-]*", Q = N + "(:" + N + ")?", PI = @"<\?" + N + @"(\s.*?)?\?>", CM = "<!--((?!--).)*-->", B = @"\s*\{";

		// One rule table a lexical state: DEFAULT, START_TAG, ELEMENT_CONTENT, END_TAG. A group's number is its token kind.
		static readonly Regex[] rules = new string[]
		{
			@"(?<3>(\.\d+|\d+(\.\d*)?)[eE][+-]?\d+)|(?<2>\.\d+|\d+\.\d*)|(?<1>\d+)|(?<15>" + PI + ")|(?<232>" + CM + @")|(?<196><)|(?<84>element\s+" + Q + B + @")|(?<85>attribute\s+" + Q + B + @")|(?<86>processing-instruction\s+" + N + B + ")|(?<87>processing-instruction" + B + ")|(?<88>comment" + B + ")|(?<89>element" + B + ")|(?<90>attribute" + B + ")|(?<91>text" + B + ")|(?<151>document" + B + @")|(?<240>\{)|(?<242>})",
			"(?<234>>)|(?<235>/>)|(?<239>" + Q + @"\s*=\s*(""[^""]*""|'[^']*'))|(?<238>" + Q + ")",
			"(?<16>" + PI + ")|(?<233>" + CM + @")|(?<236></)|(?<197><)|(?<240>\{)|(?<241>[^<{]+)",
			"(?<237>>)|(?<238>" + Q + ")"
		}.Select(p => new Regex(@"\G(?:" + p + ")", RegexOptions.ExplicitCapture | RegexOptions.Singleline)).ToArray();

		string input;
		int pos;
		int state;
		Stack<int> stack = new Stack<int>();

		public XPathTokenManager(TextReader stream)
		{
			this.input = stream.ReadToEnd();
		}

		public Token getNextToken()
		{
			while (this.state != 2 && this.pos < this.input.Length && char.IsWhiteSpace(this.input[this.pos]))
			{
				this.pos++;
			}
			Token t = new Token { beginColumn = this.pos + 1, image = "" };
			if (this.pos < this.input.Length)
			{
				Match m = rules[this.state].Match(this.input, this.pos);
				if (!m.Success)
				{
					throw new java.lang.Error("Lexical error at column " + t.beginColumn + ".");
				}
				t.image = m.Value;
				t.kind = rules[this.state].GetGroupNumbers().Last(n => m.Groups[n].Success);
				this.pos += m.Length;
				switch (t.kind)
				{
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
