/*
 * Carries the instance ID, install key and version for a token request, each starting empty.
 */
using System;
namespace PELDARIX.Edge.Api.Auth.Definition
{
  public class PostTokenRequest
  {
    public Guid DcaInstanceID { get; set; } = Guid.Empty;
    public String InstallKey { get; set; } = String.Empty;
    public String Version { get; set; } = String.Empty;
  }
}
