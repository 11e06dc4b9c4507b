/*
 * Every command exposes a read-only Guid Id.
 */
using System;

namespace Qualeria.SmartKalk.Common.Commands;

public interface ICommand
{
    public Guid Id { get; }
}
