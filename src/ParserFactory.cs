#region using 

using VellaTia.Common;

#endregion

namespace VellaTia.Parsers
{
    /// <summary>
    /// This class represents a factory for creating instances of parsers.
    /// </summary>
    /// <typeparam name="T">The type of object the parser works on.</typeparam>
    public class ParserFactory<T> : Factory<IParser<T>>
    { }
}
