/*
 * Gathers how a supplier's price and discount files are located, read and imported: column
 * positions, delimiter and text separator, encoding, decimal places, import switches, file names
 * and one download location for each of the two files.
 */
namespace Qualeria.Ecommerce.Dtos
{
    public class PriceFileSettingsDTO
    {
        /// <summary>
        /// ColumnSettings, Delimiter, TextSeparator and both download locations start out null
        /// despite their non-nullable types, so they must be assigned before a reader uses them.
        /// </summary>
        public ColumnSettings ColumnSettings { get; set; } = null!;

        /// <summary>
        /// The number of decimal places to use when converting floating-point
        /// values (from the IIdataAccess of the price file) to decimal
        /// </summary>
        public int DecimalPlaces { get; set; }
        /// <summary>
        /// DiscountType, FileType and ArticleNumberType are plain ints, so any integer is accepted
        /// here.
        /// </summary>
        public int DiscountType { get; set; }
        public bool ImportFirstLine { get; set; }
        public bool VerifiedNelfo { get; set; }
        public bool UpdateOnly { get; set; }
        public bool OnlyNewForSupplier { get; set; }
        public bool ReplaceArticleName { get; set; }
        public string Delimiter { get; set; } = null!;
        public string TextSeparator { get; set; } = null!;
        public bool OnlySelectedGroups { get; set; }
        public string? ImportFileName { get; set; }
        public string? DiscountFileName { get; set; }
        public int FileType { get; set; }
        /// <summary>
        /// The encoding is kept by name as a string, not as an Encoding object.
        /// </summary>
        public string? EncodingName { get; set; }
        public int ArticleNumberType { get; set; }
        public string? FileFormatName { get; set; }
        public DownloadLocation PriceFileDownloadLocation { get; set; } = null!;
        public DownloadLocation DiscountFileDownloadLocation { get; set; } = null!;
    }
}
