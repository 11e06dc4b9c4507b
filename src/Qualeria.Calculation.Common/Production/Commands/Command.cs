namespace Qualeria.Production.Common.Commands
{
    /// <summary>
    /// Base of the commands that change production data.
    /// </summary>
    public abstract class Command
    {
    }
}
