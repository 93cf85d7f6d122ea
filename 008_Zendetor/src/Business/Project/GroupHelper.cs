/*
 * Splits a path-like name into trimmed segments, using '/' unless another separator is given.
 */
using System;

namespace Zendetor.Business.Project
{
    public static class GroupHelper
    {
        public static String[] TryParseTree(String name)
        {
            return TryParseTree(name, '/');
        }
        public static String[] TryParseTree(String name, Char separator)
        {
            // Null or empty input gives null rather than an empty array, so callers must check for
            // null.
            if (String.IsNullOrEmpty(name))
            {
                return null;
            }
            // Empty segments are kept: "a / b /" splits into "a ", " b ", "" and becomes "a", "b",
            // "".
            var result = name.Split(separator);
            var resultTrim = new String[result.Length];
            for (int i = 0; i < result.Length; i++)
            {
                resultTrim[i] = result[i].Trim();
            }
            return resultTrim;
        }
    }
}
