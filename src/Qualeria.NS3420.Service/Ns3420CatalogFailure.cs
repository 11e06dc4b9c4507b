/*
 * Names three kinds of catalog failure: unauthorized access, network trouble and corruption.
 */
namespace Qualeria.NS3420.Service;

public enum Ns3420CatalogFailure
{
    Unauthorized,
    Network,
    Corrupt
}
