/*
 * Holds one NS3459 post as an XML-serializable object that reports property changes, and converts
 * it to and from XML text, streams and files. Each setter stores a new value only when it differs
 * from the current one, then raises the inherited OnPropertyChanged with the property name. The
 * constructor fills every reference member except Postnr. The ShouldSerialize methods then let the
 * XML serializer leave out null members, empty lists and an empty Postnr. All XML work goes
 * through one lazily built static serializer, and the try-style overloads wrap the throwing ones,
 * turning any exception into a false result.
 */
namespace Qualeria.Calculation.IO.Common.NS3459.V2012
{
	
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "5.2.0.0")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
	public class nstPostProsessPristilbud : nstPost, INS3459PostProsess, INS3459Post, INS3459FellesPost
	{
		
		/// <summary>
		/// Postnr is the only reference member the constructor leaves null, so it reads null until
		/// it is set or loaded from XML.
		/// </summary>
		private string _postnr;
		
		/// <summary>
		/// The list is written as a Postnrdeler element with one Postnrdel child per item, but only
		/// when it holds at least one item.
		/// </summary>
		private global::System.Collections.ObjectModel.ObservableCollection<nstPostnrdel> _postnrdeler;
		
		private global::System.Collections.ObjectModel.ObservableCollection<nstEgenskap> _egenskaper;
		
		private nstKodeProsess _kode;
		
		private nstTilleggskode _tilleggskode;
		
		private nstTekst _overskrift;
		
		private nstTekst _tekst;
		
		private nstTekst _kommentar;
		
		private nstTekst _internKommentar;
		
		/// <summary>
		/// Typed as the concrete nstPrisinfoPristilbud, which the INS3459Post.Prisinfo view below
		/// must cast into.
		/// </summary>
		private nstPrisinfoPristilbud _prisinfo;

        /// <summary>
        /// Shared by all instances of this class; it is created on first access through
        /// SerializerXML and reused afterwards.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer? _serializer;
		
		/// <summary>
		/// Interface view of Prisinfo. The setter casts, so assigning an INS3459PrisInfo of any
		/// other concrete type throws InvalidCastException, while null passes through to the
		/// Prisinfo setter.
		/// </summary>
		INS3459PrisInfo? INS3459Post.Prisinfo
		{
			get
			{
				return this.Prisinfo;
			}
			set
			{
				this.Prisinfo = (nstPrisinfoPristilbud)value;
			}
		}
		
		/// <summary>
		/// Interface view of Kode; the cast in the setter throws InvalidCastException for any
		/// INS3459Kode that is not an nstKodeProsess.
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
		/// Read-only view of the same Kode instance, so changes made through it change this post's
		/// code object.
		/// </summary>
		public INS3459KodeProsess ProsessKode
		{
			get
			{
				return this.Kode;
			}
		}
		
		/// <remarks/>
		public nstPostProsessPristilbud()
		{
			// Starting every member but Postnr as an empty object or list lets callers fill them
			// without null checks. Because the ShouldSerialize checks only test for null, these
			// empty objects are written out unless they are replaced with null.
			this._prisinfo = new nstPrisinfoPristilbud();
			this._internKommentar = new nstTekst();
			this._kommentar = new nstTekst();
			this._tekst = new nstTekst();
			this._overskrift = new nstTekst();
			this._tilleggskode = new nstTilleggskode();
			this._kode = new nstKodeProsess();
			this._egenskaper = new global::System.Collections.ObjectModel.ObservableCollection<nstEgenskap>();
			this._postnrdeler = new global::System.Collections.ObjectModel.ObservableCollection<nstPostnrdel>();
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
				// The string == check also catches null to null. Example: setting "1.2" twice
				// raises one "Postnr" notification; then setting "1.3" raises a second.
				if ((this._postnr == value))
				{
					return;
				}
				// With a non-null current value, string.Equals decides; it never matches null, so
				// clearing Postnr stores null and notifies.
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
				// Replacing the whole list raises "Postnrdeler". Adding or removing items in the
				// current list raises only that collection's own CollectionChanged.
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
		public nstPrisinfoPristilbud Prisinfo
		{
			get
			{
				return this._prisinfo;
			}
			set
			{
				// Whether a different instance counts as a change depends on the == operator and
				// Equals of nstPrisinfoPristilbud.
				if ((this._prisinfo == value))
				{
					return;
				}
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
			// Built on the first call and kept in _serializer, so every later Serialize,
			// Deserialize and LoadFromFile call reuses it.
			get
			{
                if (_serializer == null) {
                    _serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(nstPostProsessPristilbud));
                }

                return _serializer;
			}
		}
		
		/// <summary>
		/// XmlSerializer calls a ShouldSerialize method named after a member to decide whether to
		/// write it; a null or empty list produces no Postnrdeler element.
		/// </summary>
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
		/// Written whenever non-null, so the empty code object from the constructor appears in the
		/// output by default.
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
		/// Both null and "" leave the Postnr element out.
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

			// The XML goes into an in-memory stream through an XmlWriter with default settings,
			// and is then read back as text.
			global::System.IO.StreamReader sr = null;
			global::System.IO.MemoryStream ms = null;
			try
			{
				ms = new global::System.IO.MemoryStream();
				global::System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
				global::System.Xml.XmlWriter xmlWriter = global::System.Xml.XmlWriter.Create(ms, xmlWriterSettings);
				
				SerializerXML.Serialize(xmlWriter, this);
				// After writing, the position sits at the end of the stream, so without this
				// rewind ReadToEnd would return an empty string.
				ms.Seek(0, global::System.IO.SeekOrigin.Begin);
				sr = new global::System.IO.StreamReader(ms);
				return sr.ReadToEnd();
			}
			finally
			{
				// The finally block releases the reader and the stream whether the return succeeds
				// or the serializer throws.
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
        public static bool Deserialize(string input, out nstPostProsessPristilbud? obj, out global::System.Exception? exception)
		{
			// Both outputs are set before the try so they are defined on every path: true with obj
			// and a null exception, or false with obj null and the caught exception.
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
		public static bool Deserialize(string input, out nstPostProsessPristilbud? obj)
		{
			// Same as the overload above, but the exception is thrown away and only success is
			// reported.
			global::System.Exception? exception = null;
			return Deserialize(input, out obj, out exception);
		}
		
		public static nstPostProsessPristilbud? Deserialize(string input)
		{
            global::System.IO.StringReader? sr = null;
            try
            {
                // A null input makes the StringReader constructor throw. Malformed XML, or a root
                // element that does not match this type, makes the serializer throw. Either
                // exception leaves this overload.
                sr = new global::System.IO.StringReader(input);
                return ((nstPostProsessPristilbud?)(SerializerXML.Deserialize(global::System.Xml.XmlReader.Create(sr))));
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
        public static nstPostProsessPristilbud? Deserialize(global::System.IO.Stream s)
		{
			// Reads from the stream's current position and does not close it, so the caller keeps
			// ownership of the stream.
			return ((nstPostProsessPristilbud?)(SerializerXML.Deserialize(s)));
		}
		
		/// <summary>
        /// Serializes current object into file
        /// </summary>
        /// <param name="fileName">full path of outupt xml file</param>
        /// <param name="exception">output Exception value if failed</param>
        /// <returns>true if can serialize and save into file; otherwise, false</returns>
		public virtual bool SaveToFile(string fileName, out global::System.Exception? exception)
		{
			// Any failure in SaveToFile(string), such as a bad path, missing rights or a
			// serializer error, becomes false plus the exception.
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
				// Serializing before the file is opened means a serializer failure leaves an
				// existing file untouched. CreateText then creates or overwrites the file, and
				// WriteLine adds a trailing line break after the XML.
				string xmlString = Serialize();
				global::System.IO.FileInfo xmlFile = new global::System.IO.FileInfo(fileName);
				sw = xmlFile.CreateText();
				sw.WriteLine(xmlString);
				sw.Close();
			}
			finally
			{
                // This also closes the writer on the path where WriteLine throws before the Close
                // above.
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
		public static bool LoadFromFile(string fileName, out nstPostProsessPristilbud? obj, out global::System.Exception? exception)
		{
			// Sets obj to null before the try, so a failed load reports false with a null object
			// and the exception.
			exception = null;
			obj = default(nstPostProsessPristilbud);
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
		
		public static bool LoadFromFile(string fileName, out nstPostProsessPristilbud? obj)
		{
			global::System.Exception? exception = null;
			return LoadFromFile(fileName, out obj, out exception);
		}
		
		public static nstPostProsessPristilbud? LoadFromFile(string fileName)
		{
			global::System.IO.FileStream? file = null;
            global::System.IO.StreamReader? sr = null;
			try
			{
				// FileMode.Open throws FileNotFoundException for a missing file. The whole file is
				// read into memory and parsed by Deserialize(string), so it must hold the XML of a
				// single nstPostProsessPristilbud.
				file = new global::System.IO.FileStream(fileName, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read);
				sr = new global::System.IO.StreamReader(file);
				string xmlString = sr.ReadToEnd();
				sr.Close();
				file.Close();
				return Deserialize(xmlString);
			}
			finally
			{
                // Releases the file and reader even when reading throws; on success they were
                // already closed above.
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
