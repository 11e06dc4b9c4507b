/*
 * Same shape as LiteCalculationEdit: calculation id, project id and name.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteCalculationName
    {
        public Guid Id { get; set; }
        public Guid ProjectId { get; set; }
        public string Name { get; set; }
    }
}
