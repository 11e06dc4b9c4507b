namespace Qualeria.Calculation.Common.Menu
{
    /// <summary>
    /// Top of a calculation's menu.
    /// </summary>
    public class MenuRoot
    {
    }
}
