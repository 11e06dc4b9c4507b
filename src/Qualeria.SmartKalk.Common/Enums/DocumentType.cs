/*
 * The kinds of stored documents, from templates to attachments and uploaded images.
 */
namespace Qualeria.SmartKalk.Common.Enums;

public enum DocumentType
{
    SystemTemplate,
    UserTemplate,
    CommonDocument,
    Attachment,
    UploadedImage,
    ConsortiumTemplate,
}
