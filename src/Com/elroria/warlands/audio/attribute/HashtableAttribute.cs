/*
 * Unity PropertyAttribute that carries one public hashtable string per use.
 */
using UnityEngine;

namespace com.elroria.warlands.audio.attribute
{
	public class HashtableAttribute : PropertyAttribute
	{
		public string hashtable;
	}
}
