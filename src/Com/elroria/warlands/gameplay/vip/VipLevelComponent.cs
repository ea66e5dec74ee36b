/*
 * Builds one row of a VIP level list. Setup fills the level and decay labels, adds one text child
 * per buff and adds an image for each skin reward; UpdateStatus later switches the current and
 * achieved indicators for the player's level and shows the row. Skin rewards are found by matching
 * each reward XmlID against the hero and castle skin lists passed in. Castle sprites go through
 * the serialized CastleSkinVo table, which picks a sprite type by the faction id that Setup stores
 * before SetupSkinRewards reads it.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroSkins;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.vip;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.enums;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.vip
{
	public class VipLevelComponent : MonoBehaviour
	{
		[SerializeField] private UILocalizeText levelText;
		[SerializeField] private UILocalizeText vipPointDecay;
		[SerializeField] private UILocalizeText heroSkinRewardText;
		[SerializeField] private UILocalizeText castleSkinRewardText;
		[SerializeField] private Text buffTextPrefab;
		[Header("Indicators")]
		[SerializeField] private GameObject currentGlow;
		[SerializeField] private GameObject currentDeco;
		[SerializeField] private GameObject achievedGlow;
		[Header("Skin Rewards")]
		[SerializeField] private Transform skinRewardContainer;
		[SerializeField] private Image skinRewardPrefab;
		/// <summary>
		/// Maps castle skin ids to per-faction sprite types; a rewarded castle skin with no entry
		/// here is looked up with sprite id -1.
		/// </summary>
		[SerializeField] private CastleSkinVo[] castleSkins;

		/// <summary>
		/// Each flag is set once a matching skin image is added and decides whether the hero or
		/// castle reward label is shown.
		/// </summary>
		private bool hasHeroSkinReward;
		private bool hasCastleSkinReward;

		private int factionId;

		public void Setup(VipLevelXmlNodeVo vipLevel, List<HeroSkinItemXmlNodeVO> heroSkinItemXmlNodeVos, List<com.elroria.warlands.gameplay.balancing.vos.itemsXml.castleSkins.CastleSkinItemXmlNodeVO> castleSkinItemXmlNodeVos, int factionId)
		{
			levelText.Hashtable = new System.Collections.Hashtable() {{"{LEVEL}", vipLevel.Level}};
			// Decay is shown as a whole percent; for example, 0.05 becomes 5.
			vipPointDecay.Hashtable = new System.Collections.Hashtable() {{"{AMOUNT}", Mathf.RoundToInt(vipLevel.Decay * 100f)}};

			// This must be assigned before SetupSkinRewards, which reads it for the castle sprite
			// lookup.
			this.factionId = factionId;

			for (var i = 0; i < vipLevel.Buffs.Count; i++)
			{
				AddBuff(vipLevel.Buffs[i]);
			}

			SetupSkinRewards(vipLevel, heroSkinItemXmlNodeVos, castleSkinItemXmlNodeVos);
		}

		public void UpdateStatus(int level, int currentLevel)
		{
			// With currentLevel 5, row 5 shows the current glow and deco, row 3 shows only the
			// achieved glow, and row 7 shows neither.
			currentGlow.SetActive(level == currentLevel);
			currentDeco.SetActive(level == currentLevel);
			achievedGlow.SetActive(level < currentLevel);
			gameObject.SetActive(true);
		}

		private void AddBuff(com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties.BuffXmlNodeVO buff)
		{
			var buffText = Instantiate(buffTextPrefab);

			// Formats the value with a sign, passing whether it is positive, then prepends the
			// localized property name so the line reads name followed by value.
			string s = TextDisplayFormatter.FormatValueSigned(buff.Value, buff.ValueType, buff.Value > 0f);
			s = Elroria.Core.Localization.Localize.Text(buff.PropertyID.ToString()) + s;

			buffText.text = s;
			// Passing false keeps the prefab's local layout rather than its world position; each
			// buff becomes a child of this row.
			buffText.transform.SetParent(transform, false);
			buffText.gameObject.SetActive(true);
		}

		private void SetupSkinRewards(VipLevelXmlNodeVo vipLevel, List<HeroSkinItemXmlNodeVO> heroSkinItemXmlNodeVos, List<com.elroria.warlands.gameplay.balancing.vos.itemsXml.castleSkins.CastleSkinItemXmlNodeVO> castleSkinItemXmlNodeVos)
		{
			// Hero skins get a full pass before castle skins, so all hero skin images come first
			// in the container.
			for (int rewardIndex = 0; rewardIndex < vipLevel.Rewrds.Count; rewardIndex++)
			{
				var reward = vipLevel.Rewrds[rewardIndex];
				int rewardXmlId = reward.XmlID;

				// Every hero skin whose Id equals the reward id adds an image, so duplicate ids in
				// the list add duplicate images.
				for (int skinIndex = 0; skinIndex < heroSkinItemXmlNodeVos.Count; skinIndex++)
				{ 
					if (heroSkinItemXmlNodeVos[skinIndex].Id == rewardXmlId)
					{
						// The container keeps its current state unless at least one reward
						// matches.
						skinRewardContainer.gameObject.SetActive(true);

						Sprite skinSprite;
						// The hero skin id serves directly as the sprite id; the bool result is
						// not checked, so the image takes whatever sprite the out value holds.
						Singleton<SpriteProvider>.Instance.TryGetSprite(heroSkinItemXmlNodeVos[skinIndex].Id, out skinSprite);

						var skinRewardImage = Instantiate(skinRewardPrefab);
						skinRewardImage.sprite = skinSprite;
						skinRewardImage.transform.SetParent(skinRewardContainer, false);
						skinRewardImage.gameObject.SetActive(true);
						hasHeroSkinReward = true;
					}
				}
			}

			if(hasHeroSkinReward)
			{
				heroSkinRewardText.gameObject.SetActive(true);
			}

			for (int rewardIndex = 0; rewardIndex < vipLevel.Rewrds.Count; rewardIndex++)
			{
				var reward = vipLevel.Rewrds[rewardIndex];
				int rewardXmlId = reward.XmlID;

				for (int skinIndex = 0; skinIndex < castleSkinItemXmlNodeVos.Count; skinIndex++)
				{
					if (castleSkinItemXmlNodeVos[skinIndex].Id == rewardXmlId)
					{
						skinRewardContainer.gameObject.SetActive(true);

						Sprite skinSprite;
						// This stays -1 when no castleSkins entry has this id, and -1 is passed
						// unchanged to the sprite lookup.
						int spriteId = -1;
						for (int i = 0; i < castleSkins.Length; i++)
						{
							if(castleSkins[i].CastleSkinId == rewardXmlId)
							{
								spriteId = castleSkins[i].GetSpriteIdByFaction(factionId);
								// The first matching entry wins.
								break;
							}
						}
						Singleton<SpriteProvider>.Instance.TryGetSprite(spriteId, out skinSprite);

						var skinRewardImage = Instantiate(skinRewardPrefab);
						skinRewardImage.sprite = skinSprite;
						skinRewardImage.transform.SetParent(skinRewardContainer, false);
						skinRewardImage.gameObject.SetActive(true);
						hasCastleSkinReward = true;
					}
				}
			}

			if (hasCastleSkinReward)
			{
				castleSkinRewardText.gameObject.SetActive(true);
			}
		}
	}

	[System.Serializable]
	public class CastleSkinVo
	{
		[SerializeField] int castleSkinId;
		[SerializeField, Space(10)] SpriteProviderType lionSkinType;
		[SerializeField] SpriteProviderType dragonSkinType;
		[SerializeField] SpriteProviderType bearSkinType;

		public int CastleSkinId
		{
			get { return castleSkinId; }
		}

		public int GetSpriteIdByFaction(int factionId)
		{
			// Each of the three faction ids selects its own serialized sprite type; any other id
			// leaves -1.
			int spriteId = -1;
			switch (factionId)
			{
				case 119100000:
					spriteId = (int)lionSkinType;
					break;
				case 119100001:
					spriteId = (int)dragonSkinType;
					break;
				case 119100002:
					spriteId = (int)bearSkinType;
					break;
			}
			return spriteId;
		}
	}
}
