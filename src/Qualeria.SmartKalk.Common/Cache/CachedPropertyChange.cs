/*
 * Holds the old and new values of a property of any type T, which the constructor sets together.
 */
namespace Qualeria.SmartKalk.Common.Cache;

public class CachedPropertyChange<T>
{
    public CachedPropertyChange(T oldValue, T newValue)
    {
        OldValue = oldValue;
        NewValue = newValue;
    }

    public T OldValue { get; set; }
    public T NewValue { get; set; }
}
