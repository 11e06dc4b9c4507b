namespace Qualeria.Calculation.IO.Common.NS3459.V2012
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Xml.Serialization;

    public enum NS3459ProjectType { Unknown, ProjectData, Tender, Quotation, AccountSettlement }

    /// <summary>
    /// Base of the post classes: raises PropertyChanged for the setters of its subclasses.
    /// </summary>
    [XmlType(Namespace = "http://www.standard.no/ns3459")]
    public class nstPost : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    [XmlType(Namespace = "http://www.standard.no/ns3459")]
    public class nstPrisinfo : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    [XmlType(Namespace = "http://www.standard.no/ns3459")]
    public class nstProsjekt : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// An NS-code post of a tender; nstInnholdNSPrisforesporselPost adds the interface members.
    /// </summary>
    [XmlType(Namespace = "http://www.standard.no/ns3459")]
    public class nstPostNSPrisforesporsel : nstPost {
        [XmlArrayItem("Modell", IsNullable = false)]
        public ObservableCollection<nstModellElementerTypeModell> ModellElementer { get; set; }
        [XmlElement(DataType = "normalizedString")]
        public string Postnr { get; set; }
        [XmlArrayItem("Postnrdel", IsNullable = false)]
        public ObservableCollection<nstPostnrdel> Postnrdeler { get; set; }
        [XmlArrayItem("Egenskap", IsNullable = false)]
        public ObservableCollection<nstEgenskap> Egenskaper { get; set; }
        public nstKodeNS Kode { get; set; } = new nstKodeNS();
        public nstTilleggskode Tilleggskode { get; set; } = new nstTilleggskode();
        public nstTekst Tekst { get; set; } = new nstTekst();
        public nstTekst Kommentar { get; set; } = new nstTekst();
        public nstTekst InternKommentar { get; set; } = new nstTekst();
        public nstPrisinfoPrisforesporsel Prisinfo { get; set; } = new nstPrisinfoPrisforesporsel();
    }

    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstTekst { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstTilleggskode { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstEgenskap { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstPostnrdel { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstProsjektdeltaker { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstAnbyder { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstPostnrplan { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstKodeNS : INS3459Kode { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstKodeProsess : INS3459KodeProsess { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstDelmengde { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstDelmengdeProsjektdata : nstDelmengde { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstAvgift { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstAvgiftProsjektdata { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstAnbyderpris { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstModellElementerTypeModell { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstModellerTypeModell { }
    [XmlType(Namespace = "http://www.standard.no/ns3459")] public class nstGenerelt { }

    /// <summary>
    /// Settlement document; its project is process based.
    /// </summary>
    [XmlType(Namespace = "http://www.standard.no/ns3459")]
    public class nstAvregning : INS3459Root {
        [XmlElement("ProsjektProsess", typeof(nstProsjektProsessAvregning))]
        public nstProsjekt Item { get; set; }
        public INS3459Prosjekt Prosjekt => Item as INS3459Prosjekt;
        public void SetProsjekt(INS3459Prosjekt prosjekt) =>
            Item = prosjekt as nstProsjektProsessAvregning ?? throw new InvalidCastException("Invalid project type for this file");
    }

    /// <summary>
    /// Tender document, with an NS-based or a process-based project.
    /// </summary>
    [XmlType(Namespace = "http://www.standard.no/ns3459")]
    public class nstPrisforesporsel : INS3459Root {
        [XmlElement("ProsjektNS", typeof(nstProsjektNSPrisforesporsel))]
        [XmlElement("ProsjektProsess", typeof(nstProsjektProsessPrisforesporsel))]
        public nstProsjekt Item { get; set; }
        public INS3459Prosjekt Prosjekt => Item as INS3459Prosjekt;
        public void SetProsjekt(INS3459Prosjekt prosjekt) =>
            Item = prosjekt is nstProsjektNSPrisforesporsel or nstProsjektProsessPrisforesporsel ? (nstProsjekt)prosjekt : throw new InvalidCastException("Invalid project type for this file");
    }

    /// <summary>
    /// Quotation document, with an NS-based or a process-based project.
    /// </summary>
    [XmlType(Namespace = "http://www.standard.no/ns3459")]
    public class nstPristilbud : INS3459Root {
        [XmlElement("ProsjektNS", typeof(nstProsjektNSPristilbud))]
        [XmlElement("ProsjektProsess", typeof(nstProsjektProsessPristilbud))]
        public nstProsjekt Item { get; set; }
        public INS3459Prosjekt Prosjekt => Item as INS3459Prosjekt;
        public void SetProsjekt(INS3459Prosjekt prosjekt) =>
            Item = prosjekt is nstProsjektNSPristilbud or nstProsjektProsessPristilbud ? (nstProsjekt)prosjekt : throw new InvalidCastException("Invalid project type for this file");
    }

    public interface INS3459Root {
        INS3459Prosjekt Prosjekt { get; }
        void SetProsjekt(INS3459Prosjekt prosjekt);
    }

    public interface INS3459Post {
        string Postnr { get; set; }
        INS3459Kode Kode { get; set; }
        INS3459PrisInfo Prisinfo { get; set; }
    }

    public interface INS3459FellesPost {
        ObservableCollection<nstPostnrdel> Postnrdeler { get; set; }
        ObservableCollection<nstEgenskap> Egenskaper { get; set; }
        nstTilleggskode Tilleggskode { get; set; }
        nstTekst Tekst { get; set; }
        nstTekst Kommentar { get; set; }
        nstTekst InternKommentar { get; set; }
    }

    public interface INS3459PostProsess {
        INS3459KodeProsess ProsessKode { get; }
        nstTekst Overskrift { get; set; }
    }

    public interface INS3459Kode { }

    public interface INS3459KodeProsess : INS3459Kode { }

    public interface INS3459Prosjekt {
        string Navn { get; set; }
        string Beskrivelse { get; set; }
        string Valuta { get; set; }
        ObservableCollection<nstProsjektdeltaker> Prosjektdeltakere { get; set; }
        ObservableCollection<nstAnbyder> Anbydere { get; set; }
        nstPostnrplan Postnrplan { get; set; }
        ObservableCollection<nstEgenskap> Egenskaper { get; set; }
        IEnumerable<INS3459Post> Posts { get; }
        void AddPost(INS3459Post post);
    }

    public interface INS3459ProsjektProsess {
        string Byggesakspart { get; set; }
        string Kontraktsnr { get; set; }
        string Prosjektnr { get; set; }
        DateTime PeriodeStart { get; set; }
        DateTime PeriodeSlutt { get; set; }
    }

    public interface INS3459ProsjektAvregning {
        INS3459InnholdAvregning Avregning { get; }
    }

    public interface INS3459InnholdAvregning {
        DateTime Avregningsdato { get; set; }
    }

    public interface INS3459PrisInfo {
        ObservableCollection<nstDelmengde> Delmengder { get; set; }
        string Enhet { get; set; }
        decimal Mengde { get; set; }
    }

    public interface INS3459PrisInfoOptional {
        bool Opsjon { get; set; }
    }

    public interface INS3459PrisInfoExtras {
        decimal Enhetspris { get; set; }
        decimal Sum { get; set; }
    }

    public interface INS3459PrisInfoInstallmentNote {
        decimal UtfortMengde { get; set; }
        decimal UtfortSum { get; set; }
        ObservableCollection<nstAvgift> UtfortAvgifter { get; set; }
    }
}
