using System;

namespace BimAccess.Common.Dtos
{
    /// <summary>
    /// Request body for creating a model under an existing project.
    /// </summary>
    public class CreateModelDto
    {
        public Guid ProjectId { get; set; }
        public string Name { get; set; } = null!;
    }
}
