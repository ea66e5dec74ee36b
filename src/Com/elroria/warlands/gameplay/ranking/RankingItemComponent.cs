/*
 * Shows one row of a ranking list and keeps the values it was filled with. Callers push rank,
 * names, faction, score, member count and reputation type in through SetInformation, which fills
 * the serialized labels and images and stores the rank position and own-player flag. Button clicks
 * and the list hider's exit-from-view notice are passed on as events; the exit event carries the
 * stored rank position. Rows order themselves by rank position through CompareTo.
 */
using System;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.ranking
{
    /// <summary>
    /// Implements IComparable so a collection of rows can be sorted by rank position alone.
    /// </summary>
    public class RankingItemComponent : MonoBehaviour, IComparable<RankingItemComponent>
    {
        [SerializeField]
        [Header("Element configs")]
        private GameObject isOwnPlayerIndicator;
        [SerializeField]
        private Image rankingBanner;
        [SerializeField]
        private Image rankingIcon;
        [SerializeField]
        private Image factionIcon;
        [SerializeField]
        private Text rankingPositionLabel;
        [SerializeField]
        private Text playerNameLabel;
        [SerializeField]
        private Text allianceNameLabel;
        [SerializeField]
        private uiWidgets.UILocalizeText memberCountLabel;

        [SerializeField]
        [Header("Reputation")]
        private Image reputationTypeImage;
        [SerializeField]
        private Sprite honorSprite;
        [SerializeField]
        private Sprite fearSprite;
        [SerializeField]
        private Text honorScoreLabel;

        [SerializeField]
        private GameObject rankContents;
        [SerializeField]
        private uiWidgets.UILocalizeText noAllianceLabel;

        /// <summary>
        /// Raised with this row from the button callback UI_RankingItemClicked.
        /// </summary>
        public event GenericEvent<RankingItemComponent> RankingItemClicked;
        /// <summary>
        /// Raised with this row's RankPosition when an attached UIListElementHider reports that the
        /// row left the visible area.
        /// </summary>
        public event GenericEvent<int> RankingItemExitedView;

        /// <summary>
        /// Set once in Awake, so it is null on a row whose Awake has not run yet.
        /// </summary>
        public RectTransform Transform { get; private set; }
        public int RankPosition { get; private set; }
        public string PlayerName { get; private set; }
        public string AllianceName { get; private set; }
        public FactionEnum Faction { get; private set; }
        public int Score { get; private set; }
        public bool IsOwnPlayer { get; private set; }

        /// <summary>
        /// The UIListElementHider is optional. Without it, RankingItemExitedView is never raised
        /// from here.
        /// </summary>
        private void Awake()
        {
            var uilistElementHider = gameObject.GetComponent<UIListElementHider>();

            if (uilistElementHider != null)
            {
                uilistElementHider.ElementExitedView += OnHiderExitedView;
            }

            Transform = gameObject.GetComponent<RectTransform>();
        }

        public void UI_RankingItemClicked()
        {
            RankingItemClicked.Fire(this);
        }

        /// <summary>
        /// The order of steps matters only for the stored state: RankPosition and IsOwnPlayer are
        /// updated first, then the labels and icons.
        /// </summary>
        public void SetInformation(int rankPosition, string playerName, string allianceName, FactionEnum faction, int honorScore, bool isOwnPlayer, Sprite rankSprite, int allianceMemberCount, RankingType rankingType)
        {
            HighlightOwnPlayer(isOwnPlayer);
            SetRank(rankPosition, rankSprite);
            SetFaction(faction);
            playerNameLabel.text = playerName;
            allianceNameLabel.text = allianceName;
            honorScoreLabel.text = honorScore.ToString();

            // The localized label's Hashtable is created on first use so the {AMOUNT} placeholder
            // can be written. Later calls overwrite that one key.
            if (memberCountLabel.Hashtable == null)
            {
                memberCountLabel.Hashtable = new System.Collections.Hashtable();
            }
            memberCountLabel.Hashtable["{AMOUNT}"] = allianceMemberCount;

            // Exactly one of the two labels is enabled. A count of 0 shows the name label; a count
            // of 12 shows the member-count label with {AMOUNT} set to 12.
            allianceNameLabel.enabled = (allianceMemberCount == 0);
            memberCountLabel.enabled = (allianceMemberCount != 0);

            SetReputationIcon(rankingType);
        }

        private void HighlightOwnPlayer(bool isOwnPlayer)
        {
            IsOwnPlayer = isOwnPlayer;

            // The own-player indicator is optional in the prefab, but IsOwnPlayer is stored either
            // way.
            if (isOwnPlayerIndicator != null)
            {
                isOwnPlayerIndicator.SetActive(isOwnPlayer);
            }
        }

        /// <summary>
        /// Toggles between the rank contents and the optional noAllianceLabel. The row's Button is
        /// fetched on every call and made non-clickable when the entry is absent, so the object
        /// needs a Button component. textIndex selects which text noAllianceLabel shows.
        /// </summary>
        public void SetPlayerExistsInRanking(bool existsInRanking, int textIndex = 0)
        {
            rankContents.SetActive(existsInRanking);
            gameObject.GetComponent<Button>().interactable = existsInRanking;

            if (noAllianceLabel != null)
            {
                noAllianceLabel.gameObject.SetActive(!existsInRanking);
                noAllianceLabel.Index = textIndex;
            }
        }

        private void SetFaction(FactionEnum faction)
        {
            // The sprite key is "IcnFaction" followed by the enum member's name, so each
            // FactionEnum value needs a sprite registered under that exact name.
            factionIcon.sprite = Singleton<SpriteProvider>.Instance.GetSprite("IcnFaction" + faction.ToString());
        }

        private void SetRank(int rankPosition, Sprite rankSprite)
        {
            RankPosition = rankPosition;

            rankingPositionLabel.text = rankPosition.ToString();
            // A null rank sprite hides both the icon and its banner, leaving only the numeric
            // position text.
            if (rankSprite == null)
            {
                rankingIcon.enabled = false;
                rankingBanner.enabled = false;
            }
            else
            {
                rankingBanner.enabled = true;
                rankingIcon.enabled = true;
                rankingIcon.sprite = rankSprite;
            }
        }

        public void SetReputationIcon(RankingType rankingType)
        {
            // Every ranking type other than Fear gets the honor sprite.
            if (rankingType == RankingType.Fear)
                reputationTypeImage.sprite = fearSprite;
            else
                reputationTypeImage.sprite = honorSprite;
        }

        private void OnHiderExitedView(UIListElementHider uiListElementHider)
        {
            // Uses the RankPosition from the last SetRank call, which is 0 if the row was never
            // filled.
            RankingItemExitedView.Fire(RankPosition);
        }

        public int CompareTo(RankingItemComponent other)
        {
            // Sorts in ascending order. For example, rank 3 compared with rank 7 gives a negative
            // result, so rank 3 comes first.
            return RankPosition.CompareTo(other.RankPosition);
        }
    }
}
