using Qualeria.NS3420.Common;

namespace Qualeria.NS3420.Service;

/// <summary>
/// Where revisions are kept, and the editions the catalog knows by revision name and year.
/// </summary>
public sealed class Ns3420Options
{
    public string DataPath { get; set; } = string.Empty;

    public List<NS3420Version> Versions { get; set; } = new();
}

/// <summary>
/// Completed of Total books of a revision are downloaded.
/// </summary>
public sealed record Ns3420DownloadProgress(int Completed, int Total);

/// <summary>
/// A catalog operation failed; Failure tells how.
/// </summary>
public sealed class Ns3420CatalogException : Exception
{
    public Ns3420CatalogException(Ns3420CatalogFailure failure, string message, Exception? inner)
        : base(message, inner)
    {
        Failure = failure;
    }

    public Ns3420CatalogFailure Failure { get; }
}
