namespace PELDARIX.Edge.Refit;

/// <summary>
/// Hands out the Refit client for T, built on the named HttpClient that ClientFactory.SetupClient
/// registers for it.
/// </summary>
public interface IClientFactory<T> where T : class
{
    T Create();
}
