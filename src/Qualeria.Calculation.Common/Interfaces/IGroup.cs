namespace Qualeria.Calculation.Common.Interfaces
{
    /// <summary>
    /// A group of items; a change order is a group with IsChange set, whose status decides whether
    /// its cost and sales count.
    /// </summary>
    public interface IGroup
    {
        bool IsChange { get; }

        bool IsAcceptedChange { get; }

        bool IsRejectedButDoneChange { get; }
    }
}
