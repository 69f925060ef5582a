/*
 * An object pool contract: a PoolSize to read and a SetupPool call.
 */
namespace Welteria.SpaceEvader
{
    public interface IObjectPool
    {
        int PoolSize { get; }
        void SetupPool();
    }
}
