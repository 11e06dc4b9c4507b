namespace Qualeria.Calculation.IO.Common.NS3459.V2012 {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System;
    using System.Collections.ObjectModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostNSPristilbud : nstPost, INS3459Post, INS3459FellesPost {
        
        private string _postnr;
        
        private System.Collections.ObjectModel.ObservableCollection<nstPostnrdel> _postnrdeler;
        
        private System.Collections.ObjectModel.ObservableCollection<nstEgenskap> _egenskaper;
        
        private nstKodeNS _kode;
        
        private nstTilleggskode _tilleggskode;
        
        private nstTekst _tekst;
        
        private nstTekst _kommentar;
        
        private nstTekst _internKommentar;
        
        private nstPrisinfoPristilbud _prisinfo;
        
        private static System.Xml.Serialization.XmlSerializer _serializer;
        
        public nstPostNSPristilbud() {
            this._prisinfo = new nstPrisinfoPristilbud();
            this._internKommentar = new nstTekst();
            this._kommentar = new nstTekst();
            this._tekst = new nstTekst();
            this._tilleggskode = new nstTilleggskode();
            this._kode = new nstKodeNS();
            this._egenskaper = new System.Collections.ObjectModel.ObservableCollection<nstEgenskap>();
            this._postnrdeler = new System.Collections.ObjectModel.ObservableCollection<nstPostnrdel>();
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        INS3459PrisInfo INS3459Post.Prisinfo {
            get {
                return this.Prisinfo;
            }
            set {
                this.Prisinfo = ((nstPrisinfoPristilbud)(value));
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        INS3459Kode INS3459Post.Kode {
            get {
                return this.Kode;
            }
            set {
                this.Kode = ((nstKodeNS)(value));
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Postnr {
            get {
                return this._postnr;
            }
            set {
                if ((object.ReferenceEquals(this._postnr, value) != true)) {
                    if (((this._postnr == null) 
                                || (this._postnr.Equals(value) != true))) {
                        this._postnr = value;
                        this.OnPropertyChanged("Postnr");
                    }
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
                if ((object.ReferenceEquals(this._postnrdeler, value) != true)) {
                    if (((this._postnrdeler == null) 
                                || (this._postnrdeler.Equals(value) != true))) {
                        this._postnrdeler = value;
                        this.OnPropertyChanged("Postnrdeler");
                    }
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
                if ((object.ReferenceEquals(this._egenskaper, value) != true)) {
                    if (((this._egenskaper == null) 
                                || (this._egenskaper.Equals(value) != true))) {
                        this._egenskaper = value;
                        this.OnPropertyChanged("Egenskaper");
                    }
                }
            }
        }

        /// <remarks/>
        public nstKodeNS Kode {
            get {
                return this._kode;
            }
            set {
                if ((object.ReferenceEquals(this._kode, value) != true)) {
                    if (((this._kode == null) 
                                || (this._kode.Equals(value) != true))) {
                        this._kode = value;
                        this.OnPropertyChanged("Kode");
                    }
                }
            }
        }

        /// <remarks/>
        public nstTilleggskode Tilleggskode {
            get {
                return this._tilleggskode;
            }
            set {
                if ((object.ReferenceEquals(this._tilleggskode, value) != true)) {
                    if (((this._tilleggskode == null) 
                                || (this._tilleggskode.Equals(value) != true))) {
                        this._tilleggskode = value;
                        this.OnPropertyChanged("Tilleggskode");
                    }
                }
            }
        }

        /// <remarks/>
        public nstTekst Tekst {
            get {
                return this._tekst;
            }
            set {
                if ((object.ReferenceEquals(this._tekst, value) != true)) {
                    if (((this._tekst == null) 
                                || (this._tekst.Equals(value) != true))) {
                        this._tekst = value;
                        this.OnPropertyChanged("Tekst");
                    }
                }
            }
        }

        /// <remarks/>
        public nstTekst Kommentar {
            get {
                return this._kommentar;
            }
            set {
                if ((object.ReferenceEquals(this._kommentar, value) != true)) {
                    if (((this._kommentar == null) 
                                || (this._kommentar.Equals(value) != true))) {
                        this._kommentar = value;
                        this.OnPropertyChanged("Kommentar");
                    }
                }
            }
        }

        /// <remarks/>
        public nstTekst InternKommentar {
            get {
                return this._internKommentar;
            }
            set {
                if ((object.ReferenceEquals(this._internKommentar, value) != true)) {
                    if (((this._internKommentar == null) 
                                || (this._internKommentar.Equals(value) != true))) {
                        this._internKommentar = value;
                        this.OnPropertyChanged("InternKommentar");
                    }
                }
            }
        }

        /// <remarks/>
        public nstPrisinfoPristilbud Prisinfo {
            get {
                return this._prisinfo;
            }
            set {
                if ((object.ReferenceEquals(this._prisinfo, value) != true)) {
                    if (((this._prisinfo == null) 
                                || (this._prisinfo.Equals(value) != true))) {
                        this._prisinfo = value;
                        this.OnPropertyChanged("Prisinfo");
                    }
                }
            }
        }

        public virtual bool ShouldSerializePostnrdeler() {
            return ((this.Postnrdeler != null) 
                        && (this.Postnrdeler.Count > 0));
        }

        public virtual bool ShouldSerializeEgenskaper() {
            return ((this.Egenskaper != null) 
                        && (this.Egenskaper.Count > 0));
        }
        
        public virtual bool ShouldSerializeKode() {
            return (this._kode != null);
        }
        
        public virtual bool ShouldSerializeTilleggskode() {
            return (this._tilleggskode != null);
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

        public virtual bool ShouldSerializePostnr()
        {
            return !string.IsNullOrEmpty(this.Postnr);
        }

        /// <summary>
        /// Serializes current nstPostNSPristilbud object into an XML document
        /// </summary>
        /// <returns>string XML value</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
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
        /// Deserializes workflow markup into an nstPostNSPristilbud object
        /// </summary>
        /// <param name="input">string workflow markup to deserialize</param>
        /// <param name="obj">Output nstPostNSPristilbud object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public static bool Deserialize(string input, out nstPostNSPristilbud obj, out System.Exception exception) {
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
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public static bool Deserialize(string input, out nstPostNSPristilbud obj) {
            System.Exception exception = null;
            return Deserialize(input, out obj, out exception);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public static nstPostNSPristilbud Deserialize(string input) {
            System.IO.StringReader stringReader = null;
            try {
                stringReader = new System.IO.StringReader(input);
                return ((nstPostNSPristilbud)(SerializerXML.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
            finally {
                if ((stringReader != null)) {
                    stringReader.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Deserializes workflow markup into an nstPostNSPristilbud object
        /// </summary>
        /// <param name="s">Stream to read the object data from</param>
        /// <returns>The newly deserialized nstPostNSPristilbud object</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public static nstPostNSPristilbud Deserialize(System.IO.Stream s) {
            return ((nstPostNSPristilbud)(SerializerXML.Deserialize(s)));
        }
        
        /// <summary>
        /// Saves the current nstPostNSPristilbud object into an file.
        /// </summary>
        /// <param name="fileName">full name of the file.</param>
        /// <param name="exception">output Exception value if failed</param>
        /// <returns>true if can serialize and save into file; otherwise, false.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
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
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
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
        /// Load the workflow markup from file and Deserializes workflow markup into an nstPostNSPristilbud object
        /// </summary>
        /// <param name="fileName">Full file name to load</param>
        /// <param name="obj">Output nstPostNSPristilbud object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this XmlSerializer can load and deserialize the object; otherwise, false</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public static bool LoadFromFile(string fileName, out nstPostNSPristilbud obj, out System.Exception exception) {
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
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public static bool LoadFromFile(string fileName, out nstPostNSPristilbud obj) {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public static nstPostNSPristilbud LoadFromFile(string fileName) {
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
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        private static System.Xml.Serialization.XmlSerializer SerializerXML {
            get {
                if ((_serializer == null)) {
                    _serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(nstPostNSPristilbud));
                }
                return _serializer;
            }
        }
    }
}
