/*
 * Defines a preference store with matching operations for raw string keys and for PreferenceKey
 * enum keys, plus a base handler that forwards the string-keyed calls straight to Unity's
 * PlayerPrefs. The enum-keyed overloads turn the enum value into its declared name and call the
 * virtual string-keyed methods. A subclass that overrides the string methods therefore changes
 * both paths at once. Writes stay pending until Save is called, except DeleteAll, which saves
 * right away.
 */
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.platformHandlers;
using System;
using UnityEngine;

namespace com.elroria.warlands.preferences
{
    /// <summary>
    /// Each read, write, delete and existence check is offered twice, once for a free-form string
    /// key and once for a PreferenceKey value, so callers can use either form against the same
    /// store.
    /// </summary>
    public interface IPreferenceHandler
    {
        void DeleteAll();
        void DeleteKey(String key);
        bool HasKey(String key);
        void Save();

        /// <summary>
        /// The default is what a read returns when the key has never been set or has been deleted.
        /// </summary>
        String GetString(String key, String defaultValue = "");
        int GetInt(String key, int defaultValue = 0);
        float GetFloat(String key, float defaultValue = 0.0f);

        void SetString(String key, String value);
        void SetInt(String key, int value);
        void SetFloat(String key, float value);

        void DeleteKey(PreferenceKey key);
        bool HasKey(PreferenceKey key);

        String GetString(PreferenceKey key, String defaultValue = "");
        int GetInt(PreferenceKey key, int defaultValue = 0);
        float GetFloat(PreferenceKey key, float defaultValue = 0.0f);

        void SetString(PreferenceKey key, String value);
        void SetInt(PreferenceKey key, int value);
        void SetFloat(PreferenceKey key, float value);
    }

    namespace platformHandlers
    {
        /// <summary>
        /// The string-keyed methods are virtual and are the only place storage is touched; the
        /// enum-keyed methods are not virtual and always funnel into them.
        /// </summary>
        public class BasePreferenceHandler : IPreferenceHandler
        {
            public virtual void DeleteAll()
            {
                // The wipe is saved immediately, so cleared preferences stay cleared even if no
                // later Save happens.
                PlayerPrefs.DeleteAll();
                PlayerPrefs.Save();
            }

            public virtual void DeleteKey(String key)
            {
                PlayerPrefs.DeleteKey(key);
            }

            public virtual bool HasKey(String key)
            {
                return PlayerPrefs.HasKey(key);
            }

            /// <summary>
            /// Flushes pending SetString/SetInt/SetFloat and DeleteKey changes to disk.
            /// </summary>
            public virtual void Save()
            {
                PlayerPrefs.Save();
            }

            public virtual String GetString(String key, String defaultValue = "")
            {
                return PlayerPrefs.GetString(key, defaultValue);
            }

            public virtual int GetInt(String key, int defaultValue = 0)
            {
                return PlayerPrefs.GetInt(key, defaultValue);
            }

            public virtual float GetFloat(String key, float defaultValue = 0.0f)
            {
                return PlayerPrefs.GetFloat(key, defaultValue);
            }

            public virtual void SetString(String key, String value)
            {
                PlayerPrefs.SetString(key, value);
            }

            public virtual void SetInt(String key, int value)
            {
                PlayerPrefs.SetInt(key, value);
            }

            public virtual void SetFloat(String key, float value)
            {
                PlayerPrefs.SetFloat(key, value);
            }

            /// <summary>
            /// The stored key is the enum member's name text, so renaming a member leaves values
            /// saved under the old name unreachable. Enum.GetName yields null for a numeric value
            /// that matches no member.
            /// </summary>
            public void DeleteKey(PreferenceKey key)
            {
                DeleteKey(Enum.GetName(typeof(PreferenceKey), key));
            }

            /// <summary>
            /// The call goes through this.HasKey(string), so an overriding handler sees the enum
            /// name as a plain string key.
            /// </summary>
            public bool HasKey(PreferenceKey key)
            {
                return HasKey(Enum.GetName(typeof(PreferenceKey), key));
            }

            /// <summary>
            /// The default passes through unchanged, so a missing key returns exactly what the
            /// caller supplied.
            /// </summary>
            public String GetString(PreferenceKey key, String defaultValue = "")
            {
                return GetString(Enum.GetName(typeof(PreferenceKey), key), defaultValue);
            }

            public int GetInt(PreferenceKey key, int defaultValue = 0)
            {
                return GetInt(Enum.GetName(typeof(PreferenceKey), key), defaultValue);
            }

            public float GetFloat(PreferenceKey key, float defaultValue = 0)
            {
                return GetFloat(Enum.GetName(typeof(PreferenceKey), key), defaultValue);
            }

            public void SetString(PreferenceKey key, String value)
            {
                SetString(Enum.GetName(typeof(PreferenceKey), key), value);
            }

            public void SetInt(PreferenceKey key, int value)
            {
                SetInt(Enum.GetName(typeof(PreferenceKey), key), value);
            }

            public void SetFloat(PreferenceKey key, float value)
            {
                SetFloat(Enum.GetName(typeof(PreferenceKey), key), value);
            }
        }
    }
}
