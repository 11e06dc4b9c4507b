/*
 * Pairs a GLN number with a name, using lowercase property names.
 */
using System;

namespace Qualeria.Ecommerce.Dtos
{
    [Obsolete("Should only be used for upgrade settings purposes")]
    public class Department
    {
        public string glnNo { get; set; } = null!;
        public string name { get; set; } = null!;
    }
}
