using System;
using com.elroria.warlands.uiWidgets.enums;
using UnityEngine;

namespace com.elroria.warlands.uiWidgets.vos
{
    /// <summary>
    /// One inspector entry of SpriteProvider: the sprite shown for a sprite type.
    /// </summary>
    [Serializable]
    public class SpriteConfigurationVO
    {
        [SerializeField]
        private SpriteProviderType type;

        [SerializeField]
        private Sprite sprite;

        public SpriteProviderType Type { get { return type; } set { type = value; } }

        public Sprite Sprite { get { return sprite; } set { sprite = value; } }
    }
}
