/*
 * Argument guards that throw before a call reaches the COM layer. Every empty check also throws
 * ArgumentNullException rather than ArgumentException, and the overloads that take paramName put
 * that name in the exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DB.Api.Extensions;

namespace DB.Api.Utility
{
    public static class Param
    {
        public static void ThrowIfNull(object param)
        {
            if (param == null)
                throw new ArgumentNullException();
        }

        public static void ThrowIfNull(object param, string paramName)
        {
            if (param == null)
                throw new ArgumentNullException(paramName);
        }

        public static void ThrowIfNullOrEmpty(string param)
        {
            // IsNullOrEmpty is an extension method, so calling it on a null string does not itself
            // throw.
            if (param.IsNullOrEmpty())
                throw new ArgumentNullException();
        }

        public static void ThrowIfNullOrEmpty(string param, string paramName)
        {
            if (param.IsNullOrEmpty())
                throw new ArgumentNullException(paramName);
        }

        public static void ThrowIfNullOrEmpty<T>(IEnumerable<T> collection)
        {
            // Count() enumerates the whole sequence unless it is a collection, so a lazy sequence
            // runs once here and again in the caller.
            if (collection == null || collection.Count() == 0)
                throw new ArgumentNullException();
        }

        public static void ThrowIfNullOrEmpty<T>(IEnumerable<T> collection, string paramName)
        {
            if (collection == null || collection.Count() == 0)
                throw new ArgumentNullException(paramName);
        }

        public static void ThrowIfFileNotFound(string filePath)
        {
            // File.Exists also returns false for null, empty or inaccessible paths, and the
            // exception thrown carries no path.
            if (!File.Exists(filePath))
                throw new FileNotFoundException();
        }
    }
}
