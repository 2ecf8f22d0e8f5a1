using System;
using System.Diagnostics;

namespace PELDARIX.Edge.Install.Tools.Extensions
{
    public static class FileVersionExtensions
    {
        public static Version ToVersion(this FileVersionInfo v)
        {
            // FilePrivatePart becomes Revision, so all four parts keep their order.
            return new Version(v.FileMajorPart, v.FileMinorPart, v.FileBuildPart, v.FilePrivatePart);
        }
    }
}
