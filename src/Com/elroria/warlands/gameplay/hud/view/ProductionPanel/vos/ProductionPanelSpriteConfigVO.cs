using System;
using UnityEngine;

namespace com.elroria.warlands.gameplay.hud.view.ProductionPanel.vos
{
    /// <summary>
    /// The HUD production panel's icons, set on its view: one per kind of production and the
    /// skip and alliance help icons.
    /// </summary>
    [Serializable]
    public class ProductionPanelSpriteConfigVO
    {
        public Sprite Constructing;
        public Sprite Upgrading;
        public Sprite Reparing;
        public Sprite Demolishing;
        public Sprite RecrutSoldier;
        public Sprite BuildTools;
        public Sprite Healing;
        public Sprite UpgradeSoldier;
        public Sprite UpgradeTool;
        public Sprite DoubleRecruit;
        public Sprite GemsSkip;
        public Sprite FreeSkip;
        public Sprite MinuteSkip;
        public Sprite AllianceHelp;
    }
}
