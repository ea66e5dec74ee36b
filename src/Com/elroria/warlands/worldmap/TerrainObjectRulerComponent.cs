/*
 * Lays a size-by-size grid of copies of defaultObj at hex tile centres. Ticking generate in the
 * inspector triggers one build on the next Update, which resets the flag.
 */
using UnityEngine;
using com.elroria.warlands.utils.helpers;
using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.worldmap {
	public class TerrainObjectRulerComponent : MonoBehaviour {

		[SerializeField]
		private GameObject defaultObj;

		[SerializeField]
		private ChunkTerrainManager pooler;

		[SerializeField]
		private int size;

		[SerializeField]
		private bool useCoupling;

		[SerializeField]
		private bool generate;

		private Transform parent;
	
		// Update is called once per frame
		public void Update () {
			if(this.generate) {
				generate = false;
				GenerateRuler();
			}
	
		}

		/// <summary>
		/// With coupling on and a ChunkTerrainManager assigned, positions come from that manager;
		/// otherwise they come from WorldMapHelper's hex centre.
		/// </summary>
		private Vector3 CalculateTilePosition(int x, int y) {
			if(useCoupling && pooler != null) {
				return pooler.GetWorldmapPosition(new IntVector2(x,y));
			} else {
				return WorldMapHelper.HexCoordinateToUnityPosition(new IntVector2(x, y), TilePositionType.Center);
			}

		}

		/// <summary>
		/// The first build creates a root named RulerParent; later builds destroy its old children
		/// before refilling it.
		/// </summary>
		private void GenerateRuler() {
			if(parent == null) {
				GameObject base_parent = new GameObject("RulerParent");
				parent = base_parent.transform;
			} else {
				foreach (Transform child in parent) {
					Destroy(child.gameObject);
				}
			}

			for (var x = 0; x < this.size; x++) {
				for (var y = 0; y < this.size; y++) {
					var ruleObj = Instantiate(this.defaultObj);
					ruleObj.transform.parent = parent;
					var v3 = CalculateTilePosition(x, y);
					ruleObj.transform.position = v3;
				}
			}
		}
	}
}
