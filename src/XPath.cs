/*
 * Parses numeric literals and element, comment, processing-instruction and computed constructors
 * by recursive descent, building SimpleNode trees through the shared jjtree state. Tokens come
 * from an XPathTokenManager: jj_ntk peeks at the next kind and caches it in jj_next_kind, and
 * jj_consume_token advances and clears that cache. Each production opens a node scope before
 * parsing its parts, closes it on success and clears it if parsing throws. Expr and
 * DirectConstructor call each other through the constructors, so nested content is handled by
 * recursion.
 */
using System;

namespace org.apache.jackrabbit.spi.commons.query.xpath
{
	public partial class XPath
	{
		[IKVM.Attributes.ThrowsAttribute(new string[] { "org.apache.jackrabbit.spi.commons.query.xpath.ParseException" })]
		public void NumericLiteral()
		{
			// When jj_next_kind is -1, jj_ntk() supplies the next token kind.
			switch ((this.jj_next_kind != -1) ? this.jj_next_kind : this.jj_ntk())
			{
				case 1:
				{
					// The token is consumed before the node is created, so token is the literal
					// when processToken reads it.
					jj_consume_token(1);
					SimpleNode __jjtn000 = new SimpleNode(this, 145);
					int __jjtc000 = 1;
					this.jjtree.openNodeScope(__jjtn000);
					try
					{
						this.jjtree.closeNodeScope(__jjtn000, true);
						// Clearing the flag after the close stops the finally block from closing
						// the node a second time.
						__jjtc000 = 0;
						__jjtn000.processToken(token);
					}
					finally
					{
						if (__jjtc000 != 0)
						{
							this.jjtree.closeNodeScope(__jjtn000, true);
						}
					}
					break;
				}
				
				case 2:
				{
					jj_consume_token(2);
					SimpleNode __jjtn001 = new SimpleNode(this, 146);
					int __jjtc001 = 1;
					this.jjtree.openNodeScope(__jjtn001);
					try
					{
						this.jjtree.closeNodeScope(__jjtn001, true);
						__jjtc001 = 0;
						__jjtn001.processToken(token);
					}
					finally
					{
						if (__jjtc001 != 0)
						{
							this.jjtree.closeNodeScope(__jjtn001, true);
						}
					}
					break;
				}
				
				case 3:
				{
					jj_consume_token(3);
					SimpleNode __jjtn002 = new SimpleNode(this, 147);
					int __jjtc002 = 1;
					this.jjtree.openNodeScope(__jjtn002);
					try
					{
						this.jjtree.closeNodeScope(__jjtn002, true);
						__jjtc002 = 0;
						__jjtn002.processToken(token);
					}
					finally
					{
						if (__jjtc002 != 0)
						{
							this.jjtree.closeNodeScope(__jjtn002, true);
						}
					}
					break;
				}
				
				default:
				{
					// Records jj_gen for this choice point; consuming kind -1 then fails with a
					// message naming the unexpected token, and the bare ParseException covers the
					// case where that call returns, so this branch always throws.
					this.jj_la1[101] = this.jj_gen;
					jj_consume_token(-1);
					throw new ParseException();
				}
				
			}
		}
		
