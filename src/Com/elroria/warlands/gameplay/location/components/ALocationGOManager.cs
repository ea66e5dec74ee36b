using com.elroria.warlands.gameplay.location.controller;
using UnityEngine;

namespace Source.com.elroria.warlands.location
{
    /// <summary>
    /// Base of the castle view's game object managers that LocationViewEntryPoint creates as its
    /// children. The managers are parented only after they wake, so the entry point is looked up
    /// on Start; it gives them the models and signals of the view.
    /// </summary>
    public abstract class ALocationGOManager : MonoBehaviour
    {
        protected LocationViewEntryPoint EntryPoint { get; private set; }

        protected virtual void Awake()
        {
        }

        protected virtual void Start()
        {
            EntryPoint = GetComponentInParent<LocationViewEntryPoint>();
        }

        protected virtual void OnDestroy()
        {
        }
    }
}
