using System;

namespace Qualeria.PriceBank
{
    /// <summary>
    /// Representerer et element i faktoren for mengdejustering.
    /// </summary>
    public class AdjustmentFactorItem
    {
        /// <summary>
        /// Hele belop
        /// </summary>
        public int Amount { get; set; }
        /// <summary>
        /// Faktor som skal benyttes for å skalere prisen.
        /// </summary>
        public double Factor { get; set; }

        public override string ToString()
        {
            return string.Format("{0}: {1:N2}", this.Amount, this.Factor);
        }

        /// <summary>
        /// Two items are equal when their Amount matches, whatever their Factor, so a set or
        /// Distinct keeps only one factor per amount threshold.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as AdjustmentFactorItem;
            if(other != null)
            {
                return other.Amount.Equals(this.Amount);
            }
            return false;
        }

        /// <summary>
        /// Hashes Amount alone so that it agrees with Equals; hashing Factor as well would split
        /// equal items into different buckets.
        /// </summary>
        public override int GetHashCode()
        {
            return Amount.GetHashCode();
        }
    }
}
