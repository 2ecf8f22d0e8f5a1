namespace PELDARIX.OEM {
    public static partial class OEMHandler {
        /// <summary>
        /// The brand this build is compiled for. It is a const, so it gets copied into referencing
        /// assemblies at compile time.
        /// </summary>
        public const OEMEnum CurrentOem = OEMEnum.DalleVo;
    }

    public enum OEMEnum: int {
        DalleVo = 0,
        HP = 1,
        NORTEVAN = 2,
        HPLFP = 3,
        /// <summary>
        /// HPMWB has no case in any lookup, so it always gets DalleVo values.
        /// </summary>
        HPMWB = 4,
    }
}
