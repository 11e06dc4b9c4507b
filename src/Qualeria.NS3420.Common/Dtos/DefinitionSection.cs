namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// A note on a matrix.
    /// </summary>
    public class DefinitionSection
    {
    }
}
