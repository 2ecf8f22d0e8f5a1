/*
 * Reads the entry assembly's version and file-version metadata once at construction and exposes
 * them as strings, substituting "v?" where a value is missing, and combines all three in ToString.
 */
using System.Diagnostics;
using System.Reflection;

namespace PELDARIX.Edge.Install.Version;

public class VersionService : Definitions.IVersionService
{
    public Assembly? EntryAssembly { get; }
    public System.Version AssemblyVersion { get; }
    public FileVersionInfo? FileVersion { get; }

    public VersionService()
    {
        EntryAssembly = Assembly.GetEntryAssembly()!;
        AssemblyVersion = EntryAssembly.GetName().Version!;
        // File-version data is read from the assembly's file on disk, so it reflects the version
        // resource embedded in that file.
        FileVersion = FileVersionInfo.GetVersionInfo(EntryAssembly.Location);
    }

    public string VersionAsString => AssemblyVersion.ToString() ?? "v?";
    public string FileVersionAsString => FileVersion!.FileVersion ?? "v?";
    /// <summary>
    /// Falls back to "v?" when either the file info or its product version is null.
    /// </summary>
    public string ProductVersionAsString => FileVersion?.ProductVersion ?? "v?";

    public override string ToString()
    {
        return $"{EntryAssembly!.GetName()} - Assembly: {VersionAsString}, FileVersion: {FileVersionAsString}, ProductVersion: {ProductVersionAsString}";
    }
}
