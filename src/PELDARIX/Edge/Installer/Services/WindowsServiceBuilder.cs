/*
 * Exposes the same sc create, description and delete command lines as WindowsHelper, bound to the
 * one ServiceParm given at construction.
 */
using PELDARIX.Edge.Installer.Services.Definitions;

namespace PELDARIX.Edge.Installer.Services;

public class WindowsServiceBuilder : IWindowsServiceBuilder
{
    private readonly ServiceParm _Parm;

    public WindowsServiceBuilder(ServiceParm parm) => _Parm = parm;

    /// <summary>
    /// Uses the same template as WindowsHelper.BuildServiceCreateCommand, so an edit to one should
    /// be made in both to keep the commands alike.
    /// </summary>
    public string ServiceCreateCmd =>
        "sc create \"%NAME%\" binpath= \"%FULLPATH%\" DisplayName= \"%DISPLAYNAME%\" start= auto"
            .Replace("%NAME%", WindowsHelper.StripQuotes(_Parm.Name))
            .Replace("%FULLPATH%", WindowsHelper.StripQuotes(_Parm.Fullpath))
            .Replace("%DISPLAYNAME%", WindowsHelper.StripQuotes(_Parm.DisplayName));

    public string ServiceDescriptionCmd =>
        "sc description \"%NAME%\" \"%DESCRIPTION%\""
            .Replace("%NAME%", WindowsHelper.StripQuotes(_Parm.Name))
            .Replace("%DESCRIPTION%", WindowsHelper.StripQuotes(_Parm.Description));

    public string ServiceDeleteCmd =>
        "sc delete \"%NAME%\"".Replace("%NAME%", WindowsHelper.StripQuotes(_Parm.Name));
}
