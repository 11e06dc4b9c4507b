/*
 * Single-character codes distinguishing item kinds: root, group, element, post, description,
 * resource.
 */
namespace Qualeria.SmartKalk.Common.Enums;

public class ItemType
{
    public const char ROOT = 'C';

    public const char GROUP = 'G';

    public const char ELEMENT = 'E';

    public const char POST = 'P';

    public const char DESCRIPTION = 'D';

    public const char RESOURCE = 'R';
}
