/*
 * Exposes a static UpdateXml that takes a license check and a section collection.
 */
using MimeNo;
using MimeNo.Models;

namespace PelneTec
{
    public class UpdateSoft
    {
        public static void UpdateXml(CheckLicense checkLicense, SectionCollection sectionCollection)
        {
        }
    }
}
