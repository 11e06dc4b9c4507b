using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
namespace Qualeria.Calculation.IO.Common.NS3459.V2012
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPrisinfoAvregning : nstPrisinfo, INS3459PrisInfo, INS3459PrisInfoExtras, INS3459PrisInfoInstallmentNote
    {

        private bool _shouldSerializeUtfortSum;

        private bool _shouldSerializeUtfortMengde;

        private bool _shouldSerializeSum;

        private bool _shouldSerializeEnhetspris;

        private bool _shouldSerializeMengde;

        private string _enhet;

        private decimal _mengde;

        private ObservableCollection<nstDelmengde> _delmengder;

        private decimal _enhetspris;

        private decimal _sum;

        private decimal _utfortMengde;

        private decimal _utfortSum;

        private ObservableCollection<nstAvgift> _utfortAvgifter;

        private static System.Xml.Serialization.XmlSerializer _serializer;

        public nstPrisinfoAvregning()
        {
            this._utfortAvgifter = new ObservableCollection<nstAvgift>();
            this._delmengder = new ObservableCollection<nstDelmengde>();
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Enhet
        {
            get
            {
                return this._enhet;
            }
            set
            {
                if ((this._enhet == value))
                {
                    return;
                }
                if (((this._enhet == null) 
                            || (this._enhet.Equals(value) != true)))
                {
                    this._enhet = value;
                    this.OnPropertyChanged("Enhet");
                }
            }
        }

        public decimal Mengde
        {
            get
            {
                return this._mengde;
            }
            set
            {
                if ((this._mengde.Equals(value) != true))
                {
                    this._mengde = value;
                    this.OnPropertyChanged("Mengde");
                }

                this._shouldSerializeMengde = true;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Delmengde", IsNullable=false)]
        public ObservableCollection<nstDelmengde> Delmengder
        {
            get
            {
                return this._delmengder;
            }
            set
            {
                if ((this._delmengder == value))
                {
                    return;
                }
                if (((this._delmengder == null) 
                            || (this._delmengder.Equals(value) != true)))
                {
                    this._delmengder = value;
                    this.OnPropertyChanged("Delmengder");
                }
            }
        }

        public decimal Enhetspris
        {
            get
            {
                return this._enhetspris;
            }
            set
            {
                if ((this._enhetspris.Equals(value) != true))
                {
                    this._enhetspris = value;
                    this.OnPropertyChanged("Enhetspris");
                }

                this._shouldSerializeEnhetspris = true;
            }
        }

        public decimal Sum
        {
            get
            {
                return this._sum;
            }
            set
            {
                if ((this._sum.Equals(value) != true))
                {
                    this._sum = value;
                    this.OnPropertyChanged("Sum");
                }

                this._shouldSerializeSum = true;
            }
        }

        public decimal UtfortMengde
        {
            get
            {
                return this._utfortMengde;
            }
            set
            {
                if ((this._utfortMengde.Equals(value) != true))
                {
                    this._utfortMengde = value;
                    this.OnPropertyChanged("UtfortMengde");
                }

                this._shouldSerializeUtfortMengde = true;
            }
        }

        public decimal UtfortSum
        {
            get
            {
                return this._utfortSum;
            }
            set
            {
                if ((this._utfortSum.Equals(value) != true))
                {
                    this._utfortSum = value;
                    this.OnPropertyChanged("UtfortSum");
                }

                this._shouldSerializeUtfortSum = true;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Avgift", IsNullable=false)]
        public ObservableCollection<nstAvgift> UtfortAvgifter
        {
            get
            {
                return this._utfortAvgifter;
            }
            set
            {
                if ((this._utfortAvgifter == value))
                {
                    return;
                }
                if (((this._utfortAvgifter == null) 
                            || (this._utfortAvgifter.Equals(value) != true)))
                {
                    this._utfortAvgifter = value;
                    this.OnPropertyChanged("UtfortAvgifter");
                }
            }
        }

        private static System.Xml.Serialization.XmlSerializer SerializerXML
        {
            get
            {
                if ((_serializer == null))
                {
                    _serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(nstPrisinfoAvregning));
                }
                return _serializer;
            }
        }

        public virtual bool ShouldSerializeDelmengder()
        {
            return ((this.Delmengder != null) 
                        && (this.Delmengder.Count > 0));
        }

        public virtual bool ShouldSerializeUtfortAvgifter()
        {
            return ((this.UtfortAvgifter != null) 
                        && (this.UtfortAvgifter.Count > 0));
        }

        public virtual bool ShouldSerializeMengde()
        {
            if ((this._shouldSerializeMengde == true))
            {
                return true;
            }
            return (this._mengde != ((decimal)(0)));
        }

        public virtual bool ShouldSerializeEnhetspris()
        {
            if ((this._shouldSerializeEnhetspris == true))
            {
                return true;
            }
            return (this._enhetspris != ((decimal)(0)));
        }

        public virtual bool ShouldSerializeSum()
        {
            if ((this._shouldSerializeSum == true))
            {
                return true;
            }
            return (this._sum != ((decimal)(0)));
        }

        public virtual bool ShouldSerializeUtfortMengde()
        {
            if ((this._shouldSerializeUtfortMengde == true))
            {
                return true;
            }
            return (this._utfortMengde != ((decimal)(0)));
        }

        public virtual bool ShouldSerializeUtfortSum()
        {
            if ((this._shouldSerializeUtfortSum == true))
            {
                return true;
            }
            return (this._utfortSum != ((decimal)(0)));
        }

        public virtual bool ShouldSerializeEnhet()
        {
            return !String.IsNullOrEmpty(this.Enhet);
        }

        public virtual string Serialize()
        {
            System.IO.StreamReader xmlSR = null;
            System.IO.MemoryStream memStr = null;
            try
            {
                memStr = new System.IO.MemoryStream();
                System.Xml.XmlWriterSettings xws = new System.Xml.XmlWriterSettings();
                System.Xml.XmlWriter xw = System.Xml.XmlWriter.Create(memStr, xws);
                SerializerXML.Serialize(xw, this);
                memStr.Seek(0, System.IO.SeekOrigin.Begin);
                xmlSR = new System.IO.StreamReader(memStr);
                return xmlSR.ReadToEnd();
            }
            finally
            {
                if ((xmlSR != null))
                {
                    xmlSR.Dispose();
                }
                if ((memStr != null))
                {
                    memStr.Dispose();
                }
            }
        }

        public static bool Deserialize(string input, out nstPrisinfoAvregning obj, out System.Exception exception)
        {
            exception = null;
            obj = default(nstPrisinfoAvregning);
            try
            {
                obj = Deserialize(input);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static bool Deserialize(string input, out nstPrisinfoAvregning obj)
        {
            System.Exception exception = null;
            return Deserialize(input, out obj, out exception);
        }

        public static nstPrisinfoAvregning Deserialize(string input)
        {
            System.IO.StringReader stringReader = null;
            try
            {
                stringReader = new System.IO.StringReader(input);
                return ((nstPrisinfoAvregning)(SerializerXML.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
            finally
            {
                if ((stringReader != null))
                {
                    stringReader.Dispose();
                }
            }
        }

        public static nstPrisinfoAvregning Deserialize(System.IO.Stream s)
        {
            return ((nstPrisinfoAvregning)(SerializerXML.Deserialize(s)));
        }

        public virtual bool SaveToFile(string fileName, out System.Exception exception)
        {
            exception = null;
            try
            {
                SaveToFile(fileName);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public virtual void SaveToFile(string fileName)
        {
            System.IO.StreamWriter streamWriter = null;
            try
            {
                string xmlString = Serialize();
                System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
                streamWriter = xmlFile.CreateText();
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

        public static bool LoadFromFile(string fileName, out nstPrisinfoAvregning obj, out System.Exception exception)
        {
            exception = null;
            obj = default(nstPrisinfoAvregning);
            try
            {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out nstPrisinfoAvregning obj)
        {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static nstPrisinfoAvregning LoadFromFile(string fileName)
        {
            System.IO.FileStream file = null;
            System.IO.StreamReader sr = null;
            try
            {
                file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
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
    }
}
