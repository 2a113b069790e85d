using System.Text.RegularExpressions;
using VellaTia.Common;

namespace VellaTia.Parsers
{
    /// <summary>
    /// Provides methods for applying regular expression parsing on string data.
    /// </summary>
    public class RegExParser : IParser<string>
    {
        /// <summary>
        /// Applies the regular expression against the specified data input.
        /// </summary>
        /// <param name="data">The data to parse.</param>
        /// <param name="matchData">A <see cref="MatchData"/> object that contains regular expression match values.</param>
        /// <returns>A list of key-value pairs containing the results of the match &amp; name.</returns>
        public ParseData<string> ParseValues(string data, MatchData matchData)
        {
            // No expression returns the whole input under the match name.
            if (matchData.MatchExpression.IsNullOrWhiteSpace())
            {
                return new ParseData<string>(matchData.Name, data);
            }
            
            // ^ and $ match per line; . also matches newlines.
            var regEx = new Regex(matchData.MatchExpression, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline);

            try
            {
                var returnData = new ParseData<string>();

                foreach (Match match in regEx.Matches(data))
                {
                    GroupCollection groups = match.Groups;
                    // First capture group if any, else the whole match: "id=(\d+)" on "id=7" gives
                    // "7".
                    returnData.Add(matchData.Name, groups[groups.Count > 1 ? 1 : 0].Value, false);
                }

                return returnData;
            }
            catch
            {
                // Failure while matching yields one empty value under the name.
                return new ParseData<string>(matchData.Name, string.Empty);
            }
        }
    }
}
