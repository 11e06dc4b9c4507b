/*
 * Holds one NS3459 post as an XML-serializable object that reports property changes, and converts
 * it to and from XML text, streams and files. Compared with nstPostProsessPristilbud it adds a
 * ModellElementer list, and its Prisinfo has the concrete type nstPrisinfoProsjektdata. Each
 * setter stores a value only when it differs from the current one, then calls the inherited
 * OnPropertyChanged with the property name. The constructor fills every reference member except
 * Postnr. The ShouldSerialize methods drop null members, empty lists and an empty Postnr from the
 * XML. One lazily created static serializer does all conversions, and the try-style overloads
 * report failure as false plus the caught exception.
 */
namespace Qualeria.Calculation.IO.Common.NS3459.V2012
{
	
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
	public class nstPostProsessProsjektdata : nstPost, INS3459PostProsess, INS3459Post, INS3459FellesPost
	{
		
		/// <summary>
		/// Each item is written as a Modell element inside ModellElementer, and only when the list
		/// is not empty.
		/// </summary>
		private global::System.Collections.ObjectModel.ObservableCollection<nstModellElementerTypeModell> _modellElementer;
		
		/// <summary>
		/// The one reference member with no initial value, so Postnr is null after construction
		/// until it is assigned or read from XML.
		/// </summary>
		private string _postnr;
		
		private global::System.Collections.ObjectModel.ObservableCollection<nstPostnrdel> _postnrdeler;
		
		private global::System.Collections.ObjectModel.ObservableCollection<nstEgenskap> _egenskaper;
		
		private nstKodeProsess _kode;
		
		private nstTilleggskode _tilleggskode;
		
		private nstTekst _overskrift;
		
		private nstTekst _tekst;
		
		private nstTekst _kommentar;
		
		private nstTekst _internKommentar;
		
		/// <summary>
		/// Its concrete type nstPrisinfoProsjektdata is what the INS3459Post.Prisinfo setter casts
		/// incoming values to.
		/// </summary>
		private nstPrisinfoProsjektdata _prisinfo;

        /// <summary>
        /// A single serializer for all instances, created by SerializerXML on first use.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer? _serializer;
		
		/// <summary>
		/// INS3459Post access to Prisinfo. Setting any INS3459PrisInfo that is not an
		/// nstPrisinfoProsjektdata throws InvalidCastException; null is passed to the Prisinfo
		/// setter unchanged.
		/// </summary>
		INS3459PrisInfo? INS3459Post.Prisinfo
		{
			get
			{
				return this.Prisinfo;
			}
			set
			{
				this.Prisinfo = (nstPrisinfoProsjektdata)value;
			}
		}
		
		/// <summary>
		/// INS3459Post access to Kode; the setter's cast throws InvalidCastException for an
		/// INS3459Kode of another concrete type.
		/// </summary>
		INS3459Kode INS3459Post.Kode
		{
			get
			{
				return this.Kode;
			}
			set
			{
				this.Kode = (nstKodeProsess)value;
			}
		}
		
		/// <summary>
		/// Gives the same nstKodeProsess instance as INS3459KodeProsess, without a setter.
		/// </summary>
		public INS3459KodeProsess ProsessKode
		{
			get
			{
				return this.Kode;
			}
		}
		
