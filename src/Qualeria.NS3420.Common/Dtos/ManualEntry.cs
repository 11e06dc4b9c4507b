namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// An entry of a book's manual.
    /// </summary>
    public class ManualEntry
    {
    }
}
