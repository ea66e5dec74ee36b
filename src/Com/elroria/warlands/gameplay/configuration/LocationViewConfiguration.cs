/*
 * Holds the tuning values for the castle location view in one Unity asset. These cover the camera,
 * the grid, tap bundling, citizens, expansion, weather timing, building materials and effects, and
 * per-kingdom looks. Nearly every value is a serialized field exposed through a read-only
 * property. The exceptions are StretchFactor, Scale and ScaleGround, which are not stored.
 * Initialize computes them from the camera angle and then hands this object to CoordinatesHelper.
 * Initialize therefore has to run before anything reads those three values or relies on
 * CoordinatesHelper.
 */
using System;
using UnityEngine;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.components;
using com.elroria.warlands.gameplay.location.model;

namespace com.elroria.warlands.gameplay.configuration
{
	[Serializable]
	public class LocationViewConfiguration : ScriptableObject
	{
		[SerializeField]
		LocationCameraViewConfiguration locationCamera;

		[SerializeField]
		[Header("Grid")]
		float gridConst;

		[SerializeField]
		int cellX;

		[SerializeField]
		int cellY;

		[SerializeField]
		int placingGridSize;

		[SerializeField]
		CastleGroundDataVO castleGroundDataVO;

		[Header("CookieClicker")]
		[SerializeField]
		int cookieClickerMaxBundle;

		/// <summary>
		/// The name is spelled as it stands and is mirrored by the DisctanceForSwipeIndication
		/// property.
		/// </summary>
		[SerializeField]
		int disctanceForSwipeIndication;

		[SerializeField]
		int cookieClickerSendBundleTimeout;

		[SerializeField]
		[Header("People")]
		bool citizensEnabled;

		[SerializeField]
		int maxPOIPerCitizenRoute;

		[SerializeField]
		float obstacleHeight;

		[SerializeField]
		BuildingSpawnTypeConfiguration spawnTypeConfiguration;

		[SerializeField]
		int gateNavMeshGap;

		[SerializeField]
		[Header("Expansion")]
		int expansionSizeLong;
		[SerializeField]
		int expansionSizeShort;
		[SerializeField]
		int maximumExpansions;

		[SerializeField]
		string expansionArrowHorizontal;
		[SerializeField]
		string expansionArrowVertical;

		/// <summary>
		/// Effect and pause durations are each kept as a minimum and maximum pair.
		/// </summary>
		[Header("Weather Effects")]
		[SerializeField]
		int minWeatherEffectDuration;

		[SerializeField]
		int maxWeatherEffectDuration;

		[SerializeField]
		int minWeatherPauseDuration;

		[SerializeField]
		int maxWeatherPauseDuration;

		[Header("Buildings")]
		[SerializeField]
		string[] buildingMaterials = new string[2];
		[SerializeField]
		string moatMaterial;

		[SerializeField]
		string moatWaterMaterial;

		[SerializeField]
		string buildingSelectionShader;

		[SerializeField]
		Vector3 ghostBuildingOffset;

		[SerializeField]
		bool buildingFinishEffectOn;

		[SerializeField]
		string buildingFinishEffect;

		[SerializeField]
		string buildingPlacedEffect;

		[Header("Misc")]
		[SerializeField]
		string itemsXMLPath;

		[Header("Kingdom")]
		[SerializeField]
		LocationKingdomDataVO[] kingdomConfigs = new LocationKingdomDataVO[0];

		/// <summary>
		/// These auto-properties carry no SerializeField, so Unity does not save them. Until
		/// Initialize runs they stay 0 or Vector3.zero.
		/// </summary>
		public float StretchFactor { get; private set; }
		public Vector3 Scale { get; private set; }
		public Vector3 ScaleGround { get; private set; }

