/*
 * Reads the default Java locale on Android through Unity's JNI wrappers and returns its language,
 * ISO3 language or country string. The locale object is fetched with Locale.getDefault on first
 * use and then cached. Later calls reuse that object even if the device locale changes.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.utils.android
{
    public class AndroidNativeSdkBridge
    {

        private AndroidJavaClass localeClass;
        private AndroidJavaObject localeInstance;

        private string AccessLocale(string methodName)
        {

            if (localeInstance == null)
                localeInstance = InstantiateLocaleClass();

            return localeInstance.Call<string>(methodName);
        }

        private AndroidJavaObject InstantiateLocaleClass()
        {
            try
            {
                localeClass = new AndroidJavaClass("java.util.Locale");
                localeInstance = localeClass.CallStatic<AndroidJavaObject>("getDefault");

                return localeInstance;
            }
            catch (Exception exception)
            {
                // The error is logged and rethrown, so callers still see the failure.
                // localeInstance stays null, and the next call tries again.
                Debug.LogError("System.Exception: " + exception.ToString());
                throw;
            }
        }

        public string GetLanguage()
        {
            return AccessLocale(LocaleMethod.LocaleGetLanguage);
        }

        public string GetISO3Language()
        {
            return AccessLocale(LocaleMethod.LocaleGetISO3Language);
        }

        public string GetCountry()
        {
            return AccessLocale(LocaleMethod.LocaleGetCountry);
        }
    }    
}
