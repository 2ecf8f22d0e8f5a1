/*
 * Supplies one brand's fixed values for every member of the UI-facing branding contract as
 * expression-bodied properties, so each read returns the same literal. The two methods combine
 * these values. The link builder fills a query string from a base-address constant and the raw
 * values of the device and account identifiers. The display-name lookup routes each product type
 * to the matching display-name property, so renaming a service only needs its property changed.
 */
using System;
using PELDARIX.OEM.Definition;
using PELDARIX.Common;
using PELDARIX.Common.Enums;

namespace PELDARIX.OEM.Edge
{
    public class EdgeOEM_DalleVo : IEdgeUiOEM
    {
        const string _APP_URL = "https://app.jetadvice.example";


        #region IEdgeOEM
        public OEMEnum OemID => OEMEnum.DalleVo;

        public string Copyright => "DalleVo A/S";

        public string EdgeDisplayName => "JetAdvice Edge";

        public string EdgeDescription => "JetAdvice Edge connector service";

        public string EdgeSubFolder => "Edge";

        public string EdgeUiDisplayName => "JetAdvice Edge UI";

        public string EdgeUiDescription => "JetAdvice Edge connector UI service";

        public string EdgeUiSubFolder => "EdgeUI";

        public string UpdaterDisplayName => "JetAdvice Updater";

        public string UpdaterDescription => "JetAdvice Edge connector update service";

        public string UpdaterSubFolder => "Updater";

        public string EdgeWriterDisplayName => "JetAdvice Edge Writer";
        public string EdgeWriterDescription => "JetAdvice Edge connector writer service";
        public string EdgeWriterSubFolder => "EdgeWriter";

        public string InstallerSubFolder => "Installer";

        public string CommonApplicationDataSubDir => "JetAdvice";

        /// <summary>
        /// Executable names and subfolder names are separate members even where their text matches,
        /// so changing one leaves the other unchanged.
        /// </summary>
        public string EdgeServiceExe => "Edge";

        public string EdgeUiServiceExe => "EdgeUi";

        public string UpdaterServiceExe => "Updater";

        public string EdgeWriterServiceExe => "EdgeWriter";

        public string Url => "www.jetadvice.example";

        #endregion IEdgeOEM

        #region IEdgeUiOEM

        public string SupportEmail => "support@dallevo.example";

        public string CompanyUrl => "www.dallevo.example";

        public string PageTitle => "JetAdvice Edge";

        /// <summary>
        /// For example, a DeviceID value of 42 and an AccountID value of 7 yield the base address
        /// followed by /Details/DeviceDetails.aspx?DeviceID=42&amp;AccID=7.
        /// </summary>
        public string GetDeviceDetailsLink( DeviceID deviceID, AccountID accountID ) => $"{_APP_URL}/Details/DeviceDetails.aspx?DeviceID={deviceID.Value}&AccID={accountID.Value}";

        /// <summary>
        /// Any product type other than these four throws NotImplementedException naming the value,
        /// so callers must pass only these four or handle the exception.
        /// </summary>
        public string GetServiceDisplayName( ProductType_Values productTypeID )
            => productTypeID switch
            {
                ProductType_Values.Edge       => EdgeDisplayName,
                ProductType_Values.EdgeUi     => EdgeUiDisplayName,
                ProductType_Values.Updater    => UpdaterDisplayName,
                ProductType_Values.EdgeWriter => EdgeWriterDisplayName,
                _ => throw new NotImplementedException( $"{productTypeID} not implemented yet." )
            };

        #endregion IEdgeUiOEM
    }
}
