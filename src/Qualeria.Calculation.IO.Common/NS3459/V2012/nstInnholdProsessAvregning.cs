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
    public class nstInnholdProsessAvregning : INS3459InnholdAvregning, System.ComponentModel.INotifyPropertyChanged {
        
        private bool _shouldSerializeAvregningsdato;
        
        private System.DateTime _avregningsdato;
        
        private System.Collections.ObjectModel.ObservableCollection<nstPostProsessAvregning> _post;

        private static System.Xml.Serialization.XmlSerializer _serializer;

        public nstInnholdProsessAvregning() {
            this._post = new System.Collections.ObjectModel.ObservableCollection<nstPostProsessAvregning>();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Avregningsdato
        {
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Post")]
        public System.Collections.ObjectModel.ObservableCollection<nstPostProsessAvregning> Post {
            get {
                return this._post;
            }
            set {
                if ((object.ReferenceEquals(this._post, value) != true)) {
                    if (((this._post == null) 
                                || (this._post.Equals(value) != true))) {
                        this._post = value;
                        this.OnPropertyChanged("Post");
                    }
                }
            }
        }

        public virtual bool ShouldSerializePost()
        {
            return ((this.Post != null) 
                        && (this.Post.Count > 0));
        }

        public virtual bool ShouldSerializeAvregningsdato()
        {
            if ((this._shouldSerializeAvregningsdato != true)) {
                return (this._avregningsdato != default(System.DateTime));
            }
            else {
                return this._shouldSerializeAvregningsdato;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Serializes current nstInnholdProsessAvregning object into an XML document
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
        /// Deserializes workflow markup into an nstInnholdProsessAvregning object
        /// </summary>
        /// <param name="input">string workflow markup to deserialize</param>
        /// <param name="obj">Output nstInnholdProsessAvregning object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public static bool Deserialize(string input, out nstInnholdProsessAvregning obj, out System.Exception exception) {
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
        public static bool Deserialize(string input, out nstInnholdProsessAvregning obj) {
            System.Exception exception = null;
            return Deserialize(input, out obj, out exception);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public static nstInnholdProsessAvregning Deserialize(string input) {
            System.IO.StringReader stringReader = null;
            try {
                stringReader = new System.IO.StringReader(input);
                return ((nstInnholdProsessAvregning)(SerializerXML.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
            finally {
                if ((stringReader != null)) {
                    stringReader.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Deserializes workflow markup into an nstInnholdProsessAvregning object
        /// </summary>
        /// <param name="s">Stream to read the object data from</param>
        /// <returns>The newly deserialized nstInnholdProsessAvregning object</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public static nstInnholdProsessAvregning Deserialize(System.IO.Stream s) {
            return ((nstInnholdProsessAvregning)(SerializerXML.Deserialize(s)));
        }
        
        /// <summary>
        /// Saves the current nstInnholdProsessAvregning object into an file.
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
        /// Load the workflow markup from file and Deserializes workflow markup into an nstInnholdProsessAvregning object
        /// </summary>
        /// <param name="fileName">Full file name to load</param>
        /// <param name="obj">Output nstInnholdProsessAvregning object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this XmlSerializer can load and deserialize the object; otherwise, false</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public static bool LoadFromFile(string fileName, out nstInnholdProsessAvregning obj, out System.Exception exception) {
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
        public static bool LoadFromFile(string fileName, out nstInnholdProsessAvregning obj) {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
        public static nstInnholdProsessAvregning LoadFromFile(string fileName) {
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
                    _serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(nstInnholdProsessAvregning));
                }
                return _serializer;
            }
        }
    }
}
