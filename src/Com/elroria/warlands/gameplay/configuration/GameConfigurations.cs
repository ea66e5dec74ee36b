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
		SpecialEventConfiguration specialEventConfiguration;

		[SerializeField]
		TextIdConfiguration textIdConfiguration;

		[SerializeField]
		FacebookConfiguration facebookConfiguration;

		[SerializeField]
		KingdomsConfiguration kingdomsConfiguration;

		[SerializeField]
		TutorialConfiguration tutorialConfiguration;

		[SerializeField]
		LocationViewConfiguration locationViewConfiguration;

		[SerializeField]
		WorldMapViewConfiguration worldMapViewConfiguration;

		[SerializeField]
		AudioClipConfigutation audioClipConfiguration;

		[SerializeField]
		RewardSystemConfiguration rewardSystemConfiguration;

		public static GameConfigurations Instance {
			get {
				if (instance == null) {
					instance = Resources.Load<GameConfigurations>(ResourcePath);
					// The location view works out its scale values and sets up the coordinates
					// helper once, before any location view uses them.
					if (instance != null && instance.locationViewConfiguration != null) {
						instance.locationViewConfiguration.Initialize();
					}
				}
				return instance;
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

		public TutorialConfiguration TutorialConfiguration {
			get {
				return this.tutorialConfiguration;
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

		public AudioClipConfigutation AudioClipConfiguration {
			get {
				return this.audioClipConfiguration;
			}
		}

		public RewardSystemConfiguration RewardSystemConfiguration {
			get {
				return this.rewardSystemConfiguration;
			}
		}

		/// <summary>
		/// The fake (tutorial) world map's positions, kept in the world map view configuration.
		/// </summary>
		public FakeWorldmapConfigVO FakeWorldmapConfigurations {
			get {
				return this.worldMapViewConfiguration != null ? this.worldMapViewConfiguration.FakeWorldmapConfiguration : null;
			}
		}
	}
}