		[IKVM.Attributes.ThrowsAttribute(new string[] { "org.apache.jackrabbit.spi.commons.query.xpath.ParseException" })]
		public void DirectConstructor()
		{
			// The scope is opened before dispatch so whatever node the chosen constructor builds
			// falls inside it.
			SimpleNode __jjtn000 = new SimpleNode(this, 153);
			int __jjtc000 = 1;
			this.jjtree.openNodeScope(__jjtn000);
			try
			{
				switch ((this.jj_next_kind != -1) ? this.jj_next_kind : this.jj_ntk())
				{
					case 196:
					case 197:
					{
						DirElemConstructor();
						break;
					}
					
					case 232:
					case 233:
					{
						DirCommentConstructor();
						break;
					}
					
					case 15:
					case 16:
					{
						DirPIConstructor();
						break;
					}
					
					default:
					{
						this.jj_la1[106] = this.jj_gen;
						jj_consume_token(-1);
						throw new ParseException();
					}
					
				}
			}
			catch (Exception __jjte000_)
			{
				// MapException converts the caught exception to its Java-side form before the type
				// checks below.
				Exception __jjte000 = IKVM.Runtime.ByteCodeHelper.MapException<Exception>(__jjte000_, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				// The flag is still set at this point, so the open scope is discarded and the flag
				// cleared, which also keeps the finally block from closing it.
				if (__jjtc000 != 0)
				{
					this.jjtree.clearNodeScope(__jjtn000);
					__jjtc000 = 0;
				}
				else
				{
					this.jjtree.popNode();
				}
				if (__jjte000 is java.lang.RuntimeException)
				{
					throw __jjte000;
				}
				if (__jjte000 is ParseException)
				{
					throw __jjte000;
				}
				throw (java.lang.Error)__jjte000;
			}
			finally
			{
				if (__jjtc000 != 0)
				{
					this.jjtree.closeNodeScope(__jjtn000, true);
				}
			}
		}
		
		[IKVM.Attributes.ThrowsAttribute(new string[] { "org.apache.jackrabbit.spi.commons.query.xpath.ParseException" })]
		public void ComputedConstructor()
		{
			SimpleNode __jjtn000 = new SimpleNode(this, 204);
			int __jjtc000 = 1;
			this.jjtree.openNodeScope(__jjtn000);
			try
			{
				switch ((this.jj_next_kind != -1) ? this.jj_next_kind : this.jj_ntk())
				{
					// Each paired kind reaches one constructor that tells the two apart itself:
					// for elements 84 is the named form and 89 the bare one.
					case 84:
					case 89:
					{
						CompElemConstructor();
						break;
					}
					
					case 85:
					case 90:
					{
						CompAttrConstructor();
						break;
					}
					
					case 86:
					case 87:
					{
						CompPIConstructor();
						break;
					}
					
					case 88:
					{
						CompCommentConstructor();
						break;
					}
					
					case 91:
					{
						CompTextConstructor();
						break;
					}
					
					case 151:
					{
						CompDocConstructor();
						break;
					}
					
					default:
					{
						this.jj_la1[132] = this.jj_gen;
						jj_consume_token(-1);
						throw new ParseException();
					}
					
				}
			}
			catch (Exception __jjte000_)
			{
				Exception __jjte000 = IKVM.Runtime.ByteCodeHelper.MapException<Exception>(__jjte000_, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (__jjtc000 != 0)
				{
					this.jjtree.clearNodeScope(__jjtn000);
					__jjtc000 = 0;
				}
				else
				{
					this.jjtree.popNode();
				}
				if (__jjte000 is java.lang.RuntimeException)
				{
					throw __jjte000;
				}
				if (__jjte000 is ParseException)
				{
					throw __jjte000;
				}
				throw (java.lang.Error)__jjte000;
			}
			finally
			{
				if (__jjtc000 != 0)
				{
					this.jjtree.closeNodeScope(__jjtn000, true);
				}
			}
		}

		public JJTXPathState jjtree = new JJTXPathState();
		/// <summary>
		/// -1 means nothing is cached; any other value is the kind of token.next.
		/// </summary>
		int jj_next_kind = -1;
		/// <summary>
		/// Starts as an empty token with no next, so the first jj_ntk reads from the token manager;
		/// afterwards it is the last consumed token.
		/// </summary>
		Token token = new Token();
		XPathTokenManager token_source;
		int jj_gen;
		/// <summary>
		/// The choice points shown store jj_gen at indexes 101, 106 and 132 when no alternative
		/// matches.
		/// </summary>
		int[] jj_la1 = new int[133];

		public XPath(System.IO.TextReader stream)
		{
			this.token_source = new XPathTokenManager(stream);
		}

		int jj_ntk()
		{
			// The next token is fetched once; later calls reuse it without reading more input.
			if (this.token.next == null)
			{
				this.token.next = this.token_source.getNextToken();
			}
			return this.jj_next_kind = this.token.next.kind;
		}

		Token jj_consume_token(int kind)
		{
			// The cache is dropped because token is about to move on; on a mismatch token stays
			// where it was.
			this.jj_ntk();
			this.jj_next_kind = -1;
			if (this.token.next.kind != kind)
			{
				throw new ParseException("Encountered \"" + this.token.next.image + "\" at column " + this.token.next.beginColumn + ".");
			}
			this.jj_gen++;
			return this.token = this.token.next;
		}

		/// <summary>
		/// No finally here: the scope is closed only after production returns, and any exception
		/// clears it before being rethrown unchanged.
		/// </summary>
		SimpleNode jjtScope(int id, Action production)
		{
			SimpleNode n = new SimpleNode(this, id);
			this.jjtree.openNodeScope(n);
			try
			{
				production();
			}
			catch
			{
				this.jjtree.clearNodeScope(n);
				throw;
			}
			this.jjtree.closeNodeScope(n, true);
			return n;
		}

		void jjtToken(int kind, int id)
		{
			// processToken runs after the lambda, when this.token is the token just consumed.
			this.jjtScope(id, () => this.jj_consume_token(kind)).processToken(this.token);
		}

		// Whichever of two kinds comes next; any other is reported when b is consumed.
		int jj_pick(int a, int b)
		{
			return this.jj_ntk() == a ? a : b;
		}

		void Expr()
		{
			int k = this.jj_ntk();
			// Kinds 1–3 are exactly NumericLiteral's cases, and 84–91 or 151 exactly
			// ComputedConstructor's; every other kind goes to DirectConstructor, which throws for
			// kinds outside its six.
			if (k is >= 1 and <= 3)
			{
				this.NumericLiteral();
			}
			else if (k is >= 84 and <= 91 or 151)
			{
				this.ComputedConstructor();
			}
			else
			{
				this.DirectConstructor();
			}
		}

		// The kind, Expr(), then "}".
		void enclosedExpr(int kind)
		{
			this.jj_consume_token(kind);
			this.Expr();
			this.jj_consume_token(242);
		}

		public void DirElemConstructor()
		{
			this.jjtScope(205, () =>
			{
				this.jj_consume_token(this.jj_pick(196, 197));
				this.jjtToken(238, 206);
				while (this.jj_ntk() == 239)
				{
					this.jjtToken(239, 207);
				}
				// Kind 235 ends the element with no content; 234 starts content that runs until
				// 236, after which 238 and 237 must follow.
				if (this.jj_consume_token(this.jj_pick(235, 234)).kind == 234)
				{
					// Each pass consumes a token or throws, since unmatched kinds reach
					// DirectConstructor's throwing default; e.g. kinds 196 238 239 234 241 236 238
					// 237 give node 205 with leaves 206, 207 and 208.
					while (this.jj_ntk() != 236)
					{
						// jj_next_kind is valid here because the loop condition has just called
						// jj_ntk.
						if (this.jj_next_kind == 241)
						{
							this.jjtToken(241, 208);
						}
						else if (this.jj_next_kind == 240)
						{
							this.enclosedExpr(240);
						}
						else
						{
							this.DirectConstructor();
						}
					}
					this.jj_consume_token(236);
					this.jj_consume_token(238);
					this.jj_consume_token(237);
				}
			});
		}

		public void DirCommentConstructor()
		{
			// Either kind becomes a single leaf 209; any other kind fails when 233 is consumed.
			this.jjtToken(this.jj_pick(232, 233), 209);
		}

		public void DirPIConstructor()
		{
			this.jjtToken(this.jj_pick(15, 16), 210);
		}

		public void CompDocConstructor()
		{
			// Node 211 wraps kind 151 followed by an Expr and "}".
			this.jjtScope(211, () => this.enclosedExpr(151));
		}

		public void CompTextConstructor()
		{
			this.jjtScope(214, () => this.enclosedExpr(91));
		}

		public void CompCommentConstructor()
		{
			this.jjtScope(215, () => this.enclosedExpr(88));
		}

		public void CompElemConstructor()
		{
			// 84 is the named form, giving leaf 217, and 89 the bare form, followed by an Expr.
			this.compNamedConstructor(212, 84, 89);
		}

		public void CompAttrConstructor()
		{
			this.compNamedConstructor(213, 85, 90);
		}

		public void CompPIConstructor()
		{
			this.compNamedConstructor(216, 86, 87);
		}

		// The named keyword as leaf 217, or the bare one, Expr(), "}", "{"; then an optional Expr() and "}".
		void compNamedConstructor(int id, int named, int bare)
		{
			this.jjtScope(id, () =>
			{
				if (this.jj_ntk() == named)
				{
					this.jjtToken(named, 217);
				}
				else
				{
					this.enclosedExpr(bare);
					this.jj_consume_token(240);
				}
				// When "}" follows immediately the body is empty; otherwise Expr must parse a body
				// or throw.
				if (this.jj_ntk() != 242)
				{
					this.Expr();
				}
				this.jj_consume_token(242);
			});
		}
	}
}
