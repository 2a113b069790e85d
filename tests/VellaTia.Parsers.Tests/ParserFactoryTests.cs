using System;
using VellaTia.Common;
using Xunit;

namespace VellaTia.Parsers.Tests
{
    /// <summary>
    /// Tests of <see cref="ParserFactory{T}"/>.
    /// </summary>
    public class ParserFactoryTests
    {
        /// <summary>
        /// The factory creates each parser by its class name.
        /// </summary>
        [Theory]
        [InlineData("RegExParser", "k=v", "k=(\\w)")]
        [InlineData("XpathParser", "<r><k>v</k></r>", "k")]
        public void CreatedParserParses(string parserName, string data, string expression)
        {
            var parser = new ParserFactory<string>().Create(parserName);

            var result = parser.ParseValues(data, new MatchData { Name = "k", MatchExpression = expression });

            Assert.Equal("v", Assert.Single(Assert.Single(result.Values)).Value);
        }

        /// <summary>
        /// A name that no parser has is refused.
        /// </summary>
        [Fact]
        public void UnknownNameThrows()
        {
            Assert.Throws<ArgumentException>(() => new ParserFactory<string>().Create("CsvParser"));
        }
    }
}
