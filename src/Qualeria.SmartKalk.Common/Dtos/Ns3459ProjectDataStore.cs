/*
 * Holds a fixed short text and a type Guid that is parsed once, at type initialization.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos;

public static class Ns3459ProjectDataStore
{
    public const string ShortText = "NS3459ProjectData";

    public static Guid TypeId { get; } = Guid.Parse("35144EB3-1C6E-4792-980F-2B759F2F988A");
}
