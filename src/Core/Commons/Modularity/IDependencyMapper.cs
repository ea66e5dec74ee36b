namespace Core.Commons.Modularity
{
    /// <summary> Where a module maps the services it offers. </summary>
    public interface IDependencyMapper
    {
        void Map<T>(T service);
    }

    /// <summary> Where a module finds the services of other modules. </summary>
    public interface IDependencyProvider
    {
    }

    /// <summary> Where a module takes its services back. </summary>
    public interface IDependencyUnmapper
    {
        void Unmap<T>();
    }
}
