/*
 * On each state entry, reports the layer index and the serialized LayerState to an
 * IAnimatorStateNotifyable<T> found on the animator's object.
 */
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	public abstract class AAnimatorStateNotify<T> : StateMachineBehaviour
	{
		[SerializeField] protected T LayerState;
		
		protected IAnimatorStateNotifyable<T> notifyable;

		public override void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			// The component is cached after the first successful lookup. A failed lookup leaves
			// the field null, so the lookup is retried on the next entry.
			if(notifyable == null)
			{
				notifyable = animator.GetComponent<IAnimatorStateNotifyable<T>>();

				if(notifyable == null)
				{
					return;
				}
			}

			notifyable.StateChanged(layerIndex, LayerState);
		}
	}
}
