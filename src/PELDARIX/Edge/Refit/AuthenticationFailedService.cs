/*
 * Holds callbacks and, when Failed is called, runs each one in registration order; a callback
 * registered twice runs twice.
 */
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Refit;

public class AuthenticationFailedService : IAuthenticationFailedService
{
    public void Failed()
    {
        foreach (Action onFailed in _OnFailedList)
        {
            onFailed();
        }
    }

    public void Register(Action onFailed)
    {
        _OnFailedList.Add(onFailed);
    }

    private System.Collections.Generic.List<Action> _OnFailedList = new List<Action>();
}
