namespace BimAccess.Common.Dtos
{
    /// <summary>
    /// Cancelled and Error have fixed numbers; adding members before them would not shift those two
    /// values.
    /// </summary>
    public enum JobState
    {
        Unknown,
        Started,
        Working,
        Done,
        Waiting,
        Cancelled = 5,
        Error = 99,
    }
}
