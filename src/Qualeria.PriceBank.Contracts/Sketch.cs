/*
 * Serializable image payload: an id paired with the raw sketch bytes.
 */
using System;
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class Sketch
    {
        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public byte[] SketchBytes { get; set; }
    }
}
