namespace Qualeria.Calculation.IO.Common.NS3459.V2012 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstProsjektProsessPrisforesporsel : nstProsjekt, INS3459ProsjektProsess, INS3459Prosjekt{
        
        private bool _shouldSerializePeriodeSlutt;
        private bool _shouldSerializePeriodeStart;
        private string _navn;
        private string _beskrivelse;
        private string _valuta;
        private System.Collections.ObjectModel.ObservableCollection<nstProsjektdeltaker> _prosjektdeltakere;
        private System.Collections.ObjectModel.ObservableCollection<nstAnbyder> _anbydere;
        private nstPostnrplan _postnrplan;
        private System.Collections.ObjectModel.ObservableCollection<nstEgenskap> _egenskaper;
        private string _byggesakspart;
        private string _kontraktsnr;
        private string _prosjektnr;
        private System.DateTime _periodeStart;
        private System.DateTime _periodeSlutt;
        private System.Collections.ObjectModel.ObservableCollection<nstPostProsessPrisforesporsel> _poster;
        private static System.Xml.Serialization.XmlSerializer _serializer;
        
        public System.Collections.Generic.IEnumerable<INS3459Post> Posts 
        {
            get 
            {
                foreach (INS3459Post post in this.Poster)
                {
                    yield return post;
                }
            }
        }
        
        public void AddPost(INS3459Post post)
        {
            this.Poster.Add(((nstPostProsessPrisforesporsel)(post)));
        }
        
