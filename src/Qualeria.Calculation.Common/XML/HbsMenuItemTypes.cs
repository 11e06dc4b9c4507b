namespace Qualeria.Calculation.Common.XML
{
    /// <summary>
    /// The kind of level a menu item is.
    /// </summary>
    public enum HbsMenuItemTypes
    {
    }
}
