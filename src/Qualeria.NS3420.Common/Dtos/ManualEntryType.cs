/*
 * Kinds of manual entry, from preface and scope through numbered points.
 */
namespace Qualeria.NS3420.Common.Dtos
{
    public enum ManualEntryType
    {
        Preface,
        Orientation,
        Scope,
        Point2,
        Point3,
        Point4,
        Point5,
    }
}
