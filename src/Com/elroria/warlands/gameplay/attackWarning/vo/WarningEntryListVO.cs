/*
 * Groups attack warning entries into two lists, one for the own player and one for the alliance,
 * and both start null.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.attackWarning.enums;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using UnityEngine;

namespace com.elroria.warlands.gameplay.attackWarning.vo
{
	public class WarningEntryListVO 
	{
		public List<WarningEntryVO> WarningEntriesForOwnPlayer; 
		public List<WarningEntryVO> WarningEntriesForOwnAlliance;
	}
}
