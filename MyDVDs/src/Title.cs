namespace MyDVDs
{
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;

    /// <summary>
    /// <para type='description'>A title.</para>
    /// </summary>
    [XmlRoot("title")]
    public class Title
    {
		/// <summary>
		/// <para type='description'>The title number.</para>
		/// </summary>
		[XmlElement("titleNum")]
		public int TitleNum;

		/// <summary>
		/// <para type='description'>The title title.</para>
		/// </summary>
		[XmlElement("titleTitle")]
		public string TitleTitle;

		/// <summary>
		/// <para type='description'>The studio.</para>
		/// </summary>
		[XmlElement("studio")]
		public string Studio;

		/// <summary>
		/// <para type='description'>The director.</para>
		/// </summary>
		[XmlElement("director")]
		public string Director;

		/// <summary>
		/// <para type='description'>The lead performer.</para>
		/// </summary>
		[XmlElement("leadPerformer")]
		public string LeadPerformer;

		/// <summary>
		/// <para type='description'>The MPAA rating.</para>
		/// </summary>
		[XmlElement("MPAARating")]
		public string MPAARating;

		/// <summary>
		/// <para type='description'>The genre.</para>
		/// </summary>
		[XmlElement("genre")]
		public string Genre;

		/// <summary>
		/// <para type='description'>The synopsis.</para>
		/// </summary>
		[XmlElement("synopsis")]
		public string Synopsis;

        /// <summary>
        /// <para type='description'>The chapters.</para>
        /// </summary>
        [XmlElement("chapter")]
        public Collection<Chapter> Chapters;
    }
}
