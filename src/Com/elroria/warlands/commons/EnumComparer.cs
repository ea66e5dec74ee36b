/*
 * Compares enum values by their integer value through EnumInt32ToInt, and EnumDictionary passes
 * that comparer to Dictionary so enum keys are hashed and matched by that integer.
 */
using System;
using System.Collections.Generic;

namespace com.elroria.warlands.commons
{
    /// <summary>
    /// Compare enums
    /// </summary>
    public struct EnumComparer<TEnum> : IEqualityComparer<TEnum> where TEnum : struct
    {
        private int ToInt(TEnum en)
        {
            return EnumInt32ToInt.Convert(en);
        }

        public bool Equals(TEnum firstEnum, TEnum secondEnum)
        {
            return this.ToInt(firstEnum) == this.ToInt(secondEnum);
        }

        public int GetHashCode(TEnum firstEnum)
        {
            // The integer value itself is the hash, so two enum members that share a value count
            // as the same key.
            return this.ToInt(firstEnum);
        }
    }

    /// <summary>
    /// Dictionary with enum as key
    /// </summary>
    public class EnumDictionary<TKey, TValue> : Dictionary<TKey, TValue> where TKey : struct
    {
        public EnumDictionary() : base(new EnumComparer<TKey>()) { }
    }
}
