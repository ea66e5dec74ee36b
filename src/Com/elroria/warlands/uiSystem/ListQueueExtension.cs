/*
 * Adds queue-style Dequeue and Enqueue to List<T>: items are appended at the end and taken from
 * index 0.
 */
using System;
using System.Collections.Generic;

namespace com.elroria.warlands.uiSystem
{
public static class ListQueueExtension
{
	public static T Dequeue<T>(this List<T> list)
	{
		var element = default(T);
		if(list != null && list.Count > 0)
		{
			var firstElement = list[0];
			element = firstElement;
		}

		// For reference types, a null or empty list, or a null first element, throws before
		// anything is removed.
		if(element == null)
		{
			throw new InvalidOperationException("Can't dequeue from an empty list.");
		}

		list.RemoveAt(0);
		return element;
	}

	public static void Enqueue<T>(this List<T> list, T element)
	{
		list.Add(element);
	}
}
}
