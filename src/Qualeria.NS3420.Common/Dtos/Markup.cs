namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// Formatted text of a book.
    /// </summary>
    public class Markup
    {
    }
}
