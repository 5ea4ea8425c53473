namespace MyDVDs
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;

    /// <summary>
    /// <para type='description'>A Dvd Info Cache entry.</para>
    /// </summary>
    [XmlRoot("MDR-DVD")]
    public class DvdInfoCacheEntry : IComparable
    {
		/// <summary>
		/// <para type='description'>The metadata expires.</para>
		/// </summary>
        [XmlElement("MetadataExpires")]
        public System.DateTime MetadataExpires;

        /// <summary>
        /// <para type='description'>The version.</para>
        /// </summary>
        [XmlElement("version")]
        public string Version;

        /// <summary>
        /// <para type='description'>The Dvd title.</para>
        /// </summary>
        [XmlElement("dvdTitle")]
        public string DvdTitle;

        /// <summary>
        /// <para type='description'>The studio.</para>
        /// </summary>
        [XmlElement("studio")]
        public string Studio;

        /// <summary>
        /// <para type='description'>The lead performer.</para>
        /// </summary>
        [XmlElement("leadPerformer")]
        public string LeadPerformer;

        /// <summary>
        /// <para type='description'>The director.</para>
        /// </summary>
        [XmlElement("director")]
        public string Director;

        /// <summary>
        /// <para type='description'>The MPAA rating.</para>
        /// </summary>
        [XmlElement("MPAARating")]
        public string MPAARating;

        /// <summary>
        /// <para type='description'>The language.</para>
        /// </summary>
        [XmlElement("language")]
        public string Language;

        /// <summary>
        /// <para type='description'>The release date.</para>
        /// </summary>
        [XmlElement("releaseDate")]
        public string ReleaseDate;

        /// <summary>
        /// <para type='description'>The genre.</para>
        /// </summary>
        [XmlElement("genre")]
        public string Genre;

        /// <summary>
        /// <para type='description'>The large cover parameters.</para>
        /// </summary>
        [XmlElement("largeCoverParams")]
        public string LargeCoverParams;

        /// <summary>
        /// <para type='description'>The small cover parameters.</para>
        /// </summary>
        [XmlElement("smallCoverParams")]
        public string SmallCoverParams;

        /// <summary>
        /// <para type='description'>The data provider.</para>
        /// </summary>
        [XmlElement("dataProvider")]
        public string DataProvider;

        /// <summary>
        /// <para type='description'>The duration.</para>
        /// </summary>
        [XmlElement("duration")]
        public string Duration;

        /// <summary>
        /// <para type='description'>The titles.</para>
        /// </summary>
        [XmlElement("title")]
        public Collection<Title> Titles;

        /// <summary>
        /// <para type='description'>The Dvd identifier.</para>
        /// </summary>
        [XmlIgnore]
        public string DvdId;

        /// <summary>
        /// <para type='description'>True if attribution needed.</para>
        /// </summary>
        [XmlIgnore]
        public bool NeedsAttribution;

        /// <summary>
        /// <para type='description'>Full pathname of the file.</para>
        /// </summary>
        [XmlIgnore]
        public string Filename;

		/// <summary>
		/// <para type='description'>Initializes a new instance of the <see cref='MyDVDs.DvdInfoCacheEntry'/> class.</para>
		/// </summary>
        public DvdInfoCacheEntry()
            : base()
        {
        }

        #region IComparable Members

		/// <summary>
		/// <para type='description'>Compares two entries.</para>
		/// </summary>
		/// <param name='obj'>
		/// <para type='description'>The object to compare with the current instance.</para>
		/// </param>
        public int CompareTo(object obj)
        {
            // A non-null object of another type fails this cast with InvalidCastException. Null
            // casts through to null, so only null reaches the ArgumentException below.
            DvdInfoCacheEntry other = (DvdInfoCacheEntry)obj;
            if (other == null)
                throw new ArgumentException("obj");

            string dvdTitle1 = other.DvdTitle;
            string dvdTitle2 = this.DvdTitle;

            // Null titles become empty strings so StartsWith cannot throw, and they compare equal
            // to empty titles.
            if (dvdTitle1 == null)
                dvdTitle1 = string.Empty;
            if (dvdTitle2 == null)
                dvdTitle2 = string.Empty;

            // Only one leading article is removed, checked in the order "A ", "The ", "An ". The
            // match is case-sensitive, so "The Matrix" compares as "Matrix" but "the Matrix" stays
            // whole.
            if (dvdTitle1.StartsWith("A "))
                dvdTitle1 = dvdTitle1.Remove(0, 2);
            if (dvdTitle1.StartsWith("The "))
                dvdTitle1 = dvdTitle1.Remove(0, 4);
            if (dvdTitle1.StartsWith("An "))
                dvdTitle1 = dvdTitle1.Remove(0, 3);

            if (dvdTitle2.StartsWith("A "))
                dvdTitle2 = dvdTitle2.Remove(0, 2);
            if (dvdTitle2.StartsWith("The "))
                dvdTitle2 = dvdTitle2.Remove(0, 4);
            if (dvdTitle2.StartsWith("An "))
                dvdTitle2 = dvdTitle2.Remove(0, 3);

            return string.Compare(dvdTitle1, dvdTitle2);
        }

        #endregion

		/// <summary>
		/// <para type='description'>Load the given cache entry.</para>
		/// </summary>
        /// <param name='filename'>
        /// <para type='description'>The filename.</para>
        /// </param>
		public static DvdInfoCacheEntry Load(string filename)
        {
            try
            {
				using (StreamReader reader = new StreamReader(filename))
				{
					// The file's root is the METADATA wrapper, not this class. DvdId and
					// NeedsAttribution are XmlIgnore here, so they are stored on the wrapper and
					// copied back below.
					XmlSerializer serializer = new XmlSerializer(typeof(METADATA));
 
				    METADATA metadata = (METADATA)serializer.Deserialize(reader);

                    // Filename is never read from the file. It always reflects the path this entry
                    // was loaded from.
                    metadata.CacheEntry.Filename = filename;
                    metadata.CacheEntry.DvdId = metadata.DvdId;
                    metadata.CacheEntry.NeedsAttribution = metadata.NeedsAttribution;
                    return metadata.CacheEntry;
                }
            }
            catch (Exception e)
            {
                // Any read or parse failure is rethrown with the filename in the message and the
                // original exception as the inner one.
                throw new Exception(string.Format(
                    "Error loading DVD data from cache (filename = {0})",
                    filename), e);
            }
		}

		/// <summary>
		/// <para type='description'>Save the given cache entry.</para>
		/// </summary>
        /// <param name='filename'>
        /// <para type='description'>The filename.</para>
        /// </param>
		public void Save(string filename)
        {
            this.Save(filename, string.Empty);
		}

		/// <summary>
		/// <para type='description'>Save the given cache entry.</para>
		/// </summary>
        /// <param name='filename'>
        /// <para type='description'>The filename.</para>
        /// </param>
        /// <param name='dvdid'>
        /// <para type='description'>The DvdId.</para>
        /// </param>
        public void Save(string filename, string dvdid)
        {
			// An existing file at this path is overwritten.
			using (StreamWriter writer = new StreamWriter(filename))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(METADATA));

			    METADATA metadata = new METADATA();
			    // The XmlIgnore fields would be lost with the entry alone, so they are copied onto
			    // the wrapper next to it.
			    metadata.CacheEntry = this;
                // A null or empty dvdid keeps this entry's own DvdId. The one-argument Save relies
                // on this.
                if (string.IsNullOrEmpty(dvdid))
                    metadata.DvdId = this.DvdId;
                else
                    metadata.DvdId = dvdid;
                metadata.NeedsAttribution = this.NeedsAttribution;

				serializer.Serialize(writer, metadata);
			}
		}

        // Converts a relative image path to an absolute path
		public static string AdjustedImagePath(string path)
		{
			// A null path is not rooted, so it falls through to the next check and yields an empty
			// string rather than throwing.
			if (Path.IsPathRooted(path) == true)
				return path;
            else if (string.IsNullOrEmpty(path))
                return string.Empty;
			else
			{
				// Replace rewrites every occurrence, not only the prefix. For example,
				// "cov075/a.jpg" becomes "cov75/a.jpg".
				if(path.StartsWith("cov075"))
					path = path.Replace(@"cov075", @"cov75");
        
				// Any other relative path is appended to the remote image base address.
				return string.Format(@"http://image.allmusic.com/00/adg/{0}", path);
			}
		}
	}
}
