using UnityEngine;

/// <summary>
/// Counts down using scaled Time.deltaTime, so setting Time.timeScale to 0 pauses the countdown. A
/// TimeToLife of 0 or less removes the object on its first Update.
/// </summary>
public class DestroyAfterTime : MonoBehaviour
{
	private float passedTime = 0;
	[SerializeField] private float TimeToLife = 1.2f;
	// Update is called once per frame
		
	void Update ()
	{
		passedTime += Time.deltaTime;
		if (passedTime >= TimeToLife)
		{
			// Destroy is deferred until the end of the frame, so the rest of this frame still sees
			// the object.
			Destroy(gameObject);
		}
	}
}
