/*
 * Schedules a delayed refresh of a hero's data, timed to when its current movement should have
 * arrived. Start scans every hero of the current kingdom that has a movement, and each later
 * VisibleMovementsNetworkSignal does the same for one hero. Each hero gets one coroutine that
 * waits for the arrival time plus a configured slack and then dispatches
 * ForceClientUpdateHeroDataSignal. The coroutines dictionary, keyed by hero ID and created in
 * Awake, holds at most one pending wait per hero, so a newer movement replaces an older one.
 */
using com.elroria.warlands.gameplay.worldmap;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroes
{
	[AddComponentMenu("Controller/Arrival")]
	public class HeroArrivalController : AViewController
	{
		/// <summary>
		/// Divisor that turns ArrivalTimeDelta into seconds for WaitForSeconds, e.g. 2500 / 1000 =
		/// 2.5.
		/// </summary>
		private const float secounds = 1000f;

		[Tooltip("the delay in secounds when the client get nothing from server and need to be update there data from client")]
		[SerializeField]
		private float arrivalTimeDelay;

		/// <summary>
		/// Pending wait per hero ID; lets a new movement stop the previous wait instead of stacking
		/// timers.
		/// </summary>
		private Dictionary<int, IEnumerator> coroutines;

		[Inject]
		public VisibleMovementsNetworkSignal VisibleMovementsNetworkSignal
		{
			get;
			set;
		}

		[Inject]
		public ForceClientUpdateHeroDataSignal ForceClientUpdateHeroDataSignal
		{
			get;
			set;
		}

		[Inject]
		public IHeroModelReader HeroModel { private get; set; }

		protected void Awake()
		{
			this.coroutines = new Dictionary<int, IEnumerator>();
		}

		protected override void Start()
		{
			base.Start();
			UpdateArrivals();
		}

		protected override void OnSignalsRegister()
		{
			VisibleMovementsNetworkSignal.AddListener(new Action<HeroVO>(OnHeroIsArrived));
		}

		protected override void OnDelegatesRegister()
		{
		}

		protected override void OnDelegatesRemove()
		{
		}

		protected override void OnSignalsRemove()
		{
			VisibleMovementsNetworkSignal.RemoveListener(new Action<HeroVO>(OnHeroIsArrived));
		}

		private void UpdateArrivals()
		{
			List<HeroVO> worldObjects = HeroModel.GetWorldObjects(GameEntityModel.CurrentKingdomType);
			for (int i = 0; i < worldObjects.Count; i++)
			{
				HeroVO heroVO = worldObjects[i];
				if (heroVO.Movement != null)
				{
					OnHeroIsArrived(worldObjects[i]);
				}
			}
		}

		private void OnHeroIsArrived(HeroVO hero)
		{
			if (hero != null && hero.Movement != null)
			{
				IEnumerator value;
				// Stopping the old enumerator before replacing it means only the latest movement
				// ends in a dispatch.
				if (coroutines.TryGetValue(hero.ID, out value))
				{
					StopCoroutine(value);
					value = WaitForArrivalTime(hero);
					coroutines[hero.ID] = value;
				}
				else
				{
					value = WaitForArrivalTime(hero);
					coroutines.Add(hero.ID, value);
				}
				StartCoroutine(value);
			}
		}

		private IEnumerator WaitForArrivalTime(HeroVO hero)
		{
			// With ArrivalTimeDelta 2500 and arrivalTimeDelay 0.5 this waits 2.5 + 0.5 = 3
			// seconds.
			yield return new WaitForSeconds(hero.Movement.ArrivalTimeDelta / secounds + arrivalTimeDelay);
			// The entry is dropped before dispatching, so a movement signal raised during the
			// dispatch starts a fresh wait.
			coroutines.Remove(hero.ID);
			ForceClientUpdateHeroDataSignal.Dispatch(hero);
		}
	}
}
