/*
 * xUnit tests run one parser production on a string and compare the printed tree. They also check
 * that a token the grammar rejects raises ParseException with its column, and that an unmatchable
 * character raises Error.
 */
using System;
using System.IO;
using org.apache.jackrabbit.spi.commons.query.xpath;
using Xunit;

public class XPathTest
{
	static string parse(string text, Action<XPath> production)
	{
		XPath p = new XPath(new StringReader(text));
		production(p);
		return p.jjtree.rootNode().ToString();
	}

	[Fact]
	public void NumericLiteral()
	{
		Assert.Equal("145 007", parse("007", p => p.NumericLiteral()));
		// The surrounding spaces are skipped by the lexer, so the image is just 3.25.
		Assert.Equal("146 3.25", parse(" 3.25 ", p => p.NumericLiteral()));
		Assert.Equal("147 6.02e23", parse("6.02e23", p => p.NumericLiteral()));
	}

	[Fact]
	public void DirectConstructor()
	{
		Assert.Equal("153[205[206 a, 207 b='1', 153[205[206 c, 208 x]], 146 1.5, 153[209 <!--d-->], 153[210 <?e f?>]]]", parse("<a b='1'><c>x</c>{1.5}<!--d--><?e f?></a>", p => p.DirectConstructor()));
	}

	[Fact]
	public void ComputedConstructor()
	{
		Assert.Equal("204[211[204[212[145 1, 204[213[217 attribute b{, 204[216[217 processing-instruction p{, 204[212[217 element c{, 204[213[145 2, 204[216[145 3, 204[215[204[214[145 4]]]]]]]]]]]]]]]]]]", parse("document{element{1}{attribute b{processing-instruction p{element c{attribute{2}{processing-instruction{3}{comment{text{4}}}}}}}}}", p => p.ComputedConstructor()));
	}

	[Fact]
	public void WrongTokenThrowsParseException()
	{
		// Column 8 is the 1-based position of "}", because "text {" lexes as one token.
		Assert.Equal("Encountered \"}\" at column 8.", Assert.Throws<ParseException>(() => parse("text { }", p => p.ComputedConstructor())).Message);
	}

	[Fact]
	public void UnknownCharacterThrowsError()
	{
		// No START_TAG rule matches "#", so the lexer throws.
		Assert.Throws<java.lang.Error>(() => parse("<a #>", p => p.DirectConstructor()));
	}
}
