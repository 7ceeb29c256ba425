/*
 * Builds a parse tree bottom-up on one node stack: openNodeScope records the stack size, and
 * closeNodeScope moves every node pushed since then into the node's children before pushing the
 * node. Opens and closes must nest.
 */
using System.Collections.Generic;

namespace org.apache.jackrabbit.spi.commons.query.xpath
{
	public class JJTXPathState
	{
		List<SimpleNode> nodes = new List<SimpleNode>();
		Stack<int> marks = new Stack<int>();

		public void openNodeScope(SimpleNode n)
		{
			this.marks.Push(this.nodes.Count);
		}

		public void closeNodeScope(SimpleNode n, bool condition)
		{
			n.children.AddRange(this.popScope());
			this.nodes.Add(n);
		}

		public void clearNodeScope(SimpleNode n)
		{
			this.popScope();
		}

		List<SimpleNode> popScope()
		{
			int m = this.marks.Pop();
			// For example, mark 1 over [A, B, C] takes [B, C] and leaves [A].
			List<SimpleNode> r = this.nodes.GetRange(m, this.nodes.Count - m);
			this.nodes.RemoveRange(m, r.Count);
			return r;
		}

		public SimpleNode popNode()
		{
			SimpleNode n = this.nodes[^1];
			this.nodes.RemoveAt(this.nodes.Count - 1);
			return n;
		}

		public SimpleNode rootNode()
		{
			return this.nodes[0];
		}
	}
}
