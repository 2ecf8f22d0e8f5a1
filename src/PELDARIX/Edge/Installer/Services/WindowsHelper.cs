/*
 * Builds the sc command lines that create a Windows service, set its description, configure its
 * recovery, and delete it. Each template's % tokens are filled with quote-stripped values from
 * ServiceParm.
 */
using PELDARIX.Edge.Installer.Services.Definitions;

namespace PELDARIX.Edge.Installer.Services;

public static class WindowsHelper
{
    /// <summary>
    /// For Name "Edge" and Fullpath "C:\app\edge.exe" this yields sc create "Edge" binpath=
    /// "C:\app\edge.exe" and so on. sc needs the space after each option's equals sign.
    /// </summary>
    public static string BuildServiceCreateCommand(ServiceParm parm) =>
        "sc create \"%NAME%\" binpath= \"%FULLPATH%\" DisplayName= \"%DISPLAYNAME%\" start= auto"
            .Replace("%NAME%", StripQuotes(parm.Name))
            .Replace("%FULLPATH%", StripQuotes(parm.Fullpath))
            .Replace("%DISPLAYNAME%", StripQuotes(parm.DisplayName));

    public static string BuildServiceDescriptionCommand(ServiceParm parm) =>
        "sc description \"%NAME%\" \"%DESCRIPTION%\""
            .Replace("%NAME%", StripQuotes(parm.Name))
            .Replace("%DESCRIPTION%", StripQuotes(parm.Description));

    public static string BuildServiceDeleteCommand(string name) =>
        "sc delete \"%NAME%\"".Replace("%NAME%", StripQuotes(name));

    /// <summary>
    /// The failure count resets after 60 seconds, and each of the first three failures restarts the
    /// service with no delay.
    /// </summary>
    public static string BuildServiceFailureCommand(ServiceParm parm) =>
        "sc failure \"%NAME%\" reset= 60 actions= restart/0/restart/0/restart/0"
            .Replace("%NAME%", StripQuotes(parm.Name));

    // Values are placed inside double quotes, so quotes in them must not end the argument
    internal static string StripQuotes(string value) => value?.Replace("\"", string.Empty);
}
