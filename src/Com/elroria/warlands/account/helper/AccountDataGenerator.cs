using System;
using System.Security.Cryptography;

namespace com.elroria.warlands.account.helper
{
    /// <summary>
    /// Makes the data of a new device account: a random device account id and a random password
    /// for an account registered without one.
    /// </summary>
    public static class AccountDataGenerator
    {
        private const string PasswordCharacters = "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        private const int PasswordLength = 16;

        /// <summary>
        /// A random id above zero.
        /// </summary>
        public static long GenerateAccountId()
        {
            byte[] bytes = RandomNumberGenerator.GetBytes(8);
            long id = BitConverter.ToInt64(bytes, 0) & long.MaxValue;
            return id == 0 ? 1 : id;
        }

        public static string GeneratePassword()
        {
            char[] password = new char[PasswordLength];
            for (int i = 0; i < password.Length; i++)
            {
                password[i] = PasswordCharacters[RandomNumberGenerator.GetInt32(PasswordCharacters.Length)];
            }
            return new string(password);
        }
    }
}
