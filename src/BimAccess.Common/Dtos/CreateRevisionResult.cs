using System;

namespace BimAccess.Common.Dtos
{
    public class CreateRevisionResult
    {
        public string? Status { get; set; }

        public string? StatusText { get; set; }

        public Guid JobId { get; set; }

        public Guid RevisionId { get; set; }

        /// <summary>
        /// Any status text outside the JobState names, including null, maps to Unknown rather than
        /// throwing.
        /// </summary>
        public JobState GetState()
        {
            return Enum.TryParse<JobState>(Status, ignoreCase: true, out var state) ? state : JobState.Unknown;
        }
    }
}
