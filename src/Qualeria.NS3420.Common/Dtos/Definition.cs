namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// A definition in a book.
    /// </summary>
    public class Definition
    {
    }
}
