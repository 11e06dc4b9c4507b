namespace Qualeria.NS3420.Common
{
    /// <summary>
    /// An edition of NS3420: Version is its year and Name its revision name, which is also its
    /// folder and URL segment.
    /// </summary>
    public class NS3420Version
    {
        public int Version { get; set; }

        public string Name { get; set; }
    }
}
