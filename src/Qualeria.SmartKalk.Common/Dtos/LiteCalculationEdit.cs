/*
 * Carries a calculation's id, its project id and a name.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteCalculationEdit
    {
        public Guid Id { get; set; }
        public Guid ProjectId { get; set; }
        public string Name { get; set; }
    }
}
