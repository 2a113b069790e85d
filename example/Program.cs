using System;
using System.Collections.Generic;
using System.Linq;
using VellaTia.Common;

namespace VellaTia.Parsers.Example
{
    /// <summary>
    /// Shows a caller's use of the parsers: one on text, one on XML.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Parses the sample text and XML and prints each row of each result.
        /// </summary>
        public static void Main()
        {
            var factory = new ParserFactory<string>();

            var log = "user=ann logged in\nuser=bob logged in\nuser=cy logged out";
            Print(factory.Create("RegExParser").ParseValues(log, new MatchData { Name = "user", MatchExpression = @"user=(\w+)" }));

            var xml = "<shop xmlns:p=\"urn:prices\">"
                + "<item><name>Pen</name><p:price>1.50</p:price></item>"
                + "<item><name>Ink</name><p:price>4.00</p:price></item>"
                + "</shop>";
            var items = new MatchData
            {
                Name = "item",
                MatchExpression = "item",
                Matches = new List<MatchData>
                {
                    new MatchData { Name = "name", MatchExpression = "name" },
                    new MatchData { Name = "price", MatchExpression = "p:price" },
                },
            };
            Print(factory.Create("XpathParser").ParseValues(xml, items));
        }

        private static void Print(ParseData<string> result)
        {
            result.Values.ForEach(row => Console.WriteLine(string.Join(" ", row.Select(pair => pair.Key + "=" + pair.Value))));
        }
    }
}
