using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// A short message shown by the toast panel: title, description and either an icon type or a
	/// picture, in the colours of a kingdom. The callback runs when the toast is tapped.
	/// </summary>
	public class ToastVO
	{
		public ToastVO(string title, string description, ToastIconType iconType)
			: this(title, description, iconType, KingdomType.Limbo, null)
		{
		}

		public ToastVO(string title, string description, ToastIconType iconType, KingdomType kingdomType)
			: this(title, description, iconType, kingdomType, null)
		{
		}

		public ToastVO(string title, string description, ToastIconType iconType, KingdomType kingdomType, GenericEvent clickCallback)
		{
			Title = title;
			Description = description;
			IconType = iconType;
			KingdomType = kingdomType;
			ClickCallback = clickCallback;
		}

		public ToastVO(string title, string description, Sprite picture, KingdomType kingdomType, GenericEvent clickCallback)
			: this(title, description, ToastIconType.None, kingdomType, clickCallback)
		{
			Picture = picture;
		}

		public string Title { get; private set; }
		public string Description { get; private set; }
		public ToastIconType IconType { get; private set; }
		public Sprite Picture { get; private set; }
		public KingdomType KingdomType { get; private set; }
		public GenericEvent ClickCallback { get; private set; }
	}
}
