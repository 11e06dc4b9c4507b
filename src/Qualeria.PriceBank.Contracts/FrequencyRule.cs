/*
 * Defines how often a recurring task repeats, with each member a distinct power of two.
 */
namespace Qualeria.PriceBank.Contracts
{
    public enum FrequencyRule
    {
        NotSet = 0,
        Yearly = 1,
       
        Monthly = 2,
       
        Weekly = 4,
       
        EveryNthYear = 8,
       
        EveryNthMonth = 16,
       
        EveryNthWeek = 32
    }
}
