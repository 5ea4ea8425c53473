namespace MyDVDs
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// <para type='description'>The window.external object of the metadata search page.</para>
    /// </summary>
    public class External : IExternalHandler
    {
        /// <summary>
        /// <para type='description'>The dvdid.</para>
        /// </summary>
        string m_dvdid;

        /// <summary>
        /// <para type='description'>The form.</para>
        /// </summary>
        WebSearch m_form;

        /// <summary>
        /// <para type='description'>Initializes a new instance of the <see cref='MyDVDs.External'/> class.</para>
        /// </summary>
        /// <param name='form'>
        /// <para type='description'>The form.</para>
        /// </param>
        /// <param name='dvdid'>
        /// <para type='description'>The Dvd ID.</para>
        /// </param>
        public External(WebSearch form, string dvdid)
        {
            m_dvdid = dvdid;
            m_form = form;
        }

        /// <summary>
        /// <para type='description'>Returns to the main task.</para>
        /// </summary>
        public void ReturnToMainTask()
        {
            if (m_form != null)
                m_form.Close();
        }

        /// <summary>
        /// <para type='description'>Saves the metadata that the user chose to the DVD info cache.</para>
        /// </summary>
        /// <param name='count'>
        /// <para type='description'>The count.</para>
        /// </param>
        /// <param name='dvdid'>
        /// <para type='description'>The Dvd id.</para>
        /// </param>
        /// <param name='output'>
        /// <para type='description'>The chosen metadata, as METADATA XML.</para>
        /// </param>
        /// <param name='flag'>
        /// <para type='description'>The flag.</para>
        /// </param>
		public void WriteNamesEx(int count, string dvdid, string output, bool flag)
        {
            // internally trap errors, so they don't propagate back to COM interface (would crash assembly)
            XmlSerializer serializer = new XmlSerializer(typeof(METADATA));
            try
            {
                METADATA metadata;
                using (StringReader reader = new StringReader(output))
                using (XmlReader xmlReader = XmlReader.Create(reader,
                    new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    metadata =
                        (METADATA)serializer.Deserialize(xmlReader);
                }

                metadata.CacheEntry.SmallCoverParams = 
                    metadata.CacheEntry.SmallCoverParams.Replace (
                        "http://services.windowsmedia.com/dvdcover/", "");
                metadata.CacheEntry.LargeCoverParams = 
                    metadata.CacheEntry.LargeCoverParams.Replace (
                    "http://services.windowsmedia.com/dvdcover/", "");
                metadata.CacheEntry.Save(DvdInfoCache.FullPath(m_dvdid), m_dvdid);
                MessageBox.Show(string.Format ("DVDID Metadata file {0} created", m_dvdid));
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format ("{0}: {1} {2}", e.GetType(), e.Message, e.StackTrace));
            }
        }
    }
}
