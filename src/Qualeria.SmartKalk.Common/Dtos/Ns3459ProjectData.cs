/*
 * Holds three string values: ID, Navn and Valuta.
 */
namespace Qualeria.SmartKalk.Common.Dtos;

public sealed class Ns3459ProjectData
{
    public string ID { get; set; }

    public string Navn { get; set; }

    public string Valuta { get; set; }
}
