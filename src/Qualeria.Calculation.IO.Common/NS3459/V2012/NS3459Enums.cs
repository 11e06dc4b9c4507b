namespace Qualeria.Calculation.IO.Common.NS3459.V2012
{
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nsePostnrdeltype {
        
        Fagkapittel,
        
        Bygningsdel,
        
        Hovedlopenr,
        
        Underlopenr,
        
        Hovedgruppe,
        
        Undergruppe,
        
        Sted,
        
        Element,
        
        Prosess,
        
        RekvID,
        
        Type1,
        
        Type2,
        
        Type3,
        
        Type4,
        
        Type5,
        
        Type6,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nseRolletype {
        
        Udefinert,
        
        Oppdragsgiver,
        
        Arkitekt,
        
        Landskapsarkitekt,
        
        Interiorarkitekt,
        
        BygtekIng,
        
        GeotekIng,
        
        ElektroIng,
        
        VvsIng,
        
        Prosjektleder,
        
        Byggeleder,
        
        Anleggsleder,
        
        Kontaktperson,
        
        Tiltakshaver,
        
        AnsvSoker,
        
        AnsvProsjekterende,
        
        AnsvUtforende,
        
        AnsvKontrollerende,
        
        GodkjMyndighet,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nseStruktur {
        
        Flat,
        
        Hierarkisk,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nseTekstformat {
        
        Uformatert,
        
        RTF,
        
        HTML,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nseVersjon {
        
        [System.Xml.Serialization.XmlEnumAttribute("2012")]
        [System.Runtime.Serialization.EnumMember(Value="2012")]
        Item2012,
        
        [System.Xml.Serialization.XmlEnumAttribute("2023")]
        [System.Runtime.Serialization.EnumMember(Value="2023")]
        Item2023,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstAndreKravJaTekst {
        
        [System.Xml.Serialization.XmlEnumAttribute("Andre krav:")]
        [System.Runtime.Serialization.EnumMember(Value="Andre krav:")]
        Andrekrav,
        
        [System.Xml.Serialization.XmlEnumAttribute("Andre krav på elementnivå:")]
        [System.Runtime.Serialization.EnumMember(Value="Andre krav på elementnivå:")]
        Andrekravpåelementnivå,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstAndreKravNeiTekst {
        
        [System.Xml.Serialization.XmlEnumAttribute("Andre krav: Nei")]
        [System.Runtime.Serialization.EnumMember(Value="Andre krav: Nei")]
        AndrekravNei,
        
        [System.Xml.Serialization.XmlEnumAttribute("Andre krav på elementnivå: Nei")]
        [System.Runtime.Serialization.EnumMember(Value="Andre krav på elementnivå: Nei")]
        AndrekravpåelementnivåNei,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravAGruppe {
        
        [System.Xml.Serialization.XmlEnumAttribute("a)")]
        [System.Runtime.Serialization.EnumMember(Value="a)")]
        a,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravAOverskrift {
        
        [System.Xml.Serialization.XmlEnumAttribute("Omfang og prisgrunnlag")]
        [System.Runtime.Serialization.EnumMember(Value="Omfang og prisgrunnlag")]
        Omfangogprisgrunnlag,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravBGruppe {
        
        [System.Xml.Serialization.XmlEnumAttribute("b)")]
        [System.Runtime.Serialization.EnumMember(Value="b)")]
        b,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravBOverskrift {
        
        Materialer,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravCGruppe {
        
        [System.Xml.Serialization.XmlEnumAttribute("c)")]
        [System.Runtime.Serialization.EnumMember(Value="c)")]
        c,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravCOverskrift {
        
        Utførelse,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravDGruppe {
        
        [System.Xml.Serialization.XmlEnumAttribute("d)")]
        [System.Runtime.Serialization.EnumMember(Value="d)")]
        d,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravDOverskrift {
        
        Toleranser,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravEGruppe {
        
        [System.Xml.Serialization.XmlEnumAttribute("e)")]
        [System.Runtime.Serialization.EnumMember(Value="e)")]
        e,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravEOverskrift {
        
        [System.Xml.Serialization.XmlEnumAttribute("Prøving, kontroll")]
        [System.Runtime.Serialization.EnumMember(Value="Prøving, kontroll")]
        Prøvingkontroll,
        
        [System.Xml.Serialization.XmlEnumAttribute("Prøving og kontroll")]
        [System.Runtime.Serialization.EnumMember(Value="Prøving og kontroll")]
        Prøvingogkontroll,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravXGruppe {
        
        [System.Xml.Serialization.XmlEnumAttribute("x)")]
        [System.Runtime.Serialization.EnumMember(Value="x)")]
        x,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravXOverskrift {
        
        Mengderegler,
    }
}
