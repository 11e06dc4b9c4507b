namespace Qualeria.Calculation.IO.Common.NS3459.V2012 {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Diagnostics;
    using System;
    
    /// <summary>
    /// Tilbud på arbeider eller masseoppgave
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstProsjektNSPristilbud : nstProsjekt, INS3459Prosjekt {
        
        private string _navn;
        
        private string _beskrivelse;
        
        private string _valuta;
        
        private System.Collections.ObjectModel.ObservableCollection<nstProsjektdeltaker> _prosjektdeltakere;
        
        private System.Collections.ObjectModel.ObservableCollection<nstAnbyder> _anbydere;
        
        private nstPostnrplan _postnrplan;
        
        private System.Collections.ObjectModel.ObservableCollection<nstEgenskap> _egenskaper;
        
        private System.Collections.ObjectModel.ObservableCollection<nstPostNSPristilbud> _poster;
        
        private static System.Xml.Serialization.XmlSerializer _serializer;
        
        public IEnumerable<INS3459Post> Posts
        { get {
            foreach (nstPostNSPristilbud t in Poster) {
                yield return t;
            }
        } }
        
        public void AddPost(INS3459Post post) {
            Poster.Add((nstPostNSPristilbud)post);
        }
        
        public nstProsjektNSPristilbud() {
            _poster = new System.Collections.ObjectModel.ObservableCollection<nstPostNSPristilbud>();
            _egenskaper = new System.Collections.ObjectModel.ObservableCollection<nstEgenskap>();
            _postnrplan = new nstPostnrplan();
            _anbydere = new System.Collections.ObjectModel.ObservableCollection<nstAnbyder>();
            _prosjektdeltakere = new System.Collections.ObjectModel.ObservableCollection<nstProsjektdeltaker>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return _navn;
            }
            set {
                if ((_navn == value)) {
                    return;
                }
                if ((((_navn != null) 
                            && _navn.Equals(value)) 
                            != true)) {
                    _navn = value;
                    this.OnPropertyChanged("Navn");
                }
            }
        }
        
        public string Beskrivelse {
            get {
                return _beskrivelse;
            }
            set {
                if ((_beskrivelse == value)) {
                    return;
                }
                if ((((_beskrivelse != null) 
                            && _beskrivelse.Equals(value)) 
                            != true)) {
                    _beskrivelse = value;
                    this.OnPropertyChanged("Beskrivelse");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return _valuta;
            }
            set {
                if ((_valuta == value)) {
                    return;
                }
                if ((((_valuta != null) 
                            && _valuta.Equals(value)) 
                            != true)) {
                    _valuta = value;
                    this.OnPropertyChanged("Valuta");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return _prosjektdeltakere;
            }
            set {
                if ((_prosjektdeltakere == value)) {
                    return;
                }
                if ((((_prosjektdeltakere != null) 
                            && _prosjektdeltakere.Equals(value)) 
                            != true)) {
                    _prosjektdeltakere = value;
                    this.OnPropertyChanged("Prosjektdeltakere");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<nstAnbyder> Anbydere {
            get {
                return _anbydere;
            }
            set {
                if ((_anbydere == value)) {
                    return;
                }
                if ((((_anbydere != null) 
                            && _anbydere.Equals(value)) 
                            != true)) {
                    _anbydere = value;
                    this.OnPropertyChanged("Anbydere");
                }
            }
        }
        
        public nstPostnrplan Postnrplan {
            get {
                return _postnrplan;
            }
            set {
                if ((_postnrplan == value)) {
                    return;
                }
                if ((((_postnrplan != null) 
                            && _postnrplan.Equals(value)) 
                            != true)) {
                    _postnrplan = value;
                    this.OnPropertyChanged("Postnrplan");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<nstEgenskap> Egenskaper {
            get {
                return _egenskaper;
            }
            set {
                if ((_egenskaper == value)) {
                    return;
                }
                if ((((_egenskaper != null) 
                            && _egenskaper.Equals(value)) 
                            != true)) {
                    _egenskaper = value;
                    this.OnPropertyChanged("Egenskaper");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Post", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<nstPostNSPristilbud> Poster {
            get {
                return _poster;
            }
            set {
                if ((_poster == value)) {
                    return;
                }
                if ((((_poster != null) 
                            && _poster.Equals(value)) 
                            != true)) {
                    _poster = value;
                    this.OnPropertyChanged("Poster");
                }
            }
        }
        
        private static System.Xml.Serialization.XmlSerializer SerializerXML {
            get {
                if ((_serializer == null)) {
                    _serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(nstProsjektNSPristilbud));
                }
                return _serializer;
            }
        }

        public virtual bool ShouldSerializeProsjektdeltakere() {
            return (Prosjektdeltakere != null && Prosjektdeltakere.Count > 0);
        }

        public virtual bool ShouldSerializeAnbydere() {
            return (Anbydere != null && Anbydere.Count > 0);
        }

        public virtual bool ShouldSerializeEgenskaper() {
            return (Egenskaper != null && Egenskaper.Count > 0);
        }

        public virtual bool ShouldSerializePoster() {
            return (Poster != null && Poster.Count > 0);
        }

        public virtual bool ShouldSerializePostnrplan() {
            return _postnrplan != null;
        }

        public virtual bool ShouldSerializeNavn() {
            return !String.IsNullOrEmpty(Navn);
        }

        public virtual bool ShouldSerializeBeskrivelse() {
            return !String.IsNullOrEmpty(Beskrivelse);
        }

        public virtual bool ShouldSerializeValuta() {
            return !String.IsNullOrEmpty(Valuta);
        }
        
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
        
        public static bool Deserialize(string input, out nstProsjektNSPristilbud obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = Deserialize(input);
                return true;
            }
            catch (System.Exception e) {
                exception = e;
            }
            return false;
        }
        
        public static bool Deserialize(string input, out nstProsjektNSPristilbud obj) {
            System.Exception exception = null;
            return Deserialize(input, out obj, out exception);
        }
        
        public static nstProsjektNSPristilbud Deserialize(string input) {
            System.IO.StringReader stringReader = null;
            try {
                stringReader = new System.IO.StringReader(input);
                return ((nstProsjektNSPristilbud)(SerializerXML.Deserialize(XmlReader.Create(stringReader))));
            }
            finally {
                if ((stringReader != null)) {
                    stringReader.Dispose();
                }
            }
        }
        
        public static nstProsjektNSPristilbud Deserialize(System.IO.Stream s) {
            return ((nstProsjektNSPristilbud)(SerializerXML.Deserialize(s)));
        }
        
        public virtual bool SaveToFile(string fileName, out System.Exception exception) {
            exception = null;
            try {
                SaveToFile(fileName);
                return true;
            }
            catch (System.Exception e) {
                exception = e;
            }
            return false;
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
        
        public static bool LoadFromFile(string fileName, out nstProsjektNSPristilbud obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception e) {
                exception = e;
            }
            return false;
        }
        
        public static bool LoadFromFile(string fileName, out nstProsjektNSPristilbud obj) {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }
        
        public static nstProsjektNSPristilbud LoadFromFile(string fileName) {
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
    
}
