/*
 * Supplies brand-specific strings for the data collector product, plus file paths that do not
 * depend on the brand and a fixed list of languages. These strings cover names, service and event
 * log identifiers, download locations and a data subfolder. Get is a nested switch, brand first
 * and key second, and each case returns a literal. Unmatched keys fall through to an empty string,
 * while brand 2 throws for the data subfolder key. The path properties and the language list read
 * neither the brand nor CurrentOem, and no member keeps state between calls.
 */
using System;
using System.Collections.Generic;

namespace PELDARIX.OEM {
    public static partial class OEMHandler {
        public static class DataCollector {
            #region enums

            /// <summary>
            /// Explicit numbers fix each key's integer value whatever the member order, so casting
            /// a stored int back gives the same key.
            /// </summary>
            public enum OEMName : int {
                OEMProductLong = 0,
                OEMProduct = 1,
                OEMProductShort = 2,
                OEMDownloadUrl = 3,
                OEMDownloadUrlPDF = 4,
                OEMWSEndPoint = 5,
                OEMCopy = 6,
                OEMCopyright = 7,
                OEMServiceName = 8,
                OEMServiceDisplayName = 9,
                OEMServiceDisplayNameOld = 10,
                OEMServiceDescription = 11,
                OEMEventLogLog = 12,
                OEMEventLogSource = 13,
                OEMCommonApplicationDataSubDir = 14,
            }

            /// <summary>
            /// This is the full set of 33 language values, but GetOEMLanguages offers only 16 of
            /// them, so a member here is not by itself an offered language.
            /// </summary>
            public enum OEMLanguages : int {
                Basque = 0,
                Bulgarian = 1,
                Catalan = 2,
                Chinese_Simplified = 3,
                Chinese_Traditional = 4,
                Croatian = 5,
                Czech = 6,
                Danish = 7,
                Dutch = 8,
                English = 9,
                Finnish = 10,
                French = 11,
                German = 12,
                Greek = 13,
                Hebrew = 14,
                Hindi = 15,
                Hungarian = 16,
                Indonesian = 17,
                Italian = 18,
                Japanese = 19,
                Korean = 20,
                Norwegian = 21,
                Polish = 22,
                Portuguese = 23,
                Portuguese_Brazil = 24,
                Romanian = 25,
                Russian = 26,
                Slovak = 27,
                Slovenian = 28,
                Spanish = 29,
                Swedish = 30,
                Thai = 31,
                Turkish = 32,
            }

