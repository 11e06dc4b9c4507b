namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// One item of formatted text.
    /// </summary>
    public class MarkupItem
    {
    }
}
