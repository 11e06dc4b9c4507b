namespace Qualeria.Calculation.Common.Contact.Interfaces
{
    public interface IContact
    {
    }
}