        public nstProsjektProsessPrisforesporsel()
        {
            this._poster = new System.Collections.ObjectModel.ObservableCollection<nstPostProsessPrisforesporsel>();
            this._egenskaper = new System.Collections.ObjectModel.ObservableCollection<nstEgenskap>();
            this._postnrplan = new nstPostnrplan();
            this._anbydere = new System.Collections.ObjectModel.ObservableCollection<nstAnbyder>();
            this._prosjektdeltakere = new System.Collections.ObjectModel.ObservableCollection<nstProsjektdeltaker>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this._navn;
            }
            set {
                if ((this._navn == value)) {
                    return;
                }
                if (((this._navn == null) 
                            || (this._navn.Equals(value) != true))) {
                    this._navn = value;
                    this.OnPropertyChanged("Navn");
                }
            }
        }
        
        public string Beskrivelse {
            get {
                return this._beskrivelse;
            }
            set {
                if ((this._beskrivelse == value)) {
                    return;
                }
                if (((this._beskrivelse == null) 
                            || (this._beskrivelse.Equals(value) != true))) {
                    this._beskrivelse = value;
                    this.OnPropertyChanged("Beskrivelse");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this._valuta;
            }
            set {
                if ((this._valuta == value)) {
                    return;
                }
                if (((this._valuta == null) 
                            || (this._valuta.Equals(value) != true))) {
                    this._valuta = value;
                    this.OnPropertyChanged("Valuta");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this._prosjektdeltakere;
            }
            set {
                if ((this._prosjektdeltakere == value)) {
                    return;
                }
                if (((this._prosjektdeltakere == null) 
                            || (this._prosjektdeltakere.Equals(value) != true))) {
                    this._prosjektdeltakere = value;
                    this.OnPropertyChanged("Prosjektdeltakere");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<nstAnbyder> Anbydere {
            get {
                return this._anbydere;
            }
            set {
                if ((this._anbydere == value)) {
                    return;
                }
                if (((this._anbydere == null) 
                            || (this._anbydere.Equals(value) != true))) {
                    this._anbydere = value;
                    this.OnPropertyChanged("Anbydere");
                }
            }
        }
        
        public nstPostnrplan Postnrplan {
            get {
                return this._postnrplan;
            }
            set {
                if ((this._postnrplan == value)) {
                    return;
                }
                if (((this._postnrplan == null) 
                            || (this._postnrplan.Equals(value) != true))) {
                    this._postnrplan = value;
                    this.OnPropertyChanged("Postnrplan");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<nstEgenskap> Egenskaper {
            get {
                return this._egenskaper;
            }
            set {
                if ((this._egenskaper == value)) {
                    return;
                }
                if (((this._egenskaper == null) 
                            || (this._egenskaper.Equals(value) != true))) {
                    this._egenskaper = value;
                    this.OnPropertyChanged("Egenskaper");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Byggesakspart {
            get {
                return this._byggesakspart;
            }
            set {
                if ((this._byggesakspart == value)) {
                    return;
                }
                if (((this._byggesakspart == null) 
                            || (this._byggesakspart.Equals(value) != true))) {
                    this._byggesakspart = value;
                    this.OnPropertyChanged("Byggesakspart");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Kontraktsnr {
            get {
                return this._kontraktsnr;
            }
            set {
                if ((this._kontraktsnr == value)) {
                    return;
                }
                if (((this._kontraktsnr == null) 
                            || (this._kontraktsnr.Equals(value) != true))) {
                    this._kontraktsnr = value;
                    this.OnPropertyChanged("Kontraktsnr");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Prosjektnr {
            get {
                return this._prosjektnr;
            }
            set {
                if ((this._prosjektnr == value)) {
                    return;
                }
                if (((this._prosjektnr == null) 
                            || (this._prosjektnr.Equals(value) != true))) {
                    this._prosjektnr = value;
                    this.OnPropertyChanged("Prosjektnr");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeStart {
            get {
                return this._periodeStart;
            }
            set {
                if ((this._periodeStart.Equals(value) != true)) {
                    this._periodeStart = value;
                    this.OnPropertyChanged("PeriodeStart");
                }
                this._shouldSerializePeriodeStart = true;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeSlutt {
            get {
                return this._periodeSlutt;
            }
            set {
                if ((this._periodeSlutt.Equals(value) != true)) {
                    this._periodeSlutt = value;
                    this.OnPropertyChanged("PeriodeSlutt");
                }
                this._shouldSerializePeriodeSlutt = true;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Post", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<nstPostProsessPrisforesporsel> Poster {
            get {
                return this._poster;
            }
            set {
                if ((this._poster == value)) {
                    return;
                }
                if (((this._poster == null) 
                            || (this._poster.Equals(value) != true))) {
                    this._poster = value;
                    this.OnPropertyChanged("Poster");
                }
            }
        }
        
        private static System.Xml.Serialization.XmlSerializer SerializerXML {
            get {
                if ((_serializer == null)) {
                    _serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(nstProsjektProsessPrisforesporsel));
                }
                return _serializer;
            }
        }
        
        public virtual bool ShouldSerializeProsjektdeltakere() {
            return ((this.Prosjektdeltakere != null) 
                        && (this.Prosjektdeltakere.Count > 0));
        }
        
        public virtual bool ShouldSerializeAnbydere() {
            return ((this.Anbydere != null) 
                        && (this.Anbydere.Count > 0));
        }
        
        public virtual bool ShouldSerializeEgenskaper() {
            return ((this.Egenskaper != null) 
                        && (this.Egenskaper.Count > 0));
        }
        
        public virtual bool ShouldSerializePoster() {
            return ((this.Poster != null) 
                        && (this.Poster.Count > 0));
        }
        
        public virtual bool ShouldSerializePeriodeStart() {
            if (this._shouldSerializePeriodeStart) {
                return true;
            }
            return (this._periodeStart != default(System.DateTime));
        }
        
        public virtual bool ShouldSerializePeriodeSlutt() {
            if (this._shouldSerializePeriodeSlutt) {
                return true;
            }
            return (this._periodeSlutt != default(System.DateTime));
        }
        
        public virtual bool ShouldSerializePostnrplan() {
            return this.Postnrplan != null;
        }
        
        public virtual bool ShouldSerializeNavn() {
            return (string.IsNullOrEmpty(this.Navn) != true);
        }
        
        public virtual bool ShouldSerializeBeskrivelse() {
            return (string.IsNullOrEmpty(this.Beskrivelse) != true);
        }
        
        public virtual bool ShouldSerializeValuta() {
            return (string.IsNullOrEmpty(this.Valuta) != true);
        }
        
        public virtual bool ShouldSerializeByggesakspart() {
            return (string.IsNullOrEmpty(this.Byggesakspart) != true);
        }
        
        public virtual bool ShouldSerializeKontraktsnr() {
            return (string.IsNullOrEmpty(this.Kontraktsnr) != true);
        }
        
        public virtual bool ShouldSerializeProsjektnr() {
            return (string.IsNullOrEmpty(this.Prosjektnr) != true);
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
        
        public static bool Deserialize(string input, out nstProsjektProsessPrisforesporsel obj, out System.Exception exception) {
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
        
        public static bool Deserialize(string input, out nstProsjektProsessPrisforesporsel obj) {
            System.Exception exception = null;
            return Deserialize(input, out obj, out exception);
        }
        
        public static nstProsjektProsessPrisforesporsel Deserialize(string input) {
            System.IO.StringReader stringReader = null;
            try {
                stringReader = new System.IO.StringReader(input);
                return ((nstProsjektProsessPrisforesporsel)(SerializerXML.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
            finally {
                if ((stringReader != null)) {
                    stringReader.Dispose();
                }
            }
        }
        
        public static nstProsjektProsessPrisforesporsel Deserialize(System.IO.Stream s) {
            return ((nstProsjektProsessPrisforesporsel)(SerializerXML.Deserialize(s)));
        }
        
        public virtual bool SaveToFile(string fileName, out System.Exception exception) {
            exception = null;
            try {
                SaveToFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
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
        
        public static bool LoadFromFile(string fileName, out nstProsjektProsessPrisforesporsel obj, out System.Exception exception) {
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
        
        public static bool LoadFromFile(string fileName, out nstProsjektProsessPrisforesporsel obj) {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }
        
        public static nstProsjektProsessPrisforesporsel LoadFromFile(string fileName) {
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
