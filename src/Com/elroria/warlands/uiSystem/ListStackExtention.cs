/*
 * Stack operations on List<T> that use the last element as the top: Push appends, Peek reads it,
 * and Pop or RemoveLast remove it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
public static class ListStackExtention
{
	public static T Peek<T>(this List<T> list)
	{
		return list[list.Count - 1];
	}

	public static T Pop<T>(this List<T> list)
	{
		// Unlike Peek and RemoveLast, Pop returns default(T) on a null or empty list instead of
		// throwing.
		var hasItems = list != null && list.Count > 0;
		if(hasItems == false)
		{
			return default(T);
		}

		var element = list[list.Count - 1];
		list.RemoveAt(list.Count - 1);

		return element;
	}

	public static void RemoveLast<T>(this List<T> list)
	{
		list.RemoveAt(list.Count - 1);
	}

	public static void Push<T>(this List<T> list, T obj)
	{
		list.Add(obj);
	}
}
}
