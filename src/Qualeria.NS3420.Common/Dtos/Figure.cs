namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// A figure in a section.
    /// </summary>
    public class Figure
    {
    }
}
