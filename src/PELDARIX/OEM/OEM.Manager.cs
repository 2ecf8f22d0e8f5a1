/*
 * Maps a brand and a key to portal and e-mail branding values. Get returns these as strings, and
 * GetBool returns the footer flag as a boolean. Both use the same nested switch: brand first, with
 * the default label sharing the value-0 block, then key. They part on misses, where Get returns an
 * empty string but GetBool throws. No member keeps state.
 */
using System;

namespace PELDARIX.OEM {
    public static partial class OEMHandler {
        /// <summary>
        /// Brand strings for the web portal and e-mail reports. Each lookup takes the brand as an
        /// optional argument that defaults to DalleVo, not to CurrentOem.
        /// </summary>
        public static class Manager {
            #region enums
            /// <summary>
            /// One key set serves both methods. Get answers ten of these keys and GetBool answers
            /// only EmailDefaultShowFooter, so the caller must pick the method that matches the
            /// key.
            /// </summary>
            public enum OEMName : int {
                Domain = 0,
                DomainApp = 1,
                DomainLandingPage = 2,
                ProductLong = 3,
                Product = 4,
                ProductShort = 5,
                EventLogSource = 6,
                EmailSenderEmail = 7,
                EmailSenderDisplayName = 8,
                EmailLogoFilename = 9,
                EmailDefaultShowFooter = 10,
            }
            #endregion enums

            /// <summary>
            /// Unknown brands, HPMWB included, fall through to the DalleVo branch via the default
            /// label. A name with no case returns an empty string, and so does
            /// EmailDefaultShowFooter, which only GetBool answers.
            /// </summary>
            public static string Get(OEMName name, OEMEnum oem = OEMEnum.DalleVo) {
                switch (oem) {
                    case OEMEnum.DalleVo:
                    // Keeping default on the DalleVo case means any new OEMEnum member gets
                    // DalleVo strings until it has its own case.
                    default:
                        switch (name) {
                            case OEMName.Domain: return "portal-one.example";
                            // DomainApp differs from Domain only for this brand. The other three
                            // brands return the same host for both keys.
                            case OEMName.DomainApp: return "app.portal-one.example";
                            case OEMName.DomainLandingPage: return "portal-one.example";
                            case OEMName.ProductLong: return "JetAdvice Manager";
                            case OEMName.Product: return "JetAdvice Manager";
                            case OEMName.ProductShort: return "JetAdvice";
                            case OEMName.EventLogSource: return "JetAdvice";
                            case OEMName.EmailSenderEmail: return "reports@portal-one.example";
                            case OEMName.EmailSenderDisplayName: return "portal-one.example";
                            case OEMName.EmailLogoFilename: return "MailEFLogo.jpg";
                        }
                        break;
                    case OEMEnum.HP:
                        switch (name) {
                            case OEMName.Domain: return "agent-two.example";
                            case OEMName.DomainApp: return "agent-two.example";
                            case OEMName.DomainLandingPage: return "agent-two.example";
                            case OEMName.ProductLong: return "HP UDA powered by JetAdvice";
                            case OEMName.Product: return "HP Universal Device Agent";
                            case OEMName.ProductShort: return "HP UDA";
                            case OEMName.EventLogSource: return "HP UDA";
                            // Brands 1 and 3 share the same sender address and logo file, but
                            // differ in sender display name and in every product string.
                            case OEMName.EmailSenderEmail: return "no-reply@agent-two.example";
                            case OEMName.EmailSenderDisplayName: return "agent-two.example";
                            case OEMName.EmailLogoFilename: return "MailHPLogo.jpg";
                        }
                        break;
                    case OEMEnum.NORTEVAN:
                        switch (name) {
                            case OEMName.Domain: return "mps.partner-four.example";
                            case OEMName.DomainApp: return "mps.partner-four.example";
                            case OEMName.DomainLandingPage: return "mps.partner-four.example";
                            case OEMName.ProductLong: return "InstantMPS powered by JetAdvice";
                            case OEMName.Product: return "NORTEVAN InstantMPS";
                            case OEMName.ProductShort: return "InstantMPS";
                            case OEMName.EventLogSource: return "InstantMPS";
                            case OEMName.EmailSenderEmail: return "no-reply@partner-four.example";
                            case OEMName.EmailSenderDisplayName: return "partner-four.example";
                            // This brand has no logo and returns null, not the empty string used
                            // for unmatched keys, so callers must handle both null and empty.
                            case OEMName.EmailLogoFilename: return null;
                        }
                        break;
                    case OEMEnum.HPLFP:
                        switch (name) {
                            case OEMName.Domain: return "link.agent-two.example";
                            case OEMName.DomainApp: return "link.agent-two.example";
                            // Only this brand's landing page differs from its Domain, and it
                            // carries a path rather than just a host name.
                            case OEMName.DomainLandingPage: return "www.vendor-three.example/go/linkadmin";
                            case OEMName.ProductShort: return "HP DPL";
                            case OEMName.Product: return "HP Designjet Partner Link";
                            case OEMName.ProductLong: return "HP DPL powered by JetAdvice";
                            case OEMName.EventLogSource: return "HP DPL";
                            case OEMName.EmailSenderEmail: return "no-reply@agent-two.example";
                            case OEMName.EmailSenderDisplayName: return "HP PartnerLink";
                            case OEMName.EmailLogoFilename: return "MailHPLogo.jpg";
                        }
                        break;
                         
                }
                // Any inner break lands here, and so does an int cast to OEMName outside 0 to 10.
                return "";
            }

            /// <summary>
            /// Answers only EmailDefaultShowFooter. Brand 1 gets false, brands 0, 2 and 3 get true,
            /// and brand 4 or any later member reaches the default label and also gets true. Any
            /// other key breaks out of its inner switch and hits the throw, so
            /// GetBool(OEMName.Domain) raises an exception rather than returning false.
            /// </summary>
            public static bool GetBool(OEMName name, OEMEnum oem = OEMEnum.DalleVo) {
                switch (oem) {
                    case OEMEnum.DalleVo:
                    default:
                        switch (name) {
                            case OEMName.EmailDefaultShowFooter: return true;
                        }                        break;
                    case OEMEnum.HP:
                        switch (name) {
                            case OEMName.EmailDefaultShowFooter: return false;
                        }                        break;
                    case OEMEnum.NORTEVAN:
                        switch (name) {
                            case OEMName.EmailDefaultShowFooter: return true;
                        }
                        break;
                    case OEMEnum.HPLFP:
                        switch (name) {
                            case OEMName.EmailDefaultShowFooter: return true;
                        }
                        break;

                }
                // The base Exception type is thrown, so only a catch of Exception or a general
                // catch stops it.
                throw new Exception("OEM Bool not found");
            }
        }
    }
}
