/*
 * Carries an operating system record and its description text. It converts to and from
 * OSVersionInfo by handing the nested record to OperatingSystem_ApiModel.
 */
namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class OSVersionInfo_ApiModel
    {
        public OperatingSystem_ApiModel OSVersion { get; set; } = new OperatingSystem_ApiModel();
        public string OSDescription { get; set; } = string.Empty;

        public OSVersionInfo ToModel()
        {
            return new OSVersionInfo(OSVersion.ToModel(), OSDescription);
        }

        public static OSVersionInfo_ApiModel FromModel(OSVersionInfo value)
        {
            return new OSVersionInfo_ApiModel
            {
                OSVersion = OperatingSystem_ApiModel.FromModel(value.OSVersion),
                OSDescription = value.OSDescription
            };
        }
    }
}
