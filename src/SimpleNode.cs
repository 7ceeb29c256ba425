/*
 * Tree node holding a kind id, the matched token text and its child nodes, printed recursively for
 * comparison.
 */
using System.Collections.Generic;

namespace org.apache.jackrabbit.spi.commons.query.xpath
{
	public class SimpleNode
	{
		public int id;
		public string value;
		public List<SimpleNode> children = new List<SimpleNode>();

		public SimpleNode(XPath p, int i)
		{
			this.id = i;
		}

		public void processToken(Token t)
		{
			this.value = t.image;
		}

		public override string ToString()
		{
			// For example, id 205 with one child 206 of value a prints 205[206 a].
			return this.id + (this.value == null ? "" : " " + this.value) + (this.children.Count == 0 ? "" : "[" + string.Join(", ", this.children) + "]");
		}
	}
}
