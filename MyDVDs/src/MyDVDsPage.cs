namespace MyDVDs
{
    using System;
    using System.Windows.Forms;
    using LorlaFen;

    /// <summary>
    /// <para type='description'>The My DVDs page: lists the DVD info cache and opens the metadata search for a DVD.</para>
    /// </summary>
    public class MyDVDsPage : DalreNex
    {
        private DvdInfoCache dvds;
        private ListBox lstDvds = new ListBox();
        private Label lblMessage = new Label();
        private Button cmdSearch = new Button();

        /// <summary>
        /// <para type='description'>Initializes a new instance of the <see cref='MyDVDs.MyDVDsPage'/> class.</para>
        /// </summary>
        public MyDVDsPage()
        {
            DisplayName = "My DVDs";
            Description = "Lists the DVDs in the DVD info cache and searches for their metadata";

            lstDvds.Name = "lstDvds";
            lstDvds.Dock = DockStyle.Fill;
            lblMessage.Name = "lblMessage";
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.ForeColor = System.Drawing.Color.White;
            cmdSearch.Name = "cmdSearch";
            cmdSearch.Text = "Search metadata";
            cmdSearch.Dock = DockStyle.Bottom;
            cmdSearch.Click += new EventHandler(cmdSearch_Click);
            Controls.Add(lstDvds);
            Controls.Add(lblMessage);
            Controls.Add(cmdSearch);

            LoadDvds();
        }

        /// <summary>
        /// <para type='description'>Lists the DVDs of the cache, or shows why they can't be listed.</para>
        /// </summary>
        private void LoadDvds()
        {
            lstDvds.Items.Clear();
            try
            {
                dvds = DvdInfoCache.Load();
                foreach (DvdInfoCacheEntry dvd in dvds)
                    lstDvds.Items.Add(dvd.DvdTitle);
                lblMessage.Visible = false;
                lstDvds.Visible = true;
            }
            catch (Exception e)
            {
                lblMessage.Text = e.Message;
                lblMessage.Visible = true;
                lstDvds.Visible = false;
            }
        }

        /// <summary>
        /// <para type='description'>Searches the metadata of the selected DVD, then lists the cache again.</para>
        /// </summary>
        private void cmdSearch_Click(object sender, EventArgs e)
        {
            if (lstDvds.SelectedIndex < 0)
                return;
            using (WebSearch search = new WebSearch(dvds[lstDvds.SelectedIndex].DvdId))
                search.ShowDialog();
            LoadDvds();
        }
    }
}