		/// <remarks/>
		public nstPostProsessProsjektdata()
		{
			// Apart from Postnr, every member starts as an empty object or list, so it can be read
			// and filled at once. Since the ShouldSerialize checks for objects only test for null,
			// those empty objects are still serialized unless they are set to null.
			this._prisinfo = new nstPrisinfoProsjektdata();
			this._internKommentar = new nstTekst();
			this._kommentar = new nstTekst();
			this._tekst = new nstTekst();
			this._overskrift = new nstTekst();
			this._tilleggskode = new nstTilleggskode();
			this._kode = new nstKodeProsess();
			this._egenskaper = new global::System.Collections.ObjectModel.ObservableCollection<nstEgenskap>();
			this._postnrdeler = new global::System.Collections.ObjectModel.ObservableCollection<nstPostnrdel>();
			this._modellElementer = new global::System.Collections.ObjectModel.ObservableCollection<nstModellElementerTypeModell>();
		}
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlArrayItemAttribute("Modell", IsNullable=false)]
		public global::System.Collections.ObjectModel.ObservableCollection<nstModellElementerTypeModell> ModellElementer
		{
			get
			{
				return this._modellElementer;
			}
			set
			{
				// An == match, including the same list instance or null to null, returns without
				// notifying.
				if ((this._modellElementer == value))
				{
					return;
				}
				// Assigning a different list raises "ModellElementer". Changes to items inside the
				// current list only raise that collection's own CollectionChanged, not this
				// notification.
				if (((this._modellElementer == null) 
							|| (this._modellElementer.Equals(value) != true)))
				{
					this._modellElementer = value;
					this.OnPropertyChanged("ModellElementer");
				}
			}
		}
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
		public string Postnr
		{
			get
			{
				return this._postnr;
			}
			set
			{
				// For strings == compares content. Example: "2.1" followed by "2.1" notifies once,
				// and a later "2.4" notifies again.
				if ((this._postnr == value))
				{
					return;
				}
				// If a value is already stored, string.Equals compares it; since it never equals
				// null, setting Postnr back to null stores it and raises "Postnr".
				if (((this._postnr == null) 
							|| (this._postnr.Equals(value) != true)))
				{
					this._postnr = value;
					this.OnPropertyChanged("Postnr");
				}
			}
		}
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlArrayItemAttribute("Postnrdel", IsNullable=false)]
		public global::System.Collections.ObjectModel.ObservableCollection<nstPostnrdel> Postnrdeler
		{
			get
			{
				return this._postnrdeler;
			}
			set
			{
				if ((this._postnrdeler == value))
				{
					return;
				}
				if (((this._postnrdeler == null) 
							|| (this._postnrdeler.Equals(value) != true)))
				{
					this._postnrdeler = value;
					this.OnPropertyChanged("Postnrdeler");
				}
			}
		}
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
		public global::System.Collections.ObjectModel.ObservableCollection<nstEgenskap> Egenskaper
		{
			get
			{
				return this._egenskaper;
			}
			set
			{
				if ((this._egenskaper == value))
				{
					return;
				}
				if (((this._egenskaper == null) 
							|| (this._egenskaper.Equals(value) != true)))
				{
					this._egenskaper = value;
					this.OnPropertyChanged("Egenskaper");
				}
			}
		}
		
		/// <remarks/>
		public nstKodeProsess Kode
		{
			get
			{
				return this._kode;
			}
			set
			{
				if ((this._kode == value))
				{
					return;
				}
				// What counts as unchanged here follows the == operator and Equals of
				// nstKodeProsess.
				if (((this._kode == null) 
							|| (this._kode.Equals(value) != true)))
				{
					this._kode = value;
					this.OnPropertyChanged("Kode");
				}
			}
		}
		
		/// <remarks/>
		public nstTilleggskode Tilleggskode
		{
			get
			{
				return this._tilleggskode;
			}
			set
			{
				if ((this._tilleggskode == value))
				{
					return;
				}
				if (((this._tilleggskode == null) 
							|| (this._tilleggskode.Equals(value) != true)))
				{
					this._tilleggskode = value;
					this.OnPropertyChanged("Tilleggskode");
				}
			}
		}
		
		/// <remarks/>
		public nstTekst Overskrift
		{
			get
			{
				return this._overskrift;
			}
			set
			{
				if ((this._overskrift == value))
				{
					return;
				}
				if (((this._overskrift == null) 
							|| (this._overskrift.Equals(value) != true)))
				{
					this._overskrift = value;
					this.OnPropertyChanged("Overskrift");
				}
			}
		}
		
		/// <remarks/>
		public nstTekst Tekst
		{
			get
			{
				return this._tekst;
			}
			set
			{
				if ((this._tekst == value))
				{
					return;
				}
				if (((this._tekst == null) 
							|| (this._tekst.Equals(value) != true)))
				{
					this._tekst = value;
					this.OnPropertyChanged("Tekst");
				}
			}
		}
		
		/// <remarks/>
		public nstTekst Kommentar
		{
			get
			{
				return this._kommentar;
			}
			set
			{
				if ((this._kommentar == value))
				{
					return;
				}
				if (((this._kommentar == null) 
							|| (this._kommentar.Equals(value) != true)))
				{
					this._kommentar = value;
					this.OnPropertyChanged("Kommentar");
				}
			}
		}
		
		/// <remarks/>
		public nstTekst InternKommentar
		{
			get
			{
				return this._internKommentar;
			}
			set
			{
				if ((this._internKommentar == value))
				{
					return;
				}
				if (((this._internKommentar == null) 
							|| (this._internKommentar.Equals(value) != true)))
				{
					this._internKommentar = value;
					this.OnPropertyChanged("InternKommentar");
				}
			}
		}
		
		/// <remarks/>
		public nstPrisinfoProsjektdata Prisinfo
		{
			get
			{
				return this._prisinfo;
			}
			set
			{
				if ((this._prisinfo == value))
				{
					return;
				}
				// Whether a new instance counts as a change depends on how nstPrisinfoProsjektdata
				// defines == and Equals.
				if (((this._prisinfo == null) 
							|| (this._prisinfo.Equals(value) != true)))
				{
					this._prisinfo = value;
					this.OnPropertyChanged("Prisinfo");
				}
			}
		}

		/// <summary>
		///  XML Serializer 
		/// </summary>
		private static global::System.Xml.Serialization.XmlSerializer SerializerXML
		{
			// On the first call a serializer for this type is created and cached in _serializer;
			// each later call returns the cached instance.
			get
			{
                if (_serializer == null) {
                    _serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(nstPostProsessProsjektdata));
                }

                return _serializer;
			}
		}
		
		/// <summary>
		/// XmlSerializer checks methods named ShouldSerialize plus a member name before writing
		/// that member; a null or empty list writes no ModellElementer element.
		/// </summary>
		public virtual bool ShouldSerializeModellElementer()
		{
			return ((this.ModellElementer != null) 
						&& (this.ModellElementer.Count > 0));
		}
		
		public virtual bool ShouldSerializePostnrdeler()
		{
			return ((this.Postnrdeler != null) 
						&& (this.Postnrdeler.Count > 0));
		}
		
		public virtual bool ShouldSerializeEgenskaper()
		{
			return ((this.Egenskaper != null) 
						&& (this.Egenskaper.Count > 0));
		}
		
		/// <summary>
		/// Only null suppresses Kode, so the empty code object made by the constructor is
		/// serialized by default.
		/// </summary>
		public virtual bool ShouldSerializeKode()
		{
			return (this._kode != null);
		}
		
		public virtual bool ShouldSerializeTilleggskode()
		{
			return (this._tilleggskode != null);
		}
		
		public virtual bool ShouldSerializeOverskrift()
		{
			return (this._overskrift != null);
		}
		
		public virtual bool ShouldSerializeTekst()
		{
			return (this._tekst != null);
		}
		
		public virtual bool ShouldSerializeKommentar()
		{
			return (this._kommentar != null);
		}
		
		public virtual bool ShouldSerializeInternKommentar()
		{
			return (this._internKommentar != null);
		}
		
		public virtual bool ShouldSerializePrisinfo()
		{
			return (this._prisinfo != null);
		}
		
		/// <summary>
		/// A null or empty Postnr is left out of the XML.
		/// </summary>
		public virtual bool ShouldSerializePostnr()
		{
			return (!(string.IsNullOrEmpty(this.Postnr) == true));
		}

        /// <summary>
        /// Serialize object to XML data
        /// </summary>
        /// <returns>String</returns>
        public virtual string Serialize()
		{
			#region Serialize

			// Builds the XML in a MemoryStream through an XmlWriter with default settings, then
			// decodes the bytes back into a string.
			global::System.IO.StreamReader sr = null;
			global::System.IO.MemoryStream ms = null;
			try
			{
				ms = new global::System.IO.MemoryStream();
				global::System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
				global::System.Xml.XmlWriter xmlWriter = global::System.Xml.XmlWriter.Create(ms, xmlWriterSettings);
				
				SerializerXML.Serialize(xmlWriter, this);
				// Writing leaves the position at the end, so the stream must be rewound or
				// ReadToEnd returns "".
				ms.Seek(0, global::System.IO.SeekOrigin.Begin);
				sr = new global::System.IO.StreamReader(ms);
				return sr.ReadToEnd();
			}
			finally
			{
				// Runs whether or not serialization throws, releasing the reader and the memory
				// stream.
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
        public static bool Deserialize(string input, out nstPostProsessProsjektdata? obj, out global::System.Exception? exception)
		{
			// Both outputs are assigned before the attempt. A success gives true, the object and a
			// null exception; a failure gives false, a null object and the exception.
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
		public static bool Deserialize(string input, out nstPostProsessProsjektdata? obj)
		{
			// Calls the three-argument form and drops the exception, returning only whether
			// parsing worked.
			global::System.Exception? exception = null;
			return Deserialize(input, out obj, out exception);
		}
		
		public static nstPostProsessProsjektdata? Deserialize(string input)
		{
            global::System.IO.StringReader? sr = null;
            try
            {
                // Throws if input is null, if the XML is malformed, or if its root element does
                // not match this type; nothing is caught here.
                sr = new global::System.IO.StringReader(input);
                return ((nstPostProsessProsjektdata?)(SerializerXML.Deserialize(global::System.Xml.XmlReader.Create(sr))));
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
        public static nstPostProsessProsjektdata? Deserialize(global::System.IO.Stream s)
		{
			// Starts at the stream's current position and leaves the stream open for the caller to
			// close.
			return ((nstPostProsessProsjektdata?)(SerializerXML.Deserialize(s)));
		}
		
		/// <summary>
        /// Serializes current object into file
        /// </summary>
        /// <param name="fileName">full path of outupt xml file</param>
        /// <param name="exception">output Exception value if failed</param>
        /// <returns>true if can serialize and save into file; otherwise, false</returns>
		public virtual bool SaveToFile(string fileName, out global::System.Exception? exception)
		{
			// Converts any exception from SaveToFile(string), whether from the path, file access
			// or serialization, into false and the exception.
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
				// The XML string is built before the file is touched, so a serialization error
				// leaves an existing file unchanged. CreateText then creates or truncates the
				// file, and WriteLine ends it with a line break.
				string xmlString = Serialize();
				global::System.IO.FileInfo xmlFile = new global::System.IO.FileInfo(fileName);
				sw = xmlFile.CreateText();
				sw.WriteLine(xmlString);
				sw.Close();
			}
			finally
			{
                // Also releases the writer when WriteLine throws before Close is reached.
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
		public static bool LoadFromFile(string fileName, out nstPostProsessProsjektdata? obj, out global::System.Exception? exception)
		{
			// obj is set to null up front, so every failure returns false with a null object.
			exception = null;
			obj = default(nstPostProsessProsjektdata);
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
		
		public static bool LoadFromFile(string fileName, out nstPostProsessProsjektdata? obj)
		{
			global::System.Exception? exception = null;
			return LoadFromFile(fileName, out obj, out exception);
		}
		
		public static nstPostProsessProsjektdata? LoadFromFile(string fileName)
		{
			global::System.IO.FileStream? file = null;
            global::System.IO.StreamReader? sr = null;
			try
			{
				// FileMode.Open requires the file to exist and throws FileNotFoundException
				// otherwise. The full text is read, both readers are closed, and
				// Deserialize(string) parses it as one nstPostProsessProsjektdata.
				file = new global::System.IO.FileStream(fileName, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read);
				sr = new global::System.IO.StreamReader(file);
				string xmlString = sr.ReadToEnd();
				sr.Close();
				file.Close();
				return Deserialize(xmlString);
			}
			finally
			{
                // Disposes the file and reader if reading throws; on success they were already
                // closed above.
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
