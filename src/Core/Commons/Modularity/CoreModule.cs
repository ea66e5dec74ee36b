namespace Core.Commons.Modularity
{
    /// <summary> A module of the core library: it maps its services on Initialize, takes the
    /// services of other modules in ResolveModuleDependencies and unmaps them on UnInitialize.
    /// </summary>
    public abstract class CoreModule
    {
        /// <summary> The name the module's services are mapped under. </summary>
        public virtual string Name
        {
            get { return GetType().Name; }
        }

        public abstract void Initialize(IDependencyMapper mapper);

        public abstract void ResolveModuleDependencies(IDependencyProvider provider);

        public abstract void UnInitialize(IDependencyUnmapper unmapper);

        public virtual void OnDestroy()
        {
        }

        public virtual void OnApplicationPause(bool pauseStatus)
        {
        }
    }
}
