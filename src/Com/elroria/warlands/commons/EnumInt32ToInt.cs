using System.Runtime.CompilerServices;

namespace com.elroria.warlands.commons
{
    /// <summary>
    /// The int value of an enum whose underlying type is int, read without boxing.
    /// </summary>
    public static class EnumInt32ToInt
    {
        public static int Convert<TEnum>(TEnum value) where TEnum : struct
        {
            return Unsafe.As<TEnum, int>(ref value);
        }
    }
}
