/*
 * Unity asset holding the payment options (Android platform, in-editor shop, IAB key, per-platform
 * toggles), exposed as one lazily loaded shared instance.
 */
using Core.Commons.Util;
using UnityEngine;

namespace Core.Payment
{
    public class CorePaymentSettings : ScriptableObject
    {
        private static CorePaymentSettings _instance;
        private static readonly string settingsResourceName = "PaymentsSettings";

        public static CorePaymentSettings Instance
        {
            get
            {
                // Loads from the resource named by settingsResourceName on first access and caches
                // it; Unity's null check also reloads it if the cached asset was destroyed.
                if (_instance == null) _instance = ScriptableObjectUtil.Get<CorePaymentSettings>(settingsResourceName);
                return _instance;
            }
        }

        [SerializeField]
        public AndroidPlatform AndroidPlatform;

        [SerializeField]
        public InEditorPaymentShop InEditorPaymentShop;

        [SerializeField]
        public string IABKey;

        [SerializeField]
        public bool UseAndroid;

        [SerializeField]
        public bool UseIOS;
    }
}
