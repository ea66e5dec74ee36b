using System;
using com.elroria.warlands.audio.config;
using com.elroria.warlands.configuration;
using com.elroria.warlands.gameplay.kingdoms.config;
using com.elroria.warlands.specialEventSystem.config;
using com.elroria.warlands.tutorial;
using UnityEngine;

namespace com.elroria.warlands.gameplay.configuration
{
	/// <summary>
	/// The game's configuration assets in one place. Instance loads them from the Resources asset
	/// at ResourcePath on first access.
	/// </summary>
	[Serializable]
	public class GameConfigurations : ScriptableObject
	{
		public const string ResourcePath = "GameConfigurations";

		private static GameConfigurations instance;

		[SerializeField]
		LocationViewConfiguration locationViewConfiguration;

		[SerializeField]
		WorldMapViewConfiguration worldMapViewConfiguration;

		[SerializeField]
		RewardSystemConfiguration rewardSystemConfiguration;

		[SerializeField]
		TutorialConfiguration tutorialConfiguration;

		[SerializeField]
		SpecialEventConfiguration specialEventConfiguration;

		[SerializeField]
		TextIdConfiguration textIdConfiguration;

		[SerializeField]
		AudioClipConfigutation audioClipConfiguration;

		[SerializeField]
		FacebookConfiguration facebookConfiguration;

		[SerializeField]
		KingdomsConfiguration kingdomsConfiguration;

		public static GameConfigurations Instance {
			get {
				if (instance == null) {
					instance = Resources.Load<GameConfigurations>(ResourcePath);
				}
				return instance;
			}
		}

		public LocationViewConfiguration LocationViewConfiguration {
			get {
				return this.locationViewConfiguration;
			}
		}

		public WorldMapViewConfiguration WorldMapViewConfiguration {
			get {
				return this.worldMapViewConfiguration;
			}
		}

		/// <summary>
		/// The tutorial world map's positions, as the world map view configuration holds them.
		/// </summary>
		public FakeWorldmapConfigVO FakeWorldmapConfigurations {
			get {
				return this.worldMapViewConfiguration.FakeWorldmapConfiguration;
			}
		}

		public RewardSystemConfiguration RewardSystemConfiguration {
			get {
				return this.rewardSystemConfiguration;
			}
		}

		public TutorialConfiguration TutorialConfiguration {
			get {
				return this.tutorialConfiguration;
			}
		}

		public SpecialEventConfiguration SpecialEventConfiguration {
			get {
				return this.specialEventConfiguration;
			}
		}

		public TextIdConfiguration TextIdConfiguration {
			get {
				return this.textIdConfiguration;
			}
		}

		public AudioClipConfigutation AudioClipConfiguration {
			get {
				return this.audioClipConfiguration;
			}
		}

		public FacebookConfiguration FacebookConfiguration {
			get {
				return this.facebookConfiguration;
			}
		}

		public KingdomsConfiguration KingdomsConfiguration {
			get {
				return this.kingdomsConfiguration;
			}
		}
	}
}
