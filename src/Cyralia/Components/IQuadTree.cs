/*
 * Spatial index contract storing items by 2D position, with lookups at a point, inside a
 * rectangle, or over all items.
 */
using System.Collections.Generic;

using UnityEngine;
using Source.com.elroria.warlands.utils.ui;

namespace Cyralia.Components {
	public interface IQuadTree<T> {
		void Insert(T obj, Vector2 vector2);
		/// <summary>
		/// Takes the position first and the object second, the reverse of Insert.
		/// </summary>
		void Remove(Vector2 vector2, T obj);
		List<T> Get(Vector2 vector2);
		List<T> GetInsideArea(Rect visibleRect);
		List<T> GetAllItems();
		void GetAllItems(ref List<QuadTreePositionItem<T>> items);
	}
}
