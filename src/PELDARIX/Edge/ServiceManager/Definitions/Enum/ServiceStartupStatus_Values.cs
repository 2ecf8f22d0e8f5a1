/*
 * Startup-state codes for a service; zero is the undefined default value.
 */
namespace PELDARIX.Edge.ServiceManager.Definitions.Enum;

public enum ServiceStartupStatus_Values
{
	_NotDefined = 0,
	Unknown     = 1,
	Refused     = 2,
	Error       = 3,

	Enabled  = 4,
	Disabled = 5
}
