namespace Qualeria.Ecommerce.Dtos
{
    /// <summary>
    /// Represents an End-Customer project - not a Qualeria Nett project.
    /// There is no connection between QualeriaNett projects and EdiProjects
    /// </summary>
    public class EdiProjectDTO
    {
        /// <summary>
        /// Id is a non-nullable string with no initializer, so it starts as null until it is set.
        /// </summary>
        public string Id { get; set; }
        public string? ExternalId { get; set;  } 
        public string Name { get; set; } = null!;
        public string? StreetAddress { get; set; }
        public string? Address2 { get; set; }
        public string? PostalCode { get; set; }
        public string? City { get; set; }
        public string? ExpirationDate { get; set; }
        public string? ContactPerson { get; set; }
        public string? ContactPersonEMail { get; set; }
        public string? ContactPersonMobile { get; set; }

        /// <summary>
        /// ExternalId is shown first when present, with Id in brackets. An example is "X1 (42) -
        /// Hall". With no ExternalId the result is "42 - Hall".
        /// </summary>
        public string DisplayName
        {
            get
            {
                // A null ExternalId and an empty one are treated the same way.
                if(string.IsNullOrEmpty(ExternalId))
                    return $"{Id} - {Name}";
                return $"{ExternalId} ({Id}) - {Name}";
            }
        }
    }
}