            #endregion enums
            /// <summary>
            /// Falls back the same way as Manager.Get. Unknown brands get DalleVo values, and
            /// unmatched names return an empty string. OEMCopy has no case for any brand, so it
            /// always returns an empty string.
            /// </summary>
            public static string Get(OEMName name, OEMEnum oem = OEMEnum.DalleVo) {
                // The brand defaults to value 0, not to CurrentOem, so a call that omits it
                // ignores that constant even if it is changed.
                switch (oem) {
                    case OEMEnum.DalleVo:
                    default:
                        switch (name) {
                            case OEMName.OEMProduct: return "JetAdvice Data Collector";
                            case OEMName.OEMProductLong: return "JetAdvice Data Collector";
                            case OEMName.OEMProductShort: return "JADC";
                            case OEMName.OEMDownloadUrl: return "http://app.portal-one.example/install/JaDataCollectorInstaller.zip";
                            case OEMName.OEMDownloadUrlPDF: return "http://app.portal-one.example/install/JetAdviceDC.pdf";
                            case OEMName.OEMWSEndPoint: return "https://ws.portal-one.example/v2/service1.svc";
                            case OEMName.OEMCopyright: return "DalleVo A/S";
                            case OEMName.OEMServiceName: return "JetAdvice Data Collector Service";
                            case OEMName.OEMServiceDisplayName: return "JetAdvice Data Collector Service";
                            // Only in this branch does the old service display name differ from
                            // the current one. In the other three branches both keys return the
                            // same text.
                            case OEMName.OEMServiceDisplayNameOld: return "JetAdvice Data Collector";
                            case OEMName.OEMServiceDescription: return "Enables data collection for JetAdvice";
                            // The event log name and source differ only for this brand. Each of
                            // the other three brands uses one string for both.
                            case OEMName.OEMEventLogLog: return "JetAdvice";
                            case OEMName.OEMEventLogSource: return "JADC";
                            // The subfolder starts with a backslash, so Path.Combine treats it as
                            // rooted and returns it alone, dropping the base folder. Plain
                            // concatenation onto a path without a trailing separator gives exactly
                            // one separator.
                            case OEMName.OEMCommonApplicationDataSubDir: return @"\JetAdvice\Data Collector";
                        }
                        break;
                    case OEMEnum.HP:
                        switch (name) {
                            case OEMName.OEMProduct: return "HP Universal Device Agent";
                            case OEMName.OEMProductLong: return "HP UDA powered by JetAdvice";
                            case OEMName.OEMProductShort: return "HP UDA";
                            case OEMName.OEMDownloadUrl: return "http://agent-two.example/install/HPUDAInstaller.zip";
                            case OEMName.OEMDownloadUrlPDF: return "http://agent-two.example/install/HPUDA_Install.pdf";
                            case OEMName.OEMWSEndPoint: return "https://ws.portal-one.example/v2/service1.svc";
                            case OEMName.OEMCopyright: return "DalleVo A/S";
                            case OEMName.OEMServiceName: return "HP UDA Service";
                            case OEMName.OEMServiceDisplayName: return "HP Universal Device Agent Service";
                            case OEMName.OEMServiceDisplayNameOld: return "HP Universal Device Agent Service";
                            case OEMName.OEMServiceDescription: return "Enables data collection to HP UDA";
                            case OEMName.OEMEventLogLog: return "HP UDA";
                            case OEMName.OEMEventLogSource: return "HP UDA";
                            case OEMName.OEMCommonApplicationDataSubDir: return @"\HP Universal Device Agent";
                        }
                        break;
                    case OEMEnum.NORTEVAN:
                        switch (name) {
                            case OEMName.OEMProduct: return "NORTEVAN InstantMPS";
                            case OEMName.OEMProductLong: return "InstantMPS powered by JetAdvice";
                            case OEMName.OEMProductShort: return "InstantMPS";
                            case OEMName.OEMDownloadUrl: return "http://mps.partner-four.example/install/JaDataCollectorInstaller.zip";
                            case OEMName.OEMDownloadUrlPDF: return "http://mps.partner-four.example/install/JetAdviceDC.pdf";
                            case OEMName.OEMWSEndPoint: return "https://ws.portal-one.example/v2/service1.svc";
                            case OEMName.OEMCopyright: return "DalleVo A/S";
                            case OEMName.OEMServiceName: return "InstantMPS Service";
                            case OEMName.OEMServiceDisplayName: return "NORTEVAN InstantMPS Service";
                            case OEMName.OEMServiceDisplayNameOld: return "NORTEVAN InstantMPS Service";
                            case OEMName.OEMServiceDescription: return "Enables data collection to InstantMPS";
                            case OEMName.OEMEventLogLog: return "InstantMPS";
                            case OEMName.OEMEventLogSource: return "InstantMPS";
                            // This brand throws instead of returning an empty string, so callers
                            // that build the data directory path must not run with NORTEVAN.
                            case OEMName.OEMCommonApplicationDataSubDir: throw new Exception("OEMCommonApplicationDataSubDir not defined for NORTEVAN");
                        }
                        break;

                    // Here the cases are listed short-first, unlike in the other branches, but
                    // case order in a switch has no effect on the result.
                    case OEMEnum.HPLFP:
                        switch (name) {
                            case OEMName.OEMProductShort: return "HP PDC";
                            case OEMName.OEMProduct: return "HP PartnerLink Data Collector";
                            case OEMName.OEMProductLong: return "HP PDC powered by JetAdvice";
                            case OEMName.OEMDownloadUrl: return "http://agent-two.example/install/HPPDCInstaller.zip";
                            case OEMName.OEMDownloadUrlPDF: return "http://agent-two.example/install/HPPDC_Install.pdf";
                            case OEMName.OEMWSEndPoint: return "https://ws.portal-one.example/v2/service1.svc";
                            case OEMName.OEMCopyright: return "DalleVo A/S";
                            case OEMName.OEMServiceName: return "HP PDC Service";
                            case OEMName.OEMServiceDisplayName: return "HP PartnerLink Data Collector Service";
                            case OEMName.OEMServiceDisplayNameOld: return "HP PartnerLink Data Collector Service";
                            case OEMName.OEMServiceDescription: return "Enables data collection to HP Designjet Partner Link";
                            case OEMName.OEMEventLogLog: return "HP PDC";
                            case OEMName.OEMEventLogSource: return "HP PDC";
                            case OEMName.OEMCommonApplicationDataSubDir: return @"\HP PartnerLink Data Collector";
                        }
                        break;
                }
                // Any inner break ends here, which covers OEMCopy and also an int cast to OEMName
                // outside 0 to 14, for every brand.
                return "";
            }

            

            /// <summary>
            /// Built from the current AppDomain base directory, which normally ends with a
            /// separator, so the file name is appended directly. The path is the same for every
            /// brand, and the file is not checked for existence.
            /// </summary>
            public static string IconPath {  get { return System.AppDomain.CurrentDomain.BaseDirectory + "Icon.ico";}}

            /// <summary>
            /// Built the same way as IconPath, for the about image.
            /// </summary>
            public static string AboutPath { get { return System.AppDomain.CurrentDomain.BaseDirectory + "About.png"; } }

            /// <summary>
            /// Returns a new list on every call, so a caller may change it without affecting later
            /// calls. It holds 16 of the 33 languages and does not vary by brand.
            /// </summary>
            public static List<OEMLanguages> GetOEMLanguages() {
                List<OEMLanguages> retList = new List<OEMLanguages>();

                // Entries go in ascending enum value, which here also matches alphabetical order.
                // Portuguese_Brazil (24) is included, while plain Portuguese (23) and Basque (0)
                // are not.
                retList.Add(OEMLanguages.Catalan);
                retList.Add(OEMLanguages.Chinese_Simplified);
                retList.Add(OEMLanguages.Chinese_Traditional);
                retList.Add(OEMLanguages.Danish);
                retList.Add(OEMLanguages.Dutch);
                retList.Add(OEMLanguages.English);
                retList.Add(OEMLanguages.French);
                retList.Add(OEMLanguages.German);
                retList.Add(OEMLanguages.Italian);
                retList.Add(OEMLanguages.Japanese);
                retList.Add(OEMLanguages.Korean);
                retList.Add(OEMLanguages.Polish);
                retList.Add(OEMLanguages.Portuguese_Brazil);
                retList.Add(OEMLanguages.Russian);
                retList.Add(OEMLanguages.Spanish);
                retList.Add(OEMLanguages.Swedish);

                return retList;
            }
        }
    }
}
