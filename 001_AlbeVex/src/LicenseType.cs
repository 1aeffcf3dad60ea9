/*
 * Defines license tiers: UnLicensed is -1, Lite through Enterprise are 0–2, and Master is 100.
 */
namespace AlbeVex
{
    public enum LicenseType
    {
        UnLicensed = -1,
        Lite,
        Professional,
        Enterprise,
        Master = 100
    }
}
