/*
 * Element and element-group data in full and short forms, plus the name/value pairs that attach
 * dynamic properties to them. Element and ElementGroup hold nested BuildingPart objects.
 * ElementGroupShort flattens that part into the BuildingPartCode and BuildingPartName strings for
 * search lists. Prices are nullable decimals, so an unpriced item stays null instead of 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

 namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class Element
    {
        [DataMember]
        public Guid Id { get; set; }
        
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Number { get; set; }

        [DataMember]
        public Guid? UnitID { get; set; }

        [DataMember]
        public string UnitName { get; set; }

        [DataMember]
        public AdjustmentFactor AdjustmentFactor { get; set; }

        /// <summary>
        /// Element keeps both UnitPrice and Price, and neither is computed here. Any relation
        /// between them comes from whoever fills the object.
        /// </summary>
        [DataMember]
        public decimal? UnitPrice { get; set; }

        [DataMember]
        public decimal? Price { get; set; }

        [DataMember]
        public string Dimension { get; set; }

        [DataMember]
        public string Keywords { get; set; }

        [DataMember]
        public Guid? SketchID { get; set; }

        [DataMember]
        public string NS8360Code { get; set; }

        [DataMember]
        public BuildingPart BuildingPart { get; set; }

        [DataMember]
        public List<DynamicPropertyConnection> DynamicProperties { get; set; }
    }


    /// <summary>
    /// Group of elements with its own unit, building part and type. UValue, FireClass and
    /// SoundReduction are plain strings, so no number format or unit is enforced on them.
    /// </summary>
    [DataContract]
    public class ElementGroup
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Number { get; set; }

        [DataMember]
        public Guid? UnitID { get; set; }

        [DataMember]
        public string UnitName { get; set; }

        [DataMember]
        public BuildingPart BuildingPart { get; set; }

        [DataMember]
        public BuildingType BuildingType { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string NS8360Code { get; set; }

        [DataMember]
        public decimal? Price { get; set; }

        [DataMember]
        public string Dimension { get; set; }

        [DataMember]
        public List<DynamicPropertyConnection> DynamicProperties { get; set; }

        [DataMember]
        public string UValue { get; set; }

        [DataMember]
        public string FireClass { get; set; }

        [DataMember]
        public string SoundReduction { get; set; }
    }

    [DataContract]
    public class ElementGroupSearchResult
    {
        [DataMember]
        public List<ElementGroupShort> SearchResult { get; set; }

        /// <summary>
        /// Independent of SearchResult.Count, since nothing here keeps the two in step.
        /// </summary>
        [DataMember]
        public int TotalResult { get; set; }
    }

    [DataContract]
    public class ElementGroupShort
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Number { get; set; }

        [DataMember]
        public string UnitName { get; set; }

        [DataMember]
        public BuildingType BuildingType { get; set; }

        [DataMember]
        public string BuildingPartCode { get; set; }

        [DataMember]
        public string BuildingPartName { get; set; }

        [DataMember]
        public decimal? Price { get; set; }

        [DataMember]
        public string NS8360Code { get; set; }

        [DataMember]
        public string Dimension { get; set; }

        [DataMember]
        public List<DynamicPropertyConnection> DynamicProperties { get; set; }
    }

    /// <summary>
    /// Has no DataContract attribute, so DataContractSerializer writes all its public read-write
    /// properties. ID and DynamicPropertyId are separate keys, and Value is always a string
    /// whatever the property holds.
    /// </summary>
    public class DynamicPropertyConnection
    {
        public Guid ID { get; set; }

        public Guid DynamicPropertyId { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
