namespace Qualeria.Calculation.IO.Common.NS3459.V2012 {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstInnholdNSAvregning : INS3459InnholdAvregning, System.ComponentModel.INotifyPropertyChanged {
        
        private bool _shouldSerializeAvregningsdato;
        private System.DateTime _avregningsdato;
        private System.Collections.ObjectModel.ObservableCollection<nstPostNSAvregning> _post;
        private static System.Xml.Serialization.XmlSerializer _serializer;
        
        public nstInnholdNSAvregning() {
            this._post = new System.Collections.ObjectModel.ObservableCollection<nstPostNSAvregning>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Avregningsdato {
            get {
                return this._avregningsdato;
            }
            set {
                if ((this._avregningsdato.Equals(value) != true)) {
                    this._avregningsdato = value;
                    this.OnPropertyChanged("Avregningsdato");
                }
                this._shouldSerializeAvregningsdato = true;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Post")]
        public System.Collections.ObjectModel.ObservableCollection<nstPostNSAvregning> Post {
            get {
                return this._post;
            }
            set {
                if ((this._post == value)) {
                    return;
                }
                if (((this._post == null) 
                            || (this._post.Equals(value) != true))) {
                    this._post = value;
                    this.OnPropertyChanged("Post");
                }
            }
        }
        
        private static System.Xml.Serialization.XmlSerializer SerializerXML {
            get {
                if ((_serializer == null)) {
                    _serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(nstInnholdNSAvregning));
                }
                return _serializer;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual bool ShouldSerializePost() {
            return ((this.Post != null) 
                        && (this.Post.Count > 0));
        }
        
        public virtual bool ShouldSerializeAvregningsdato() {
            if (this._shouldSerializeAvregningsdato) {
                return true;
            }
            return (this._avregningsdato != default(System.DateTime));
        }
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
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
        
        public static bool Deserialize(string input, out nstInnholdNSAvregning obj, out System.Exception exception) {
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
        
        public static bool Deserialize(string input, out nstInnholdNSAvregning obj) {
            System.Exception exception = null;
            return Deserialize(input, out obj, out exception);
        }
        
        public static nstInnholdNSAvregning Deserialize(string input) {
            System.IO.StringReader stringReader = null;
            try {
                stringReader = new System.IO.StringReader(input);
                return ((nstInnholdNSAvregning)(SerializerXML.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
            finally {
                if ((stringReader != null)) {
                    stringReader.Dispose();
                }
            }
        }
        
        public static nstInnholdNSAvregning Deserialize(System.IO.Stream s) {
            return ((nstInnholdNSAvregning)(SerializerXML.Deserialize(s)));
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
        
        public static bool LoadFromFile(string fileName, out nstInnholdNSAvregning obj, out System.Exception exception) {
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
        
        public static bool LoadFromFile(string fileName, out nstInnholdNSAvregning obj) {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }
        
        public static nstInnholdNSAvregning LoadFromFile(string fileName) {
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
