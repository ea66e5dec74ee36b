using com.elroria.warlands.gameplay.gameEntity.model;
using strange.extensions.mediation.impl;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Base of the scene controllers that are injected like views: once registered with the
    /// context (and so injected) on Start they add their signal listeners and delegates; on
    /// destroy they remove them again before leaving the context. All of them read the entity model
    /// (current kingdom, own player and areas).
    /// </summary>
    public abstract class AViewController : View
    {
        [Inject]
        public IGameEntityModelReader GameEntityModel { get; set; }

        /// <summary>
        /// A scene's controller has no context view above it: it registers on Start, after the
        /// scene controller has bound what it injects (the world map's entry point).
        /// </summary>
        protected override void Awake()
        {
        }

        protected override void Start()
        {
            base.Start();
            OnSignalsRegister();
            OnDelegatesRegister();
        }

        protected override void OnDestroy()
        {
            OnSignalsRemove();
            OnDelegatesRemove();
            base.OnDestroy();
        }

        protected abstract void OnSignalsRegister();

        protected abstract void OnSignalsRemove();

        protected abstract void OnDelegatesRegister();

        protected abstract void OnDelegatesRemove();
    }
}
