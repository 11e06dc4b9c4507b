/*
 * The columns by which calculation items can be ordered: number, code or name.
 */
namespace Qualeria.SmartKalk.Common.Enums
{
    public enum CalculationItemOrderColumn
    {
        Number, //Klient-id
        Code, //Typkod
        Name
    }
}
