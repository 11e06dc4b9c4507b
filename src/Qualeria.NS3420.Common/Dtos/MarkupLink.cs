namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// A link from formatted text to a keyword or a matrix.
    /// </summary>
    public class MarkupLink
    {
    }
}
