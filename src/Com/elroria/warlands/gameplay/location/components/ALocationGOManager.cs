using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.location.controller;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.components
{
	/// <summary>
	/// Base of the game-object managers of the location view. LocationViewEntryPoint creates each
	/// one on a child object of its own, so a manager reaches the entry point (models, signals,
	/// services) through its parents; during Awake it is not parented yet, and the scene's entry
	/// point is taken instead.
	/// </summary>
	public abstract class ALocationGOManager : MonoBehaviour
	{
		private LocationViewEntryPoint entryPoint;

		public LocationViewEntryPoint EntryPoint
		{
			get
			{
				if (entryPoint == null)
				{
					entryPoint = GetComponentInParent<LocationViewEntryPoint>();
				}
				if (entryPoint == null)
				{
					entryPoint = FindObjectOfType<LocationViewEntryPoint>();
				}
				return entryPoint;
			}
		}

		protected IGameCameraProviderReader GameCameraProviderReader
		{
			get { return EntryPoint.GameCameraProviderReader; }
		}

		protected virtual void Awake()
		{
		}

		protected virtual void Start()
		{
		}

		protected virtual void OnDestroy()
		{
		}
	}
}
