namespace MyDVDs
{
    using System.Xml.Serialization;

    /// <summary>
    /// <para type='description'>A chapter.</para>
    /// </summary>
    [XmlRoot("chapter")]
    public class Chapter
    {
        /// <summary>
        /// <para type='description'>The chapter number.</para>
        /// </summary>
        [XmlElement("chapterNum")]
        public int ChapterNum;

        /// <summary>
        /// <para type='description'>The chapter title.</para>
        /// </summary>
        [XmlElement("chapterTitle")]
        public string ChapterTitle;
    }
}
