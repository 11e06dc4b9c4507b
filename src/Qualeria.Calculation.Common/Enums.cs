namespace Qualeria.Calculation.Common
{
    /// <summary>
    /// What a resource is; prices and markups differ by kind.
    /// </summary>
    public enum ResourceKind
    {
        Material,
    }

    public enum ArticleNumberType
    {
    }

    public enum OriginType
    {
    }

    /// <summary>
    /// The standard a post's code belongs to.
    /// </summary>
    public enum CodeType
    {
        NS3420,
    }
}
