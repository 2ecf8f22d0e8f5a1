/*
 * Carries four architecture and bitness values across the API boundary and converts them to and
 * from the BitnessInfo model, copying each value unchanged in both directions.
 */
namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class BitnessInfo_ApiModel
    {
        public int OSArchitecture { get; set; } = default;
        public int ProcessArchitecture { get; set; } = default;
        public bool Is64BitOperatingSystem { get; set; } = default;
        public bool Is64BitProcess { get; set; } = default;

        public BitnessInfo ToModel()
        {
            // Arguments are passed in constructor order, so swapping the two int values or the two
            // bool values would still compile.
            return new BitnessInfo(OSArchitecture, ProcessArchitecture, Is64BitOperatingSystem, Is64BitProcess);
        }

        public static BitnessInfo_ApiModel FromModel(BitnessInfo value)
        {
            return new BitnessInfo_ApiModel
            {
                OSArchitecture = value.OSArchitecture,
                ProcessArchitecture = value.ProcessArchitecture,
                Is64BitOperatingSystem = value.Is64BitOperatingSystem,
                Is64BitProcess = value.Is64BitProcess

            };
        }
    }
}
