/*
 * Moves one pooled citizen along a route of world points in stages. Spawn places it invisibly at
 * the first point. StartRoute fades it in, then it slides directly to the second point, and the
 * NavMeshAgent walks the middle points. Finally it slides to the last point and fades out before
 * going back to the manager's pool. The owner must call UpdateCitizen every frame; it runs the
 * stage held in currenState and consumes the route list from the front. Init must have supplied a
 * manager before any stage reaches ReturnCitizen.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.people.helper;
using com.elroria.warlands.gameplay.people.enums;
using UnityEngine;

namespace com.elroria.warlands.gameplay.people.comonents
{
	[RequireComponent(typeof(NavMeshAgent))]
	public class Citizen : MonoBehaviour
	{
		public TransparencyProvider TransparentTarget;
		
		public float TimeToFade = 1;
		
		/// <summary>
		/// Without a TransparentTarget, reads return fully opaque (1) and writes are ignored, so
		/// fading is optional.
		/// </summary>
		private float Transparency
		{
			get => TransparentTarget != null ? TransparentTarget.Transparency : 1;
			set
			{
				if (TransparentTarget != null)
				{				
					TransparentTarget.Transparency = value;
				}
			}
		}
		
		private NavMeshAgent agent;
		private Transform trans;

		private readonly List<Vector3> targets = new List<Vector3>();
		private float closingRange;

		private CitizenState currenState = CitizenState.None;

		/// <summary>
		/// Reading this pops the first route point, so each read shortens targets by one, and a
		/// read on an empty list throws; read it only once per step.
		/// </summary>
		private Vector3 NextTarget
		{
			get
			{
				var nextTarget = targets[0];
				targets.RemoveAt(0);
				return nextTarget;
			}
		}
		private float fadingTime;
		private Vector3 lerpTarget;

		public PeopleType Type;
		
		// Pooling
		public int PoolIndex;
		private PeopleGOManager manager;

		public void Awake()
		{
			agent = GetComponent<NavMeshAgent>();
			trans = transform;
			var scale = trans.localScale;
			// The larger horizontal scale becomes the distance at which Walking counts a nav point
			// as reached, so bigger models switch to their next point earlier.
			var range = Math.Max(scale.x, scale.z);
			closingRange = range;
		}

		public void OnDisable()
		{
			ResetAgent();
		}

		public void Init(PeopleGOManager manager)
		{
			this.manager = manager;
		}

		public void Spawn(Vector3[] route)
		{
			// The route needs a start and an entry point before the NavMesh part, and an exit and
			// an end point after it, so four is the minimum. Example with [a,b,c,d]: the citizen
			// is placed at a, slides to b, the agent walks to c, and it slides to d before fading
			// out.
			if (route.Length < 4)
			{
				throw new ArgumentException("There is no point in spawning a citizen with no route.\n" +
											"Rember a citizen should have at least a start and a end point as route.");
			}
			targets.Clear();
			targets.AddRange(route);
			// The agent stays off until the entry point is reached, so the transform can be placed
			// and moved by hand off the NavMesh.
			agent.enabled = false;
			trans.position = NextTarget;
			currenState = CitizenState.None;		
			Transparency = 0;
		}

		public bool StartRoute()
		{
			if (currenState != CitizenState.None)
			{
				Debug.LogWarning("Citizen are already on the way.");
				return false;
			}

			if (targets.Count == 0)
			{
				Debug.LogError("Can't start citizen, there route is empty.");
				return false;
			}
			
			fadingTime = TimeToFade;
			lerpTarget = NextTarget;
			RotateTowardsLerp();
			currenState = CitizenState.Spawning;

			return true;
		}

		public void Stop()
		{
			currenState = CitizenState.None;
			ResetAgent();
		}
		
		public void UpdateCitizen()
		{
			switch (currenState)
			{
				// A citizen still in None when updated, whether never started or stopped, is
				// handed back to the pool at once.
				case CitizenState.None:
					ReturnCitizen();
					break;
				case CitizenState.Spawning:
					Spawning();
					break;
				case CitizenState.TowardsNavMesh:
					MoveTowardsNavMesh();
					break;
				case CitizenState.Walking:
					Walking();
					break;
				case CitizenState.AwayFromNavMesh:
					MoveAwayFormNavMesh();
					break;
				case CitizenState.Despawning:
					Despawning();
					break;
			}
		}

		private void Spawning()
		{
			fadingTime -= Time.deltaTime;
			if (fadingTime < 0)
			{			
				Transparency = 1;		
				currenState = CitizenState.TowardsNavMesh;
			}
			else
			{		
				// Example with TimeToFade 1: after 0.25 s, fadingTime is 0.75 and transparency is
				// 0.25; once fadingTime goes negative the value is pinned at 1.
				Transparency = ((TimeToFade - fadingTime) / TimeToFade);
			}
		}
		
		private void MoveTowardsNavMesh()
		{
			// The agent is disabled here, so agent.speed only sets the slide speed; within 1 unit
			// of the entry point the agent is enabled and takes over.
			trans.position = Vector3.MoveTowards(trans.position, lerpTarget, agent.speed * Time.deltaTime);
			if (Vector3.Distance(trans.position, lerpTarget) < 1)
			{
				agent.enabled = true;
				currenState = CitizenState.Walking;
				SetNextNavPoint();
			}
		}

		private void Walking()
		{	
			// With a scale of (2,1,3), closingRange is 3, so the next point is taken once less
			// than 3 units of path remain.
			if(agent.remainingDistance < closingRange)
			{
				SetNextNavPoint();
			}
		}
		
		private void MoveAwayFormNavMesh()
		{
			trans.position = Vector3.MoveTowards(trans.position, lerpTarget, agent.speed * Time.deltaTime);
			if (Vector3.Distance(trans.position, lerpTarget) < 1)
			{
				fadingTime = TimeToFade;
				currenState = CitizenState.Despawning;
			}
		}

		private void Despawning()
		{
			fadingTime -= Time.deltaTime;
			if (fadingTime < 0)
			{
				ReturnCitizen();
			}
			else
			{
				Transparency = (fadingTime / TimeToFade);
			}
		}
		
		private void RotateTowardsLerp()
		{
			// LookAt is skipped when the target is almost on top of the citizen, where the look
			// direction would be close to zero.
			if (Vector3.Distance(lerpTarget, trans.position) > 0.1f)
			{
				trans.LookAt(lerpTarget);
			}
		}
		
		private void ResetAgent()
		{
			// Stop and ResetPath are used only while the agent sits on a NavMesh, which a disabled
			// or off-mesh agent does not.
			if (agent.isOnNavMesh)
			{
				agent.Stop();
				agent.ResetPath();
			}
		}

		private void SetNextNavPoint()
		{
			// While more than one point is left, the next one becomes the agent destination; an
			// unreachable point is dropped and the method recurses to the following one. The last
			// point is always kept for the slide off the NavMesh and is never given to the agent.
			if (targets.Count > 1)
			{
				var next = NextTarget;
				if (!ValidateTargetPoint(next))
				{
					SetNextNavPoint();
				}
			}
			else
			{
				agent.Stop();
				agent.enabled = false;
				lerpTarget = NextTarget;
				RotateTowardsLerp();
				currenState = CitizenState.AwayFromNavMesh;
			}
		}

		private bool ValidateTargetPoint(Vector3 nextPoint)
		{
			// The check reads pathStatus right after SetDestination; anything other than
			// PathComplete, including a partial path, rejects the point.
			agent.SetDestination(nextPoint);
			if (agent.pathStatus != NavMeshPathStatus.PathComplete)
			{
				Debug.LogError($"Agent {gameObject.name} can't reach target point {nextPoint}. Check if the point is valid!");
				return false;
			}
			return true;
		}

		private void ReturnCitizen()
		{
			manager.ReturnCitizenToPool(this);
		}
	}
}
