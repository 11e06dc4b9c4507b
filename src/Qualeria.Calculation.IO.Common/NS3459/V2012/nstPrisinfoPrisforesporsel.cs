namespace Qualeria.Calculation.IO.Common.NS3459.V2012
{
	
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
	public class nstPrisinfoPrisforesporsel : nstPrisinfo, INS3459PrisInfoOptional, INS3459PrisInfo
	{
		
		/// <summary>
		/// Set by any assignment to Opsjon and never cleared, so ShouldSerializeOpsjon reports true
		/// from then on, even for false.
		/// </summary>
		private bool _shouldSerializeOpsjon;
		
		/// <summary>
		/// Set by any assignment to Mengde, including the deserializer's, and never cleared. An
		/// explicitly given 0 is therefore still written.
		/// </summary>
		private bool _shouldSerializeMengde;
		
		private string _enhet;
		
		private decimal _mengde;
		
		private global::System.Collections.ObjectModel.ObservableCollection<nstDelmengde> _delmengder;
		
		private bool _opsjon;

        private static System.Xml.Serialization.XmlSerializer? _serializer;
		
		/// <remarks/>
		public nstPrisinfoPrisforesporsel()
		{
			// Enhet starts null and is omitted. Mengde starts at 0 and is omitted until assigned.
			this._delmengder = new global::System.Collections.ObjectModel.ObservableCollection<nstDelmengde>();
			// Matches the DefaultValue(false) declared on Opsjon.
			this._opsjon = false;
		}
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string Enhet
		{
			get
			{
				return this._enhet;
			}
			set
			{
				// string == compares by value, so an equal string changes nothing and raises no
				// PropertyChanged.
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
		
		/// <remarks/>
		public decimal Mengde
		{
			get
			{
				return this._mengde;
			}
			set
			{
				// decimal.Equals compares numeric value and ignores scale. With Mengde at 1.0,
				// assigning 1.00 keeps the stored 1.0 and raises nothing.
				if ((this._mengde.Equals(value) != true))
				{
					this._mengde = value;
					this.OnPropertyChanged("Mengde");
				}
				// Runs even when the value is unchanged, so assigning the current value still
				// marks Mengde for output.
				this._shouldSerializeMengde = true;
			}
		}
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlArrayItemAttribute("Delmengde", IsNullable=false)]
		public global::System.Collections.ObjectModel.ObservableCollection<nstDelmengde> Delmengder
		{
			get
			{
				return this._delmengder;
			}
			set
			{
				// Only replacing the collection raises "Delmengder". Item changes raise
				// CollectionChanged on the collection.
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
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlAttributeAttribute()]
		[global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool Opsjon
		{
			get
			{
				return this._opsjon;
			}
			set
			{
				if ((this._opsjon.Equals(value) != true))
				{
					this._opsjon = value;
					this.OnPropertyChanged("Opsjon");
				}
				// Same rule as Mengde: any assignment, even false or the current value, marks
				// Opsjon.
				this._shouldSerializeOpsjon = true;
			}
		}

		/// <summary>
		///  XML Serializer 
		/// </summary>
		private static global::System.Xml.Serialization.XmlSerializer SerializerXML
		{
			get
			{
                // Created on first use and reused afterwards, since building an XmlSerializer is
                // costly.
                if (_serializer == null) {
                    _serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(nstPrisinfoPrisforesporsel));
                }

                return _serializer;
			}
		}
		
		public virtual bool ShouldSerializeDelmengder()
		{
			return ((this.Delmengder != null) 
						&& (this.Delmengder.Count > 0));
		}
		
		/// <summary>
		/// Example: a new instance has Mengde 0 and omits it. After Mengde = 0 it is written as 0.
		/// An unassigned 5 would also be written. 0.00 compares equal to zero.
		/// </summary>
		public virtual bool ShouldSerializeMengde()
		{
			if ((this._shouldSerializeMengde == true))
			{
				return true;
			}
			return (this._mengde != new decimal(0));
		}
		
		public virtual bool ShouldSerializeOpsjon()
		{
			if ((this._shouldSerializeOpsjon == true))
			{
				return true;
			}
			return (this._opsjon != false);
		}
		
		public virtual bool ShouldSerializeEnhet()
		{
			// Null and "" both omit Enhet, so an empty unit reads back as null.
			return (!(string.IsNullOrEmpty(this.Enhet) == true));
		}

        /// <summary>
        /// Serialize object to XML data
        /// </summary>
        /// <returns>String</returns>
        public virtual string Serialize()
		{
			#region Serialize

			global::System.IO.StreamReader sr = null;
			global::System.IO.MemoryStream ms = null;
			try
			{
				ms = new global::System.IO.MemoryStream();
				global::System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
				global::System.Xml.XmlWriter xmlWriter = global::System.Xml.XmlWriter.Create(ms, xmlWriterSettings);
				
				SerializerXML.Serialize(xmlWriter, this);
				// Rewinds past the written bytes. Without it, ReadToEnd returns an empty string.
				ms.Seek(0, global::System.IO.SeekOrigin.Begin);
				sr = new global::System.IO.StreamReader(ms);
				return sr.ReadToEnd();
			}
			finally
			{
				if ((sr != null))
				{
					sr.Dispose();
				}
				if ((ms != null))
				{
					ms.Dispose();
				}
			}
			#endregion
		}

        /// <summary>
        /// Deserializes xml markup into an object
        /// </summary>
        /// <param name="input"> string xml markup to deserialize</param>
        /// <param name="obj">Output object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
        public static bool Deserialize(string input, out nstPrisinfoPrisforesporsel? obj, out global::System.Exception? exception)
		{
			// Never throws. A failure returns false, with obj null and the exception set.
			exception = null;
			obj = null;
			try
			{
				obj = Deserialize(input);
				return true;
			}
			catch (global::System.Exception ex)
			{
				exception = ex;
				return false;
			}
		}
		/// <summary>
        /// Deserializes xml markup into an object
        /// </summary>
        /// <param name="input"> string xml markup to deserialize</param>
        /// <param name="obj">Output object</param>
        /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
		public static bool Deserialize(string input, out nstPrisinfoPrisforesporsel? obj)
		{
			global::System.Exception? exception = null;
			return Deserialize(input, out obj, out exception);
		}
		
		public static nstPrisinfoPrisforesporsel? Deserialize(string input)
		{
            global::System.IO.StringReader? sr = null;
            try
            {
                // Null input throws ArgumentNullException. Malformed XML comes out of
                // XmlSerializer as InvalidOperationException.
                sr = new global::System.IO.StringReader(input);
                return ((nstPrisinfoPrisforesporsel?)(SerializerXML.Deserialize(global::System.Xml.XmlReader.Create(sr))));
            }
            finally
            {
                if ((sr != null))
                {
                    sr.Dispose();
                }
            }
        }

        /// <summary>
        /// Deserializes xml markup from a stream into an object
        /// </summary>
        /// <param name="s">stream holding the xml markup</param>
        /// <returns>the deserialized object</returns>
        public static nstPrisinfoPrisforesporsel? Deserialize(global::System.IO.Stream s)
		{
			return ((nstPrisinfoPrisforesporsel?)(SerializerXML.Deserialize(s)));
		}
		
		/// <summary>
        /// Serializes current object into file
        /// </summary>
        /// <param name="fileName">full path of outupt xml file</param>
        /// <param name="exception">output Exception value if failed</param>
        /// <returns>true if can serialize and save into file; otherwise, false</returns>
		public virtual bool SaveToFile(string fileName, out global::System.Exception? exception)
		{
			exception = null;
			try
			{
				SaveToFile(fileName);
				return true;
			}
			catch (global::System.Exception e)
			{
				exception = e;
				return false;
			}
		}
		
		/// <summary>
        /// Serializes current object into file
        /// </summary>
        /// <param name="fileName">full path of outupt xml file</param>
		public virtual void SaveToFile(string fileName)
		{
			global::System.IO.StreamWriter? sw = null;
			try
			{
				// Serializing first leaves an existing file untouched if serialization fails.
				string xmlString = Serialize();
				global::System.IO.FileInfo xmlFile = new global::System.IO.FileInfo(fileName);
				// Creates the file or truncates an existing one.
				sw = xmlFile.CreateText();
				sw.WriteLine(xmlString);
				sw.Close();
			}
			finally
			{
                if ((sw != null))
                {
                    sw.Dispose();
                }
			}
		}
		
		/// <summary>
        /// load object from file
        /// </summary>
        /// <param name="fileName">full path of input xml file</param>
        /// <param name="obj">output object</param>
        /// <param name="exception">output Exception value if failed</param>
        /// <returns>true if can load the object from file</returns>
		public static bool LoadFromFile(string fileName, out nstPrisinfoPrisforesporsel? obj, out global::System.Exception? exception)
		{
			exception = null;
			obj = default(nstPrisinfoPrisforesporsel);
			try
			{
				obj = LoadFromFile(fileName);
				return true;
			}
			catch (global::System.Exception ex)
			{
				exception = ex;
				return false;
			}
		}
		
		public static bool LoadFromFile(string fileName, out nstPrisinfoPrisforesporsel? obj)
		{
			global::System.Exception? exception = null;
			return LoadFromFile(fileName, out obj, out exception);
		}
		
		public static nstPrisinfoPrisforesporsel? LoadFromFile(string fileName)
		{
			global::System.IO.FileStream? file = null;
            global::System.IO.StreamReader? sr = null;
			try
			{
				file = new global::System.IO.FileStream(fileName, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read);
				sr = new global::System.IO.StreamReader(file);
				// StreamReader picks the encoding from the byte-order mark, defaulting to UTF-8,
				// before the XML is parsed.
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
