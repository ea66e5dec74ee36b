/*
 * Holds the OpenPanelVO of each open panel, keyed by ScreenIdentifier with one entry per
 * identifier, and serves their screen properties to readers. Adding an identifier that is already
 * present throws, so callers check Contains first and use ReplaceContents to update an existing
 * entry.
 */
using System.Collections.Generic;

namespace com.elroria.warlands.uiSystem
{
	public class PanelModel : IPanelModelReader, IScreenPropertiesModelReader
	{
		readonly Dictionary<ScreenIdentifier, OpenPanelVO> panels;

		public PanelModel()
		{
			panels = new Dictionary<ScreenIdentifier, OpenPanelVO>();
		}

		/// <summary>
		/// instanceId is not used; panels are looked up by identifier alone.
		/// </summary>
		public IScreenPropertiesVO GetProperties(ScreenIdentifier uiid, int instanceId)
		{
			if(panels.ContainsKey(uiid))
			{
				return panels[uiid].Properties;
			}
			return null;
		}

		public T GetProperties<T>(ScreenIdentifier uiid, int instanceId)
		{
			var props = GetProperties(uiid, instanceId);

			if(props == null)
			{
				return default(T);
			}
			// The cast throws InvalidCastException if the stored properties are not a T.
			return (T)props;
		}

		public OpenPanelVO Get(ScreenIdentifier uiid)
		{
			return panels.ContainsKey(uiid) ? panels[uiid] : null;
		}

		public void Add(OpenPanelVO dialogProperties)
		{
			panels.Add(dialogProperties.Id, dialogProperties);
		}

		public bool Contains(ScreenIdentifier uiid)
		{
			return panels.ContainsKey(uiid);
		}

		public void ReplaceContents(OpenPanelVO openPanelVO)
		{
			// Calls ReplaceContents on the stored object instead of replacing the dictionary
			// entry; throws KeyNotFoundException if the id is absent.
			panels[openPanelVO.Id].ReplaceContents(openPanelVO);
		}

		public OpenPanelVO Remove(ScreenIdentifier screenId)
		{
			var removed = Get(screenId);

			if(removed == null)
			{
				return null;
			}

			panels.Remove(screenId);

			return removed;
		}

		public List<OpenPanelVO> RemoveByType(string panelAssetId)
		{
			var removeList = new List<OpenPanelVO>();
			foreach(var dialogProperty in panels.Values)
			{
				if(dialogProperty.Id.AssetId == panelAssetId)
				{
					removeList.Add(dialogProperty);
				}
			}

			// Matches are collected first and removed afterwards, because removing from the
			// dictionary while enumerating its values would throw.
			for(int i = 0; i < removeList.Count; i++)
			{
				panels.Remove(removeList[i].Id);
			}

			return removeList;
		}
	}
}
