/*
 * Each late frame, it optionally moves this object to a followed transform plus an offset, then
 * turns it relative to a look-at target. With lookAtPoint set it faces the target; otherwise it
 * takes the rotation pointing from the target to itself. Lock flags restore the chosen Euler axes
 * to their values from before this frame's turn.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.utils.components
{
	[ExecuteInEditMode]
	public class Billboard : MonoBehaviour 
	{
	    [SerializeField]
		private Transform follow;
		[SerializeField]
		private Vector3 offset;
		[SerializeField]
		private Transform lookat;
		[SerializeField]
		private Boolean lookAtPoint;
		[SerializeField]
		private bool lockX, lockY, lockZ;
		private Vector3 cachedEulerAngles;

		
		public bool LockY
		{
			get { return lockY; }
			set { lockY = value; }
		}

		public Transform LookAt
		{
			get { return lookat; }
			set { lookat = value; }
		}
		
		void LateUpdate()
		{
			if (follow != null)
				transform.position = follow.position + offset;
			if (lookat != null)
			{
				// The rotation is captured before turning so that locked axes keep their previous
				// values.
				cachedEulerAngles = transform.localRotation.eulerAngles;

                if (lookAtPoint)
				{
					transform.LookAt(lookat.position);
				}
				else
				{
					transform.localRotation = Quaternion.LookRotation(transform.position - LookAt.position);
				}
				
				if(lockX || lockY || lockZ)
				{
					Vector3 currentEuler = transform.localRotation.eulerAngles;

                    if(lockX)
					{
						currentEuler.x = cachedEulerAngles.x;
					}
					if(lockY)
					{
						currentEuler.y = cachedEulerAngles.y;
					}
					if(lockZ)
					{
						currentEuler.z = cachedEulerAngles.z;
					}

					transform.localRotation = Quaternion.Euler(currentEuler);
				}
			}
		}
	}
}
