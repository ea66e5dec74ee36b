/*
 * Copies the world position and rotation of the assigned transform onto this object every frame.
 */
using UnityEngine;

namespace com.elroria.warlands.utils.components
{
	public class FollowObjectComponent :  MonoBehaviour 
	{

		[SerializeField] 
		private Transform followTransform;

		// Update is called once per frame
		public void Update () 
		{
			transform.position = followTransform.position;
			transform.rotation = followTransform.rotation;	
		}
	}
}
