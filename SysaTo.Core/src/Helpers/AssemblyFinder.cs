/*
 * Creates an instance of a type named by an assembly-qualified string, or returns default(T) when
 * the name cannot be resolved.
 */
using System;
using SysaTo.Core.Attributes;

namespace SysaTo.Core.Helpers
{
    [Preserve(AllMembers = true)]
    public static class AssemblyFinder
    {
        public static T AttemptToLoadType<T>(string fullTypeName)
        {
            Type type = Type.GetType(fullTypeName);
            // Type.GetType with one argument returns null rather than throwing for an unknown
            // name; Activator then needs a public parameterless constructor, and the cast fails if
            // the type is not a T.
            return type == null ? default(T) : (T)Activator.CreateInstance(type);
        }
    }
}
