using System;

namespace BimAccess.Common.Dtos
{
    /// <summary>
    /// Data is an opaque string whose format the client does not interpret here.
    /// </summary>
    public class JobStatus
    {
        public Guid Id { get; set; }

        public Guid OwnerId { get; set; }

        public Guid CompanyId { get; set; }

        public string? Status { get; set; }

        public string? StatusText { get; set; }

        public string? Data { get; set; }

        public DateTimeOffset TimeStamp { get; set; }

        /// <summary>
        /// Same parsing rule as CreateRevisionResult: unrecognised or null status yields Unknown,
        /// case ignored.
        /// </summary>
        public JobState GetState()
        {
            return Enum.TryParse<JobState>(Status, ignoreCase: true, out var state) ? state : JobState.Unknown;
        }
    }
}
