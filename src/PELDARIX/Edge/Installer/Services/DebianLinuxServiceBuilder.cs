/*
 * Builds the systemd unit file text, its install path, and the shell commands that link, enable,
 * disable and remove it. All of these come from the service name, description and full path in
 * ServiceParm. Each member is computed again on every read from the parms given to the
 * constructor. Callers write ServiceFileContent to ServiceFileLocation and run the commands in
 * their own order.
 */
using PELDARIX.Edge.Installer.Services.Definitions;

namespace PELDARIX.Edge.Installer.Services;

public class DebianLinuxServiceBuilder : ILinuxServiceBuilder
{
    private readonly ServiceParm _Parms;

    private readonly string _DotNetLocation;

    /// <summary>
    /// Unit template whose %%...%% tokens are filled in by ServiceFileContent. ExecStart takes the
    /// full path as it is, so that file must be runnable by itself.
    /// </summary>
    private readonly string _LINUX_SERVICE_FILE_CONTENT = "[Unit]\n" +
                                                          "Description=%%DESCRIPTION%%\n" +
                                                          "Wants=network.target\n" +
                                                          "After=syslog.target network-online.target\n" +
                                                          "\n" +
                                                          "[Service]\n" +
                                                          "Type = simple\n" +
                                                          "ExecStart=%%FULL_PATH_SERVICE_DLL%%\n" +
                                                          "Restart=no\n" +
                                                          "RestartSec=10\n" +
                                                          "KillMode=process\n" +
                                                          "\n" +
                                                          "[Install]\n" +
                                                          "WantedBy=multi-user.target\n";

    public DebianLinuxServiceBuilder(ServiceParm parms, string dotNetLocation = @"/opt/dotnet/dotnet")
    {
        _Parms = parms;
        _DotNetLocation = dotNetLocation;
    }

    public string ServiceFileName => _Parms.Name + ".service";
    /// <summary>
    /// For Name "edge" this gives "/lib/systemd/system/edge.service", and the link and remove
    /// commands reuse this path.
    /// </summary>
    public string ServiceFileLocation => @"/lib/systemd/system/" + ServiceFileName;

    public string SymbolicLinkCmd => "sudo ln -s " + ServiceFileLocation + @" /etc/systemd/system";

    /// <summary>
    /// string.Replace with a null new value removes the token, so a null Description leaves
    /// "Description=" empty.
    /// </summary>
    public string ServiceFileContent => _LINUX_SERVICE_FILE_CONTENT
        .Replace("%%DESCRIPTION%%", _Parms.Description)
        .Replace("%%DOTNET_LOCATION%%", _DotNetLocation)
        .Replace("%%FULL_PATH_SERVICE_DLL%%", _Parms.Fullpath);

    /// <summary>
    /// One rm deletes both the link in /etc/systemd/system and the unit file itself.
    /// </summary>
    public string RemoveServiceFileAndSymbolicLinkCmd => "sudo rm /etc/systemd/system/" + ServiceFileName + " " + ServiceFileLocation;
    public string EnableServiceCmd => "sudo systemctl enable " + ServiceFileName;

    public string DisableServiceCmd => "sudo systemctl disable " + ServiceFileName;
}
