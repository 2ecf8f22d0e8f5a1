/*
 * Holds a token response whose expiry is the local UTC creation time plus Expires_in seconds,
 * checked against the current UTC time.
 */
using System;
namespace PELDARIX.Edge.Api.Auth.Definition
{
  public class PostTokenResponse
  {
    public DateTime Expires
    {
      get
      {
        return Created.AddSeconds( Expires_in );
      }
    }
    public Boolean IsExpired
    {
      get
      {
        if ( Expires < DateTime.UtcNow ) return true;
        return false;
      }
    }

    public String AccessToken { get; set; } = String.Empty;
    public Int32 DatabaseID { get; set; } = -1;
    public Int32 AccountID { get; set; } = -1;
    /// <summary>
    /// Left at -1, Expires falls one second before Created, so IsExpired reports true.
    /// </summary>
    public Double Expires_in { get; set; } = -1;
    public DateTime Created { get; } = DateTime.UtcNow;
  }
}
