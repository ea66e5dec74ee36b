/*
 * Maps SpriteProviderType values to sprites set in the inspector, and answers lookups by enum,
 * name or integer, falling back to a default sprite. Awake copies the editor list into a
 * dictionary once and then drops the list, so every lookup reads only the dictionary. The
 * TryGetSprite overloads report whether a mapping existed and still hand back the default on a
 * miss; the GetSprite overloads just return a sprite.
 */
using com.elroria.warlands.uiWidgets.enums;
using com.elroria.warlands.uiWidgets.vos;
using com.elroria.warlands.utils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.uiWidgets.UIHelpers {
    public class SpriteProvider : Singleton<SpriteProvider> {

        [SerializeField]
        private Sprite defaultSprite;

        [SerializeField]
        private List<SpriteConfigurationVO> editorSprites;

        public Sprite DefaultSprite { get { return defaultSprite; } set { defaultSprite = value; } }
        public List<SpriteConfigurationVO> EditorSprites { get { return editorSprites; } set { editorSprites = value; } }

        private Dictionary<SpriteProviderType, Sprite> sprites;

        protected override void Awake() {
            base.Awake();

            FillSpriteDictionary();

            // From here on EditorSprites reads null, and later changes to a list assigned through
            // it never reach the lookups.
            editorSprites = null;
        }

        private void FillSpriteDictionary() {
            sprites = new Dictionary<SpriteProviderType, Sprite>();

            for(int i = 0; i < editorSprites.Count; ++i) {
                Sprite dummySprite;
                // Null entries are skipped, and for duplicate types the first entry wins while
                // later ones are ignored.
                if(editorSprites[i] != null && !sprites.TryGetValue(editorSprites[i].Type, out dummySprite)) {
                    sprites.Add(editorSprites[i].Type, editorSprites[i].Sprite);
                }
            }
        }

        public bool TryGetSprite(SpriteProviderType type, out Sprite sprite) {
            if(sprites.TryGetValue(type, out sprite)) {
                return true;
            } else {
                sprite = defaultSprite;
                return false;
            }
        }

        public bool TryGetSprite(string spriteName, out Sprite sprite) {
            // Enum.IsDefined matches declared names case-sensitively, so an unknown or differently
            // cased name gets the default and false.
            if(Enum.IsDefined(typeof(SpriteProviderType), spriteName)) {
                return TryGetSprite((SpriteProviderType) Enum.Parse(typeof(SpriteProviderType), spriteName), out sprite);
            } else {
                sprite = defaultSprite;
                return false;
            }
        }

        /// <summary>
        /// Any int is cast without a range check, and a value with no dictionary entry yields the
        /// default and false.
        /// </summary>
        public bool TryGetSprite(int id, out Sprite sprite) { return TryGetSprite((SpriteProviderType) id, out sprite); }

        public Sprite GetSprite(SpriteProviderType type) {
            Sprite sprite;
            if(sprites.TryGetValue(type, out sprite)) {
                return sprite;
            }

            return DefaultSprite;
        }

        public Sprite GetSprite(string spriteName) {
            try {
                // Enum.Parse throws ArgumentException for unknown names and also accepts numeric
                // strings, so "2" resolves like GetSprite(2).
                return GetSprite((SpriteProviderType) Enum.Parse(typeof(SpriteProviderType), spriteName));
            } catch(ArgumentException) {
                return defaultSprite;
            }
        }

        public Sprite GetSprite(int id) {
            try {
                return GetSprite((SpriteProviderType) id);
            } catch(ArgumentException) {
                return defaultSprite;
            }
        }
    }
}
