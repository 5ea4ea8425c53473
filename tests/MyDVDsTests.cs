/*
 * Tests the DVD page and the cache entry type against a real cache folder under application data,
 * which Dispose deletes after each test so each later test starts without one. Cached writes
 * one-title entries for the page to list. The search test drives the web search wizard through the
 * object its browser's document hands out as external, calling it as a page would. The entry tests
 * round-trip a file and check how image paths are completed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxSHDocVw;
using MsHtmHstInterop;
using MyDVDs;
using Xunit;

namespace LorlaFen.Tests
{
    public class MyDVDsTests : IDisposable
    {
        /// <summary>
        /// Dispose deletes this folder after every test; the constructor first fails the test
        /// unless MONO_REGISTRY_PATH is set.
        /// </summary>
        static readonly string Cache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "eHome", "DvdInfoCache");

        const string Metadata = "<METADATA><MDR-DVD><dvdTitle>Alien</dvdTitle>"
            + "<largeCoverParams>http://services.windowsmedia.com/dvdcover/cov200/alien.jpg</largeCoverParams>"
            + "<smallCoverParams>http://services.windowsmedia.com/dvdcover/cov075/alien.jpg</smallCoverParams>"
            + "</MDR-DVD><DvdId>33|44</DvdId></METADATA>";

        public MyDVDsTests()
        {
            Ui.RequireOwnRegistryAndHome();
        }

        public void Dispose()
        {
            // Guarded because the entry tests and the first half of the message test never create
            // the folder.
            if (Directory.Exists(Cache))
                Directory.Delete(Cache, true);
        }

        /// <summary>
        /// Writes an entry holding only a title to the file that DvdInfoCache.FullPath names for
        /// dvdid; every caller creates the folder first.
        /// </summary>
        static void Cached(string title, string dvdid)
        {
            new DvdInfoCacheEntry { DvdTitle = title }.Save(DvdInfoCache.FullPath(dvdid), dvdid);
        }

        [Fact]
        public void PageListsTheCacheByTitleWithLeadingArticlesAside()
        {
            Directory.CreateDirectory(Cache);
            Cached("The Matrix", "11|22");
            Cached("Alien", "33|44");
            Cached("A Bug's Life", "55|66");

            using (MyDVDsPage page = new MyDVDsPage())
            {
                ListBox list = (ListBox)page.Controls["lstDvds"];
                // Leading articles are set aside when sorting: "A Bug's Life" sorts as "Bug's
                // Life" and "The Matrix" as "Matrix", so Alien comes first.
                Assert.Equal(new[] { "Alien", "A Bug's Life", "The Matrix" }, list.Items.Cast<string>());
                Assert.False(page.Controls["lblMessage"].Visible);
            }
        }

        [Fact]
        public void PageShowsWhyTheCacheCantBeListed()
        {
            using (MyDVDsPage page = new MyDVDsPage())
            {
                // With no cache folder the list is hidden and the label gives the reason; a folder
                // holding a truncated XML file gives the loading-error text instead.
                Assert.Equal("No DvdInfoCache exists on this machine - load some DVDs to create it", page.Controls["lblMessage"].Text);
                Assert.False(page.Controls["lstDvds"].Visible);
            }

            Directory.CreateDirectory(Cache);
            File.WriteAllText(Path.Combine(Cache, "broken.xml"), "<METADATA>");
            using (MyDVDsPage page = new MyDVDsPage())
                Assert.StartsWith("Error loading DVD data from cache", page.Controls["lblMessage"].Text);
        }

        [Fact]
        public void SearchFromThePageSavesTheMetadataThatTheWizardHandsBack()
        {
            Directory.CreateDirectory(Cache);
            Cached("Unknown disc", "33|44");
            // The entry saved for 33|44 is expected in 33-44.xml, the bar turned into a dash.
            string file = Path.Combine(Cache, "33-44.xml"), url = null, titleAfterError = null;

            using (Form form = new Form())
            using (MyDVDsPage page = new MyDVDsPage())
            {
                form.Controls.Add(page);
                form.Show();
                ListBox list = (ListBox)page.Controls["lstDvds"];
                // cmdSearch_Click does nothing without a selection, and index 0 is the only entry.
                list.SelectedIndex = 0;
                // The callback gets the WebSearch form; message box texts come back in the order
                // they were raised.
                List<string> messages = Ui.Run(((Button)page.Controls["cmdSearch"]).PerformClick, shown =>
                {
                    if (!(shown is WebSearch))
                        return;
                    AxWebBrowser browser = shown.Controls.OfType<AxWebBrowser>().Single();
                    url = browser.LocationURL;
                    object handed;
                    ((HTMLDocument)browser.Document).UIHandler.GetExternal(out handed);
                    External external = (External)handed;
                    // Truncated metadata is reported in a message box as an
                    // InvalidOperationException, and the file keeps its old title.
                    external.WriteNamesEx(1, "33|44", "<METADATA>", false);
                    titleAfterError = DvdInfoCacheEntry.Load(file).DvdTitle;
                    external.WriteNamesEx(1, "33|44", Metadata, false);
                    // This must end the dialog: PerformClick returns only after ShowDialog does,
                    // and the page then lists the cache again.
                    external.ReturnToMainTask();
                });

                Assert.Contains("&dvdid=33|44&", url);
                Assert.StartsWith("System.InvalidOperationException", messages[0]);
                Assert.Equal("Unknown disc", titleAfterError);
                Assert.Equal("DVDID Metadata file 33|44 created", messages[1]);
                Assert.Equal(new[] { "Alien" }, list.Items.Cast<string>());
            }

            DvdInfoCacheEntry saved = DvdInfoCacheEntry.Load(file);
            Assert.Equal("33|44", saved.DvdId);
            // The saved cover parameters keep only the last two path segments of the URLs in the
            // metadata.
            Assert.Equal("cov200/alien.jpg", saved.LargeCoverParams);
            Assert.Equal("cov075/alien.jpg", saved.SmallCoverParams);
        }

        [Fact]
        public void EntrySavesAndLoadsItsTitlesAndChapters()
        {
            string file = Path.GetTempFileName();
            try
            {
                Chapter chapter = new Chapter { ChapterNum = 2, ChapterTitle = "Landing" };
                Title title = new Title { TitleNum = 1, TitleTitle = "Feature", Chapters = new Collection<Chapter> { chapter } };
                new DvdInfoCacheEntry { DvdTitle = "Alien", DvdId = "33|44", Titles = new Collection<Title> { title } }.Save(file);

                DvdInfoCacheEntry loaded = DvdInfoCacheEntry.Load(file);
                Assert.Equal("Alien", loaded.DvdTitle);
                Assert.Equal("33|44", loaded.DvdId);
                // Filename is the path the entry was loaded from.
                Assert.Equal(file, loaded.Filename);
                Assert.Equal("Feature", loaded.Titles.Single().TitleTitle);
                Assert.Equal("Landing", loaded.Titles.Single().Chapters.Single().ChapterTitle);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AdjustedImagePathKeepsRootedPathsAndCompletesRelativeOnes()
        {
            Assert.Equal("/covers/alien.jpg", DvdInfoCacheEntry.AdjustedImagePath("/covers/alien.jpg"));
            Assert.Equal(string.Empty, DvdInfoCacheEntry.AdjustedImagePath(string.Empty));
            // A relative path gets a host prefix, and its cov075 segment becomes cov75.
            Assert.Equal("http://image.allmusic.com/00/adg/cov75/alien.jpg", DvdInfoCacheEntry.AdjustedImagePath("cov075/alien.jpg"));
        }
    }
}