		/// <summary>
		/// Computes the view's stretch and scale factors from LocationCamera.Angle and then
		/// initializes CoordinatesHelper with this configuration. Calling it again recomputes the
		/// values from the current angle.
		/// </summary>
		public void Initialize()
		{
			// The angle is treated as degrees: 90 minus the angle is converted to radians, and the
			// result is the inverse of its sine. For example, an angle of 30 gives sin 60° ≈ 0.866
			// and a factor of about 1.155. At an angle of 90 the sine is 0, and the double
			// division gives infinity.
			StretchFactor = (float)(1 / Math.Sin((90 - LocationCamera.Angle) * Math.PI / 180));
			Scale = new Vector3(1f, StretchFactor, 1f);
			// Unlike Scale, the ground scale does not depend on the camera angle and always
			// doubles y.
			ScaleGround = new Vector3(1f, 2f, 1f);

			// Called last, once StretchFactor and Scale already hold their computed values.
			CoordinatesHelper.Init(this);
		}


		#region Properties

		public LocationCameraViewConfiguration LocationCamera {
			get {
				return locationCamera;
			}
		}

		public int CookieClickerMaxBundle {
			get {
				return cookieClickerMaxBundle;
			}
		}

		public int DisctanceForSwipeIndication {
			get {
				return disctanceForSwipeIndication;
			}
		}

		public int CookieClickerSendBundleTimeout {
			get {
				return cookieClickerSendBundleTimeout;
			}
		}

		public float GridConst {
			get {
				return gridConst;
			}
		}

		public float ObstacleHeight {
			get {
				return obstacleHeight;
			}
		}

		public int CellX {
			get {
				return cellX;
			}
		}

		public int CellY {
			get {
				return cellY;
			}
		}

		public string ItemsXMLPath {
			get {
				return itemsXMLPath;
			}
		}

		public bool CitizensEnabled {
			get {
				return citizensEnabled;
			}
			// The only setting in this class that can be changed at runtime through a setter.
			set {
				citizensEnabled = value;
			}
		}

		public int MaxPOIPerCitizenRoute {
			get {
				return maxPOIPerCitizenRoute;
			}
		}

		public int GateNavMeshGap {
			get {
				return gateNavMeshGap;
			}
		}

		public BuildingSpawnTypeConfiguration SpawnTypeConfiguration {
			get {
				return spawnTypeConfiguration;
			}
		}

		public int ExpansionSizeLong {
			get {
				return expansionSizeLong;
			}
		}

		public int ExpansionSizeShort {
			get {
				return expansionSizeShort;
			}
		}

		public int MaximumExpansions {
			get {
				return maximumExpansions;
			}
		}

		public int MinWeatherEffectDuration {
			get {
				return minWeatherEffectDuration;
			}
		}

		public int MaxWeatherEffectDuration {
			get {
				return maxWeatherEffectDuration;
			}
		}

		public int MinWeatherPauseDuration {
			get {
				return minWeatherPauseDuration;
			}
		}

		public int MaxWeatherPauseDuration {
			get {
				return maxWeatherPauseDuration;
			}
		}

		public int PlacingGridSize {
			get {
				return placingGridSize;
			}
		}

		public string BuildingSelectionShader {
			get {
				return buildingSelectionShader;
			}
		}

		public Vector3 GhostBuildingOffset {
			get {
				return ghostBuildingOffset;
			}
		}

		public string BuildingFinishEffect {
			get {
				return buildingFinishEffect;
			}
		}

		/// <summary>
		/// Returns the serialized array itself, so changes to its elements change this
		/// configuration.
		/// </summary>
		public LocationKingdomDataVO[] KingdomConfigs {
			get {
				return this.kingdomConfigs;
			}
		}

		public string[] BuildingMaterials {
			get {
				return this.buildingMaterials;
			}
		}

		public string MoatMaterial {
			get {
				return this.moatMaterial;
			}
		}

		public string MoatWaterMaterial {
			get {
				return this.moatWaterMaterial;
			}
		}

		public bool BuildingFinishEffectOn {
			get {
				return this.buildingFinishEffectOn;
			}
		}

		public CastleGroundDataVO GroundDataVO {
			get {
				return this.castleGroundDataVO;
			}
		}

		public string ExpansionArrowHorizontal {
			get {
				return this.expansionArrowHorizontal;
			}
		}

		public string ExpansionArrowVertical {
			get {
				return this.expansionArrowVertical;
			}
		}

		public string BuildingPlacedEffect {
			get {
				return this.buildingPlacedEffect;
			}
		}
		#endregion
	}
}
