using System.Collections.Generic;
using VellaTia.Common;
using Xunit;

namespace VellaTia.Parsers.Tests
{
    /// <summary>
    /// Tests of <see cref="RegExParser"/>.
    /// </summary>
    public class RegExParserTests
    {
        /// <summary>
        /// Each match adds its first capture group to one row.
        /// </summary>
        [Fact]
        public void SeveralMatchesGiveTheFirstCaptureGroupOfEachInOneRow()
        {
            var result = new RegExParser().ParseValues("id=7\nid=42", new MatchData { Name = "id", MatchExpression = @"id=(\d+)" });

            var row = Assert.Single(result.Values);
            Assert.Equal(new[] { new KeyValuePair<string, string>("id", "7"), new KeyValuePair<string, string>("id", "42") }, row);
        }

        /// <summary>
        /// A blank expression returns the input as it is.
        /// </summary>
        [Fact]
        public void NoExpressionGivesTheWholeInputUnderTheName()
        {
            var result = new RegExParser().ParseValues("a\nb", new MatchData { Name = "all", MatchExpression = " " });

            Assert.Equal(new KeyValuePair<string, string>("all", "a\nb"), Assert.Single(Assert.Single(result.Values)));
        }
    }
}
