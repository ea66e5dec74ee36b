/*
 * Removes a repeated cycle from the top of a list used as a stack. RemoveLoops takes each earlier
 * copy of the top element, nearest first, and compares the run ending at that copy with the run
 * after it up to the top. On the first match, the lower run is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	public static class StackListCycleDetector
	{
		static bool Match<T>(this List<T> a, List<T> b) where T : IEquatable<T>
		{
			if(a.Count != b.Count)
			{
				return false;
			}

			for(int i = 0; i < a.Count; i++)
			{
				if(a[i].Equals(b[i]) == false)
				{
					return false;
				}
			}
			return true;
		}

		static List<int> GetIndexesOf<T>(this List<T> list, T obj) where T : IEquatable<T>
		{
			var result = new List<int>();

			for(int i = 0; i < list.Count; i++)
			{
				if(list[i].Equals(obj))
				{
					result.Add(i);
				}
			}

			return result;
		}

		public static List<T> SubList<T>(this List<T> list, int startIndex, int endIndex)
		{
			var result = new List<T>();

			// A negative start, as when a candidate loop would reach below index 0, yields an
			// empty list, which cannot match the other run.
			if(startIndex < 0)
			{
				return result;
			}

			for(int i = startIndex; i <= endIndex; i++)
			{
				result.Add(list[i]);
			}

			return result;
		}

		public static void RemoveLoops<T>(this List<T> stack) where T : IEquatable<T>
		{
			// Peek throws on an empty list; a null top element ends the method with no change.
			var element = stack.Peek();
			if(element == null)
			{
				return;
			}
			var indexes = GetIndexesOf(stack, element);

			if(indexes.Count < 2)
			{
				return;
			}

			var topIndex = indexes[indexes.Count - 1];
			for(int i = indexes.Count - 2; i >= 0; i--)
			{
				var lowIndex = indexes[i];
				var loopCandidateLength = topIndex - lowIndex;

				// For [x,y,x,y], the top y is at index 3 and also at index 1, so the length is 2.
				// Indexes 2..3 and 0..1 both hold [x,y], and removing 0..1 leaves [x,y].
				var sequenceA = SubList(stack, lowIndex + 1, /*to*/ topIndex);
				var sequenceB = SubList(stack, lowIndex - (loopCandidateLength - 1), /*to*/ lowIndex);



				bool sequencesMatch = Match(sequenceB, sequenceA);
				if(sequencesMatch)
				{
					stack.RemoveRange(lowIndex - (loopCandidateLength - 1), loopCandidateLength);
					break;
				}
			}
		}
	}
}
