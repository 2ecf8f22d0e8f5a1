namespace PELDARIX.Edge.ServiceManager.Definitions.Enum;

public enum ServiceStatus_Values
{
	/// <summary>
	/// The values shared with System.ServiceProcess.ServiceControllerStatus keep its numbers, as
	/// WindowsServiceManager casts that status straight to this type.
	/// </summary>
	_NotDefined      = 0,
	STOPPED          = 1,
	STARTING         = 2,
	PENDING          = 3,
	RUNNING          = 4,
	CONTINUE_PENDING = 5,
	PAUSE_PENDING    = 6,

	NOT_FOUND        = 100
}
