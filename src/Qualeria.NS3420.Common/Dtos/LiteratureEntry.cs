namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// An entry of a book's literature list.
    /// </summary>
    public class LiteratureEntry
    {
    }
}
