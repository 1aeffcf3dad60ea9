/*
 * Enumerates eleven property keys, numbered 0 to 10 in declared order.
 */
namespace AlbeVex
{
    public enum OeSiProperty
    {
        Application,
        Customer,
        GenBy,
        GenDate,
        Rating,
        SerNo,
        Uid1,
        Uid2,
        Uid3,
        UidSumm,
        VersionKey
    }
}
