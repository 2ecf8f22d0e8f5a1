using System;

namespace PELDARIX.Edge.Refit;

/// <summary>
/// Tells the registered listeners that the server refused the sign-in.
/// </summary>
public interface IAuthenticationFailedService
{
    void Failed();

    void Register(Action onFailed);
}
