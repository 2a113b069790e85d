using System.Collections.Generic;
using System.Linq;
using VellaTia.Common;
using Xunit;

namespace VellaTia.Parsers.Tests
{
    /// <summary>
    /// Tests of <see cref="XpathParser"/>.
    /// </summary>
    public class XpathParserTests
    {
        private const string Shop =
            "<shop xmlns:p=\"urn:p\" xmlns:x=\"urn:x\">" +
            "<item x:id=\"1\"><name>A</name><p:price>10</p:price></item>" +
            "<item x:id=\"2\"><name>B</name><p:price>20</p:price></item>" +
            "</shop>";

        /// <summary>
        /// Repeated texts are joined, each once, into the first value.
        /// </summary>
        [Fact]
        public void RepeatedTextNodesGiveOneCommaSeparatedValue()
        {
            var result = new XpathParser().ParseValues("<r><v>x</v><v>y</v><v>x</v></r>", new MatchData { Name = "v", MatchExpression = "v" });

            Assert.Equal(new KeyValuePair<string, string>("v", "x,y"), Assert.Single(Assert.Single(result.Values)));
        }

        /// <summary>
        /// Text that isn't XML, or a query that isn't XPath, gives no rows.
        /// </summary>
        [Theory]
        [InlineData("<r><v>x</v>", "v")]
        [InlineData("<r><v>x</v></r>", "v[")]
        public void MalformedXmlOrInvalidQueryGivesAnEmptyResult(string xml, string query)
        {
            Assert.Empty(new XpathParser().ParseValues(xml, new MatchData { Name = "v", MatchExpression = query }).Values);
        }

        /// <summary>
        /// Each matched element becomes a record of its child matches.
        /// </summary>
        [Fact]
        public void ChildMatchesGiveOneRowPerElement()
        {
            var matchData = new MatchData
            {
                Name = "item",
                MatchExpression = "item",
                Matches = new List<MatchData>
                {
                    new MatchData { Name = "name", MatchExpression = "name" },
                    new MatchData { Name = "price", MatchExpression = "p:price" },
                },
            };

            var rows = new XpathParser().ParseValues(Shop, matchData).Values
                .Select(row => string.Join(";", row.Select(pair => pair.Key + "=" + pair.Value)));

            Assert.Equal(new[] { "name=A;price=10", "name=B;price=20" }, rows);
        }

        /// <summary>
        /// A prefix the document declares for attributes alone can be queried.
        /// </summary>
        [Fact]
        public void PrefixUsedOnlyByAttributesIsResolved()
        {
            var result = new XpathParser().ParseValues(Shop, new MatchData { Name = "id", MatchExpression = "item/@x:id" });

            Assert.Equal("1,2", Assert.Single(Assert.Single(result.Values)).Value);
        }
    }
}
