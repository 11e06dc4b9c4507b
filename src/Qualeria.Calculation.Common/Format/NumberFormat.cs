namespace Qualeria.Calculation.Common.Format
{
    /// <summary>
    /// How element and post numbers are shown.
    /// </summary>
    public class NumberFormat
    {
    }
}
