/*
 * Holds fixed metadata strings and turns the running assembly's version numbers into a build
 * timestamp. Nothing here depends on the brand.
 */
using System;

namespace PELDARIX.OEM {
    public static partial class OEMHandler {
        public static class Assembly {
            public const string AssemblyCopyright = "Copyright © DalleVo A/S 2009-2014";
            public const string AssemblyVersion = "2.0.*";
            public const string AssemblyTrademark = "";
            public const string AssemblyCulture = "";
            public const string AssemblyTitle = "JetAdvice";
            public const string AssemblyDescription = "DalleVo JetAdvice";
            public const string AssemblyConfiguration = "";
            public const string AssemblyCompany = "DalleVo A/S";
            public const string AssemblyProduct = "JetAdvice";

            public static DateTime BuildDate { 
                get {
                    System.Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    DateTime t = new DateTime(2000, 1, 1);
                    // Build counts days and Revision counts two-second steps past the base date,
                    // so Build 5000 with Revision 1800 gives the base plus 5000 days and one hour.
                    t = t.AddDays(v.Build);
                    t = t.AddSeconds(v.Revision * 2);
                    return t;
                }
            }


        }
    }
}
