/*
 * Discovery preference between speed and security; zero means not defined.
 */
namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	public enum DiscoveryProtocolPriority_Values
	{
		_NotDefined = 0,
		Speed = 1,
		Security = 2,
	}
}
