using System;

namespace org.apache.jackrabbit.spi.commons.query.xpath
{
	public partial class XPath
	{
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "org.apache.jackrabbit.spi.commons.query.xpath.ParseException" })]
		public void NumericLiteral()
		{
			// When amx is -1, jj_ntk() supplies the next token kind.
			switch ((this.amx != -1) ? this.amx : this.jj_ntk())
			{
				case 1:
				{
					jj_consume_token(1);
					SimpleNode __jjtn000 = new SimpleNode(this, 145);
					int __jjtc000 = 1;
					this.amw.openNodeScope(__jjtn000);
					try
					{
						// The node is closed before processToken, so it is already on the tree
						// stack with no children when it reads the token.
						this.amw.closeNodeScope(__jjtn000, true);
						// Clearing the flag first keeps the finally block from closing the scope
						// twice if processToken throws.
						__jjtc000 = 0;
						__jjtn000.processToken(token);
					}
					finally
					{
						if (__jjtc000 != 0)
						{
							this.amw.closeNodeScope(__jjtn000, true);
						}
					}
					break;
				}
				
				case 2:
				{
					jj_consume_token(2);
					SimpleNode __jjtn001 = new SimpleNode(this, 146);
					int __jjtc001 = 1;
					this.amw.openNodeScope(__jjtn001);
					try
					{
						this.amw.closeNodeScope(__jjtn001, true);
						__jjtc001 = 0;
						__jjtn001.processToken(token);
					}
					finally
					{
						if (__jjtc001 != 0)
						{
							this.amw.closeNodeScope(__jjtn001, true);
						}
					}
					break;
				}
				
				case 3:
				{
					jj_consume_token(3);
					SimpleNode __jjtn002 = new SimpleNode(this, 147);
					int __jjtc002 = 1;
					this.amw.openNodeScope(__jjtn002);
					try
					{
						this.amw.closeNodeScope(__jjtn002, true);
						__jjtc002 = 0;
						__jjtn002.processToken(token);
					}
					finally
					{
						if (__jjtc002 != 0)
						{
							this.amw.closeNodeScope(__jjtn002, true);
						}
					}
					break;
				}
				
				default:
				{
					// Records the generation of this failed choice in slot 101 for building the
					// expected-token list of the error.
					this.jj_la1[101] = this.jj_gen;
					// Consuming kind -1 never matches, so it records the error position before the
					// ParseException is thrown.
					jj_consume_token(-1);
					throw new ParseException();
				}
				
			}
		}
		
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "org.apache.jackrabbit.spi.commons.query.xpath.ParseException" })]
		public void DirectConstructor()
		{
			SimpleNode __jjtn000 = new SimpleNode(this, 153);
			int __jjtc000 = 1;
			this.amw.openNodeScope(__jjtn000);
			try
			{
				switch ((this.amx != -1) ? this.amx : this.jj_ntk())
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
			catch (global::System.Exception __jjte000_)
			{
				global::System.Exception __jjte000 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(__jjte000_, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				// A flag still set means the scope is open: clearing it drops the node and the
				// children it gathered. Otherwise the node was already closed and pushed, so it is
				// popped instead.
				if (__jjtc000 != 0)
				{
					this.amw.clearNodeScope(__jjtn000);
					__jjtc000 = 0;
				}
				else
				{
					this.amw.popNode();
				}
				// The catch takes every exception, so each kind is rethrown as its own type.
				// Anything neither RuntimeException nor ParseException is cast to Error, the only
				// other kind a ParseException-only method can throw.
				if (__jjte000 is global::java.lang.RuntimeException)
				{
					throw (global::java.lang.RuntimeException)__jjte000;
				}
				if (__jjte000 is ParseException)
				{
					throw (ParseException)__jjte000;
				}
				throw (global::java.lang.Error)__jjte000;
			}
			finally
			{
				// Closes the node only on normal exit, because the catch clears the flag after
				// discarding the scope.
				if (__jjtc000 != 0)
				{
					this.amw.closeNodeScope(__jjtn000, true);
				}
			}
		}
		
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "org.apache.jackrabbit.spi.commons.query.xpath.ParseException" })]
		public void ComputedConstructor()
		{
			// Node 204 wraps whichever computed constructor the next token selects, each from one
			// or two keyword token kinds.
			SimpleNode __jjtn000 = new SimpleNode(this, 204);
			int __jjtc000 = 1;
			this.amw.openNodeScope(__jjtn000);
			try
			{
				switch ((this.amx != -1) ? this.amx : this.jj_ntk())
				{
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
			catch (global::System.Exception __jjte000_)
			{
				global::System.Exception __jjte000 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(__jjte000_, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (__jjtc000 != 0)
				{
					this.amw.clearNodeScope(__jjtn000);
					__jjtc000 = 0;
				}
				else
				{
					this.amw.popNode();
				}
				if (__jjte000 is global::java.lang.RuntimeException)
				{
					throw (global::java.lang.RuntimeException)__jjte000;
				}
				if (__jjte000 is ParseException)
				{
					throw (ParseException)__jjte000;
				}
				throw (global::java.lang.Error)__jjte000;
			}
			finally
			{
				if (__jjtc000 != 0)
				{
					this.amw.closeNodeScope(__jjtn000, true);
				}
			}
		}
	}
}
