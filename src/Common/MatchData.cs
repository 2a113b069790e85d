using System.Collections.Generic;

namespace VellaTia.Common
{
    /// <summary>
    /// Describes what a parser looks for in the data it is given.
    /// </summary>
    public class MatchData
    {
        /// <summary>
        /// Gets or sets the name under which matched values are returned.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the expression, such as a regular expression or an xpath query, to match with.
        /// </summary>
        public string MatchExpression { get; set; }

        /// <summary>
        /// Gets or sets the child matches applied to each matched element, or null when there are none.
        /// </summary>
        public List<MatchData> Matches { get; set; }
    }
}
