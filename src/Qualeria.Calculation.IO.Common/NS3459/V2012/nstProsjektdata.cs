namespace Qualeria.Calculation.IO.Common.NS3459.V2012
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Xml;
    using Qualeria.Calculation.IO.Common.NS3459.V2012;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstProsjektdata : INS3459Root, INotifyPropertyChanged {
        public INS3459Prosjekt Prosjekt => Item as INS3459Prosjekt;
        
        public void SetProsjekt(INS3459Prosjekt prosjekt)
        {
            if (prosjekt is nstProsjektProsessProsjektdata nstProsjektProsessProsjektdata)
                Item = nstProsjektProsessProsjektdata;
            else if (prosjekt is nstProsjektNSProsjektdata nstProsjektNSProsjektdata)
                Item = nstProsjektNSProsjektdata;
            else throw new InvalidCastException("Invalid project type for this file");
        }

        

        public nstProsjektdata()
        {
            this._item = new nstProsjekt();
            this._modeller = new System.Collections.ObjectModel.ObservableCollection<nstModellerTypeModell>();
            this._generelt = new nstGenerelt();
        }

        private nstGenerelt _generelt;
        private System.Collections.ObjectModel.ObservableCollection<nstModellerTypeModell> _modeller;
        private nstProsjekt _item;

        /// <remarks/>
        public nstGenerelt Generelt {
            get {
                return this._generelt;
            }
            set {
                if ((this._generelt == value)) {
                    return;
                }
                if ((this._generelt == null)) {
                    this._generelt = value;
                    this.OnPropertyChanged("Generelt");
                }
                else {
                    if ((this._generelt.Equals(value) != true)) {
                        this._generelt = value;
                        this.OnPropertyChanged("Generelt");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Modell", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<nstModellerTypeModell> Modeller {
            get {
                return this._modeller;
            }
            set {
                if ((this._modeller == value)) {
                    return;
                }
                if ((this._modeller == null)) {
                    this._modeller = value;
                    this.OnPropertyChanged("Modeller");
                }
                else {
                    if ((this._modeller.Equals(value) != true)) {
                        this._modeller = value;
                        this.OnPropertyChanged("Modeller");
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProsjektNS", typeof(nstProsjektNSProsjektdata))]
        [System.Xml.Serialization.XmlElementAttribute("ProsjektProsess", typeof(nstProsjektProsessProsjektdata))]
        public nstProsjekt Item {
            get {
                return this._item;
            }
            set {
                if ((this._item == value)) {
                    return;
                }
                if ((this._item == null)) {
                    this._item = value;
                    this.OnPropertyChanged("Item");
                }
                else {
                    if ((this._item.Equals(value) != true)) {
                        this._item = value;
                        this.OnPropertyChanged("Item");
                    }
                }
            }
        }

        #region XML
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        

        public virtual bool ShouldSerializeModeller()
        {
            return ((this.Modeller != null) 
                        && (this.Modeller.Count > 0));
        }
        
        public virtual bool ShouldSerializeGenerelt()
        {
            return (this._generelt != null);
        }
        
        public virtual bool ShouldSerializeItem()
        {
            return (this._item != null);
        }
        
        public virtual void OnPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public virtual string Serialize()
        {
            StreamReader streamReader = null;
            MemoryStream memoryStream = null;
            try
            {
                memoryStream = new MemoryStream();
                XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
                XmlWriter xmlWriter = XmlWriter.Create(memoryStream, xmlWriterSettings);
                SerializerXML.Serialize(xmlWriter, this);
                memoryStream.Seek(0, SeekOrigin.Begin);
                streamReader = new StreamReader(memoryStream);
                return streamReader.ReadToEnd();
                
            }
            finally
            {
                if ((streamReader != null))
                {
                    streamReader.Dispose();
                }
                if ((memoryStream != null))
                {
                    memoryStream.Dispose();
                }
            }
        }
        
        public static bool Deserialize(string input, out nstProsjektdata obj, out System.Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                obj = Deserialize(input);
                return true;
            }
            catch (System.Exception e) {
                exception = e;
                return false;
            }
        }
        
        public static bool Deserialize(string input, out nstProsjektdata obj)
        {
            System.Exception exception = null;
            return Deserialize(input, out obj, out exception);
        }
        
        public static nstProsjektdata Deserialize(string input)
        {
            StringReader stringReader = null;
            try
            {
                stringReader = new StringReader(input);
                return ((nstProsjektdata)(SerializerXML.Deserialize(XmlReader.Create(stringReader))));
            }
            finally
            {
                if ((stringReader != null))
                {
                    stringReader.Dispose();
                }
            }
        }
        
        public static nstProsjektdata Deserialize(System.IO.Stream s)
        {
            return ((nstProsjektdata)(SerializerXML.Deserialize(s)));
        }
        
        public virtual bool SaveToFile(string fileName, out System.Exception exception)
        {
            exception = null;
            try
            {
                SaveToFile(fileName);
                return true;
            }
            catch (System.Exception e) {
                exception = e;
                return false;
            }
        }
        
        public virtual void SaveToFile(string fileName)
        {
            StreamWriter streamWriter = null;
            try
            {
                string xmlString = Serialize();
                System.IO.FileInfo file = new System.IO.FileInfo(fileName);
                streamWriter = file.CreateText();
                streamWriter.WriteLine(xmlString);
                streamWriter.Close();
            }
            finally
            {
                if ((streamWriter != null))
                {
                    streamWriter.Dispose();
                }
            }
        }
        
        public static bool LoadFromFile(string fileName, out nstProsjektdata obj, out System.Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception e) {
                exception = e;
                return false;
            }
        }
        
        public static bool LoadFromFile(string fileName, out nstProsjektdata obj)
        {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }
        
        public static nstProsjektdata LoadFromFile(string fileName)
        {
            System.IO.FileStream file = null;
            System.IO.StreamReader sr = null;
            try
            {
                file = new System.IO.FileStream(fileName, FileMode.Open, FileAccess.Read);
                sr = new System.IO.StreamReader(file);
                string xmlString = sr.ReadToEnd();
                sr.Close();
                file.Close();
                return Deserialize(xmlString);
            }
            finally
            {
                if ((file != null))
                {
                    file.Dispose();
                }
                if ((sr != null))
                {
                    sr.Dispose();
                }
            }
        }
        #endregion
        
        private static XmlSerializer SerializerXML
        {
            get
            {
                if ((_serializer == null))
                {
                    _serializer = new XmlSerializerFactory().CreateSerializer(typeof(nstProsjektdata));
                }
                return _serializer;
            }
        }
        
        private static XmlSerializer _serializer;
    }
}
