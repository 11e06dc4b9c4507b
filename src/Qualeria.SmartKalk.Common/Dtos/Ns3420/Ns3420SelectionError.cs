namespace Qualeria.SmartKalk.Common.Dtos.Ns3420;

/// <summary>
/// Error codes returned from NS3420 post selection validation.
/// </summary>
public enum Ns3420SelectionError
{
    /// <summary>Invalid calculation item book value (not Material, Timework, or Timework-Material).</summary>
    InvalidBook = 0,

    /// <summary>Invalid calculation item code value (multiple codes or multiple 72-character codes).</summary>
    InvalidCode = 1,

    /// <summary>Invalid calculation item heading value (multiple codes or multiple 72-character codes).</summary>
    InvalidHeading = 2,

    /// <summary>Incorrect calculation item code length (not 0, 13, or 72).</summary>
    IncorrectCodeLength = 3,

    /// <summary>No detail with matching params exists.</summary>
    DetailNotFound = 4,

    /// <summary>No matrix item matching the selected criteria exists.</summary>
    MatrixSelectionNotFound = 5,

    /// <summary>Matrix item heading does not match source post.</summary>
    MatrixHeadingDifferent = 6,

    /// <summary>No matrix selection has been made when one is required.</summary>
    MissingMatrixSelection = 7,

    /// <summary>Other text is required but not provided.</summary>
    MissingOtherText = 8,

    /// <summary>Keyword selection is required but not provided.</summary>
    MissingKeywordSelection = 9,

    /// <summary>Demand group code is unknown.</summary>
    UnknownDemandGroup = 10,

    /// <summary>Hierarchical resources are not supported.</summary>
    HierarchicalNotSupported = 11,

    /// <summary>No book id prefixes the code, or no code was given.</summary>
    BookNotFound = 12,

    /// <summary>No heading of the book matches the code.</summary>
    HeadingNotFound = 13,

    /// <summary>Book E codes can be imported but not composed.</summary>
    BookEIsImportOnly = 14,

    /// <summary>The detail's column letters do not match its column count.</summary>
    MatrixSelectionCountMismatch = 15
}
