using Core.Commons.Util;
using UnityEngine;

namespace Core.Payment
{
    /// <summary>
    /// The package list (PPL) that the local store's network controller answers with instead of
    /// the payment server: a settings asset loaded by name from resources, holding the list as
    /// the game's PPL parser reads it. Without the asset the list is empty.
    /// </summary>
    public class LocalPaymentPackagesList : ScriptableObject
    {
        private static LocalPaymentPackagesList _instance;
        private static readonly string settingsResourceName = "LocalPaymentPackagesList";

        public static LocalPaymentPackagesList Instance
        {
            get
            {
                if (_instance == null) _instance = ScriptableObjectUtil.Get<LocalPaymentPackagesList>(settingsResourceName) ?? CreateInstance<LocalPaymentPackagesList>();
                return _instance;
            }
        }

        [SerializeField]
        private string packageListJson = "[]";

        public string ToJSON()
        {
            return packageListJson;
        }
    }
}
