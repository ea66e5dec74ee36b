/*
 * Gathers the text IDs of three dialogs and one toast into a single Unity asset. Each dialog's IDs
 * stay grouped in their own serializable object, and read-only properties hand those objects out.
 */
using UnityEngine;
using com.elroria.warlands.utils.attributes;
using elroria.warlands.gameplay.configuration;

namespace com.elroria.warlands.configuration
{
	public class TextIdConfiguration : ScriptableObject
	{
		[SerializeField]
		RepairDialogTextIdsVO repairDialogTextIds;

		[SerializeField]
		SkipConstructionDialogTextIdsVO skipConstructionDialogIds;
		
		/// <summary>
		/// Its type comes from the elroria.warlands.gameplay.configuration namespace, which has no
		/// com prefix, and is brought in by the third using directive.
		/// </summary>
		[SerializeField]
		RepairAllDialogTextIdsVO repairAllDialogTextIdsVO;

		#region Toast Settings
		/// <summary>
		/// A single toast title ID is stored directly rather than in a group object.
		/// </summary>
		[SerializeField]
		[LocalizedString]
		string outpostPlunderedToastTitle = "toast_outpostPlundered_title";

		#endregion

		#region Properties
		public RepairDialogTextIdsVO RepairDialogTextIds {
			get {
				return repairDialogTextIds;
			}
		}

		public SkipConstructionDialogTextIdsVO SkipConstructionDialogTextIdsVO {
			get {
				return skipConstructionDialogIds;
			}
		}

		public RepairAllDialogTextIdsVO RepairAllDialogTextIdsVO {
			get {
				return repairAllDialogTextIdsVO;
			}
		}

		public string OutpostPlunderedToastTitle {
			get {
				return outpostPlunderedToastTitle;
			}
		}

		#endregion
	}
}
