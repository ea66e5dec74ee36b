using System.Runtime.CompilerServices;

namespace com.elroria.warlands.commons
{
    /// <summary>
    /// Reads an int-backed enum value as its int without boxing it.
    /// </summary>
    public static class EnumInt32ToInt
    {
        public static int Convert<TEnum>(TEnum value) where TEnum : struct
        {
            // Only enums of 4 bytes can be read as an int; others take the boxing path.
            if (Unsafe.SizeOf<TEnum>() == sizeof(int))
            {
                return Unsafe.As<TEnum, int>(ref value);
            }
            return System.Convert.ToInt32(value);
        }
    }
}
