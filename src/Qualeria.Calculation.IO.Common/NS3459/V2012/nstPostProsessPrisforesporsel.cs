namespace Qualeria.Calculation.IO.Common.NS3459.V2012;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstPostProsessPrisforesporsel : nstPost, INS3459PostProsess, INS3459Post, INS3459FellesPost {
    
    private System.Collections.ObjectModel.ObservableCollection<nstModellElementerTypeModell> _modellElementer;
    
    private string _postnr;
    
    private System.Collections.ObjectModel.ObservableCollection<nstPostnrdel> _postnrdeler;
    
    private System.Collections.ObjectModel.ObservableCollection<nstEgenskap> _egenskaper;
    
    private nstKodeProsess _kode;
    
    private nstTilleggskode _tilleggskode;
    
    private nstTekst _overskrift;
    
    private nstTekst _tekst;
    
    private nstTekst _kommentar;
    
    private nstTekst _internKommentar;
    
    private nstPrisinfoPrisforesporsel _prisinfo;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Modell", IsNullable=false)]
    public System.Collections.ObjectModel.ObservableCollection<nstModellElementerTypeModell> ModellElementer {
        get {
            return this._modellElementer;
        }
        set {
			if (ReferenceEquals(this._modellElementer, value)) {
				return;
			}
			if (this._modellElementer == null || !this._modellElementer.Equals(value)) {
                this._modellElementer = value;
                this.OnPropertyChanged("ModellElementer");
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string Postnr {
        get {
            return this._postnr;
        }
        set {
			if (this._postnr == value) {
				return;
			}
			if (this._postnr == null || !this._postnr.Equals(value)) {
                this._postnr = value;
                this.OnPropertyChanged("Postnr");
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Postnrdel", IsNullable=false)]
    public System.Collections.ObjectModel.ObservableCollection<nstPostnrdel> Postnrdeler {
        get {
            return this._postnrdeler;
        }
        set {
			if (ReferenceEquals(this._postnrdeler, value)) {
				return;
			}
			if (this._postnrdeler == null || !this._postnrdeler.Equals(value)) {
                this._postnrdeler = value;
                this.OnPropertyChanged("Postnrdeler");
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
    public System.Collections.ObjectModel.ObservableCollection<nstEgenskap> Egenskaper {
        get {
            return this._egenskaper;
        }
        set {
			if (ReferenceEquals(this._egenskaper, value)) {
				return;
			}
			if (this._egenskaper == null || !this._egenskaper.Equals(value)) {
                this._egenskaper = value;
                this.OnPropertyChanged("Egenskaper");
            }
        }
    }
    
    /// <remarks/>
    public nstKodeProsess Kode {
        get {
            return this._kode;
        }
        set {
			if (ReferenceEquals(this._kode, value)) {
				return;
			}
			if (this._kode == null || !this._kode.Equals(value)) {
                this._kode = value;
                this.OnPropertyChanged("Kode");
            }
        }
    }
    
    /// <remarks/>
    public nstTilleggskode Tilleggskode {
        get {
            return this._tilleggskode;
        }
        set {
			if (ReferenceEquals(this._tilleggskode, value)) {
				return;
			}
			if (this._tilleggskode == null || !this._tilleggskode.Equals(value)) {
                this._tilleggskode = value;
                this.OnPropertyChanged("Tilleggskode");
            }
        }
    }
    
    /// <remarks/>
    public nstTekst Overskrift {
        get {
            return this._overskrift;
        }
        set {
			if (ReferenceEquals(this._overskrift, value)) {
				return;
			}
			if (this._overskrift == null || !this._overskrift.Equals(value)) {
                this._overskrift = value;
                this.OnPropertyChanged("Overskrift");
            }
        }
    }
    
    /// <remarks/>
    public nstTekst Tekst {
        get {
            return this._tekst;
        }
        set {
			if (ReferenceEquals(this._tekst, value)) {
				return;
			}
			if (this._tekst == null || !this._tekst.Equals(value)) {
                this._tekst = value;
                this.OnPropertyChanged("Tekst");
            }
        }
    }
    
    /// <remarks/>
    public nstTekst Kommentar {
        get {
            return this._kommentar;
        }
        set {
			if (ReferenceEquals(this._kommentar, value)) {
				return;
			}
			if (this._kommentar == null || !this._kommentar.Equals(value)) {
                this._kommentar = value;
                this.OnPropertyChanged("Kommentar");
            }
        }
    }
    
    /// <remarks/>
    public nstTekst InternKommentar {
        get {
            return this._internKommentar;
        }
        set {
			if (ReferenceEquals(this._internKommentar, value)) {
				return;
			}
			if (this._internKommentar == null || !this._internKommentar.Equals(value)) {
                this._internKommentar = value;
                this.OnPropertyChanged("InternKommentar");
            }
        }
    }
    
    /// <remarks/>
    public nstPrisinfoPrisforesporsel Prisinfo {
        get {
            return this._prisinfo;
        }
        set {
			if (ReferenceEquals(this._prisinfo, value)) {
				return;
			}
			if (this._prisinfo == null || !this._prisinfo.Equals(value)) {
                this._prisinfo = value;
                this.OnPropertyChanged("Prisinfo");
            }
        }
    }
    
    INS3459PrisInfo INS3459Post.Prisinfo {
        get {
            return this.Prisinfo;
        }
        set {
            this.Prisinfo = (nstPrisinfoPrisforesporsel)value;
        }
    }
    
    INS3459Kode INS3459Post.Kode {
        get {
            return this.Kode;
        }
        set {
            this.Kode = (nstKodeProsess)value;
        }
    }

    public INS3459KodeProsess ProsessKode {
        get { return this.Kode; }
    }

    public nstPostProsessPrisforesporsel() {
        this._prisinfo = new nstPrisinfoPrisforesporsel();
        this._internKommentar = new nstTekst();
        this._kommentar = new nstTekst();
        this._tekst = new nstTekst();
        this._overskrift = new nstTekst();
        this._tilleggskode = new nstTilleggskode();
        this._kode = new nstKodeProsess();
        this._egenskaper = new System.Collections.ObjectModel.ObservableCollection<nstEgenskap>();
        this._postnrdeler = new System.Collections.ObjectModel.ObservableCollection<nstPostnrdel>();
        this._modellElementer = new System.Collections.ObjectModel.ObservableCollection<nstModellElementerTypeModell>();
    }

    private static System.Xml.Serialization.XmlSerializer _serializer;

    public virtual bool ShouldSerializeModellElementer() {
        return (this.ModellElementer != null && this.ModellElementer.Count > 0);
    }

    public virtual bool ShouldSerializePostnrdeler() {
        return (this.Postnrdeler != null && this.Postnrdeler.Count > 0);
    }

    public virtual bool ShouldSerializeEgenskaper() {
        return (this.Egenskaper != null && this.Egenskaper.Count > 0);
    }

    public virtual bool ShouldSerializeKode() {
        return (this._kode != null);
    }

    public virtual bool ShouldSerializeTilleggskode() {
        return (this._tilleggskode != null);
    }

    public virtual bool ShouldSerializeOverskrift() {
        return (this._overskrift != null);
    }

    public virtual bool ShouldSerializeTekst() {
        return (this._tekst != null);
    }

    public virtual bool ShouldSerializeKommentar() {
        return (this._kommentar != null);
    }

    public virtual bool ShouldSerializeInternKommentar() {
        return (this._internKommentar != null);
    }

    public virtual bool ShouldSerializePrisinfo() {
        return (this._prisinfo != null);
    }

    public virtual bool ShouldSerializePostnr() {
        return (string.IsNullOrEmpty(this.Postnr)==false);
    }

    private static System.Xml.Serialization.XmlSerializer SerializerXML {
        get {
			if (_serializer == null) {
			_serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(nstPostProsessPrisforesporsel));
            }

            return _serializer;
        }
    }

    /// <summary>
    /// Serializes current nstPostProsessPrisforesporsel object into an XML document
    /// </summary>
    /// <returns>string XML value</returns>
    public virtual string Serialize() {
        System.IO.StreamReader streamReader = null;
        System.IO.MemoryStream memoryStream = null;
        try {
            memoryStream = new System.IO.MemoryStream();
            System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
            System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, xmlWriterSettings);

            SerializerXML.Serialize(xmlWriter, this);
            memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
            streamReader = new System.IO.StreamReader(memoryStream);
            return streamReader.ReadToEnd();
        }
        finally {
            if ((streamReader != null)) {
                streamReader.Dispose();
            }
            if ((memoryStream != null)) {
                memoryStream.Dispose();
            }
        }
    }
    
    /// <summary>
    /// Deserializes workflow markup into an nstPostProsessPrisforesporsel object
    /// </summary>
    /// <param name="input">string workflow markup to deserialize</param>
    /// <param name="obj">Output nstPostProsessPrisforesporsel object</param>
    /// <param name="exception">output Exception value if deserialize failed</param>
    /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
    public static bool Deserialize(string input, out nstPostProsessPrisforesporsel obj, out System.Exception exception) {
        exception = null;
        obj = null;
        try {
            obj = Deserialize(input);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }

    public static bool Deserialize(string input, out nstPostProsessPrisforesporsel obj) {
        System.Exception exception = null;
        return Deserialize(input, out obj, out exception);
    }

    public static nstPostProsessPrisforesporsel Deserialize(string input) {
        System.IO.StringReader stringReader = null;
        try {
            stringReader = new System.IO.StringReader(input);
            return ((nstPostProsessPrisforesporsel)(SerializerXML.Deserialize(System.Xml.XmlReader.Create(stringReader))));
        }
        finally {
            if ((stringReader != null)) {
                stringReader.Dispose();
            }
        }
    }
    
    /// <summary>
    /// Deserializes workflow markup into an nstPostProsessPrisforesporsel object
    /// </summary>
    /// <param name="s">Stream object to deserialize</param>
    /// <returns>nstPostProsessPrisforesporsel object</returns>
    public static nstPostProsessPrisforesporsel Deserialize(System.IO.Stream s) {
        return ((nstPostProsessPrisforesporsel)(SerializerXML.Deserialize(s)));
    }
    
    /// <summary>
    /// Serializes current nstPostProsessPrisforesporsel object into file
    /// </summary>
    /// <param name="fileName">full path of outupt xml file</param>
    /// <param name="exception">output Exception value if failed</param>
    /// <returns>true if can serialize and save into file; otherwise, false</returns>
    public virtual bool SaveToFile(string fileName, out System.Exception exception) {
        exception = null;
        try {
            SaveToFile(fileName);
            return true;
        }
        catch (System.Exception e) {
            exception = e;
            return false;
        }
    }

    public virtual void SaveToFile(string fileName) {
        System.IO.StreamWriter streamWriter = null;
        try {
            string xmlString = Serialize();
            System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
            streamWriter = xmlFile.CreateText();
            streamWriter.WriteLine(xmlString);
            streamWriter.Close();
        }
        finally {
            if ((streamWriter != null)) {
                streamWriter.Dispose();
            }
        }
    }
    
    /// <summary>
    /// Deserializes xml markup from file into an nstPostProsessPrisforesporsel object
    /// </summary>
    /// <param name="fileName">string xml file to load and deserialize</param>
    /// <param name="obj">Output nstPostProsessPrisforesporsel object</param>
    /// <param name="exception">output Exception value if deserialize failed</param>
    /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
    public static bool LoadFromFile(string fileName, out nstPostProsessPrisforesporsel obj, out System.Exception exception) {
        exception = null;
        obj = null;
        try {
            obj = LoadFromFile(fileName);
            return true;
        }
        catch (System.Exception ex) {
            exception = ex;
            return false;
        }
    }

    public static bool LoadFromFile(string fileName, out nstPostProsessPrisforesporsel obj) {
        System.Exception exception = null;
        return LoadFromFile(fileName, out obj, out exception);
    }

    public static nstPostProsessPrisforesporsel LoadFromFile(string fileName) {
        System.IO.FileStream file = null;
        System.IO.StreamReader sr = null;
        try {
            file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            sr = new System.IO.StreamReader(file);
            string xmlString = sr.ReadToEnd();
            sr.Close();
            file.Close();
            return Deserialize(xmlString);
        }
        finally {
            if ((file != null)) {
                file.Dispose();
            }
            if ((sr != null)) {
                sr.Dispose();
            }
        }
    }
}
