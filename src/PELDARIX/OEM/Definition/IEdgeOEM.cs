using PELDARIX.Common;
using PELDARIX.Common.Enums;

namespace PELDARIX.OEM.Definition
{
    public interface IEdgeOEM
    {
        OEMEnum OemID { get; }

        /// <summary>
        /// The same four members (executable, display name, description, subfolder) repeat for each
        /// service kind.
        /// </summary>
        string EdgeServiceExe { get; }
        string EdgeDisplayName { get; }
        string EdgeDescription { get; }
        string EdgeSubFolder { get; }

        // EdgeUi
        string EdgeUiServiceExe { get; }
        string EdgeUiDisplayName { get; }
        string EdgeUiDescription { get; }
        string EdgeUiSubFolder { get; }

        string UpdaterServiceExe { get; }
        string UpdaterDisplayName { get; }
        string UpdaterDescription { get; }
        string UpdaterSubFolder { get; }

        // EdgeWriter
        string EdgeWriterServiceExe { get; }
        string EdgeWriterDisplayName { get; }
        string EdgeWriterDescription { get; }
        string EdgeWriterSubFolder { get; }

        string InstallerSubFolder { get; }


        string CommonApplicationDataSubDir { get; }

        string Copyright { get; }
        string Url { get; }

    }

    public interface IEdgeUiOEM : IEdgeOEM
    {
        string SupportEmail { get; }
        string CompanyUrl { get; }
        string PageTitle { get; }

        string GetDeviceDetailsLink( DeviceID deviceID, AccountID accountID );

        string GetServiceDisplayName( ProductType_Values productTypeID );
    }
}
