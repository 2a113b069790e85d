using System.Collections.Generic;

namespace VellaTia.Common
{
    /// <summary>
    /// Represents the result of a parse: rows of name/value pairs.
    /// </summary>
    /// <typeparam name="T">The type of the parsed values.</typeparam>
    public class ParseData<T>
    {
        /// <summary>
        /// Initializes a new, empty instance of the <see cref="ParseData{T}"/> class.
        /// </summary>
        public ParseData()
        {
            Values = new List<List<KeyValuePair<string, T>>>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParseData{T}"/> class holding one row with one pair.
        /// </summary>
        /// <param name="name">The name of the value.</param>
        /// <param name="value">The value.</param>
        public ParseData(string name, T value) : this()
        {
            Add(name, value, true);
        }

        /// <summary>
        /// Gets the rows of name/value pairs.
        /// </summary>
        public List<List<KeyValuePair<string, T>>> Values { get; }

        /// <summary>
        /// Appends a name/value pair to the last row.
        /// </summary>
        /// <param name="name">The name of the value.</param>
        /// <param name="value">The value.</param>
        /// <param name="newRow">True to start a new row for the pair; a new row is also started when there is none yet.</param>
        public void Add(string name, T value, bool newRow)
        {
            if (newRow || Values.Count == 0)
            {
                Values.Add(new List<KeyValuePair<string, T>>());
            }

            Values[Values.Count - 1].Add(new KeyValuePair<string, T>(name, value));
        }

        /// <summary>
        /// Joins two results row by row: row i holds the pairs of the first's row i followed by the second's row i.
        /// </summary>
        /// <param name="first">The result whose pairs come first.</param>
        /// <param name="second">The result whose pairs come second.</param>
        /// <returns>A new result; neither argument is changed.</returns>
        public static ParseData<T> Join(ParseData<T> first, ParseData<T> second)
        {
            var joined = new ParseData<T>();

            for (int i = 0; i < System.Math.Max(first.Values.Count, second.Values.Count); i++)
            {
                var row = new List<KeyValuePair<string, T>>();
                if (i < first.Values.Count)
                {
                    row.AddRange(first.Values[i]);
                }

                if (i < second.Values.Count)
                {
                    row.AddRange(second.Values[i]);
                }

                joined.Values.Add(row);
            }

            return joined;
        }
    }
}
