using System;
using System.Linq;

namespace VellaTia.Common
{
    /// <summary>
    /// Creates instances of the concrete classes, in the assembly of <typeparamref name="T"/>, that are assignable to it.
    /// </summary>
    /// <typeparam name="T">The type of object the factory creates.</typeparam>
    public class Factory<T>
    {
        /// <summary>
        /// Creates a new instance of the class with the specified name.
        /// </summary>
        /// <param name="name">The class name, such as "XpathParser".</param>
        /// <returns>A new instance of the named class.</returns>
        /// <exception cref="ArgumentException">No concrete class of that name is assignable to <typeparamref name="T"/>.</exception>
        public T Create(string name)
        {
            var type = typeof(T).Assembly.GetTypes().FirstOrDefault(
                t => t.Name == name && t.IsClass && !t.IsAbstract && typeof(T).IsAssignableFrom(t));

            if (type == null)
            {
                throw new ArgumentException($"No class named '{name}' can be created as {typeof(T).Name}.", nameof(name));
            }

            return (T)Activator.CreateInstance(type);
        }
    }
}
