/*
 * Throws a given exception from any position that expects a value.
 */
using System;
using System.Runtime.CompilerServices;

namespace Esprima
{
    static class JitHelper
    {
        /// <summary>
        /// Never returns, so T only lets callers use it inside expressions.
        /// </summary>
        public static T Throw<T>(Exception exception) => throw exception;
    }
}
