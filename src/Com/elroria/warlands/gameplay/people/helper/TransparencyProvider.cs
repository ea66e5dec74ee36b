/*
 * Exposes the renderer's alpha as Transparency. Awake takes the renderer's per-instance material,
 * which OnDestroy destroys; setting the value also resets the colour to white.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.people.helper
{
	[RequireComponent(typeof(Renderer))]
	public class TransparencyProvider : MonoBehaviour
	{
		private Material material;
		public void Awake()
		{
			material = GetComponent<Renderer>().material;
		}

		public void OnDestroy()
		{
			Destroy(material);
			material = null;
		}
		
		public float Transparency
		{
			get { return material.color.a; }
			set
			{
				Color color = Color.white;
				color.a = value;
				material.color = color;
			}
		}
	}
}
