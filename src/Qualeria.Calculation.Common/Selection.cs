namespace Qualeria.Calculation.Common
{
    /// <summary>
    /// One answer of a code user selection: the keyword or column heading, the chosen text and, for
    /// matrix columns, the chosen value X.
    /// </summary>
    public class Selection
    {
        public string KeyWord { get; set; }

        public string Text { get; set; }

        public string X { get; set; }
    }

    /// <summary>
    /// A selection that points at another post by its code.
    /// </summary>
    public class PostSelection : Selection
    {
        public string Code { get; set; }

        public string Heading { get; set; }
    }

    /// <summary>
    /// An extra requirement ("Andre krav") of a selection, in one of the demand groups.
    /// </summary>
    public class Demand
    {
        public DemandGroup Group { get; set; }

        public string Heading { get; set; }

        public string Text { get; set; }

        public bool IsRtf { get; set; }
    }

    /// <summary>
    /// Demand groups in the order they are printed; Other is written as "0".
    /// </summary>
    public enum DemandGroup
    {
        A,
        B,
        C,
        D,
        E,
        X,
        Other,
    }

    public enum SelectionLevel
    {
        Detail,
    }
}
