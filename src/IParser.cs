using VellaTia.Common;

namespace VellaTia.Parsers
{
    /// <summary>
    /// Represents a parser which operators on any generic object of the specified type.
    /// </summary>
    /// <typeparam name="T">The type of object the parser can interpret.</typeparam>
    public interface IParser<T>
    {
        /// <summary>
        /// Parses the specified data and returns the resulting collection of values.
        /// </summary>
        /// <param name="data">The data to be parsed.</param>
        /// <param name="matchData">The primary matching object for the data.</param>
        ParseData<T> ParseValues(string data, MatchData matchData);
    }
}
