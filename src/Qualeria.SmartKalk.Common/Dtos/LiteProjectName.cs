/*
 * Pairs a project id with its name.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteProjectName
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}
