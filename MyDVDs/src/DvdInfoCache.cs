namespace MyDVDs
{
    using System;
    using System.Collections;
    using System.Collections.ObjectModel;

    /// <summary>
    /// <para type='description'>A Dvd Info Cache.</para>
    /// </summary>
    public class DvdInfoCache : Collection<DvdInfoCacheEntry>
    {
        /// <summary>
        /// <para type='description'>The cache.</para>
        /// </summary>
        static string cache = System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            @"Microsoft\eHome\DvdInfoCache");

		/// <summary>
		/// <para type='description'>Initializes a new instance of the <see cref='MyDVDs.DvdInfoCache'/> class.</para>
		/// </summary>
        public DvdInfoCache() : base()
        {
        }

		/// <summary>
		/// <para type='description'>Gets a value indicating whether the cache exists.</para>
		/// </summary>
        public static bool Exists
        {
            get 
            {
                return System.IO.Directory.Exists(cache);
            }
        }

		/// <summary>
		/// <para type='description'>Gets the directory.</para>
		/// </summary>
        /// <param name='dvdid'>
        /// <para type='description'>The DvdId.</para>
        /// </param>
		public static string FullPath(string dvdid)
        {
            string filename = string.Empty;
            if (!string.IsNullOrEmpty(dvdid))
                filename = string.Format(@"{0}.xml",
                    dvdid.Replace("|", "-"));
            return System.IO.Path.Combine(cache, filename);
        }

        /// <summary>
        /// <para type='description'>Load a read-only representation of the cache.</para>
        /// </summary>
        /// <returns>
        /// <para type='description'>The cache.  Null if unavailable.</para>
        /// </returns>
        public static DvdInfoCache Load()
        {
            DvdInfoCache mdr_dvds = new DvdInfoCache();
            if (!Exists)
                throw new Exception("No DvdInfoCache exists on this machine"
                    + " - load some DVDs to create it");
            foreach (string file in
                System.IO.Directory.GetFiles(cache, "*.xml"))
            {
                mdr_dvds.Add(DvdInfoCacheEntry.Load(file));
            }
            mdr_dvds.Sort();  // sorted by DvdTitle
            return mdr_dvds;
		}

		/// <summary>
		/// <para type='description'>Sort the collection.</para>
		/// </summary>
        public void Sort()
        {
            this.Sort(null);
		}

		/// <summary>
		/// <para type='description'>Sort the collection using the specified comparer.</para>
		/// </summary>
		/// <param name='comparer'>
		/// <para type='description'>The comparer.</para>
		/// </param>
		public void Sort(IComparer comparer)
        {
            for (int i = 0; i < this.Count; ++i)
                for (int j = i + 1; j < this.Count; ++j)
                {
                    if (this.Compare(this[i], this[j], comparer) < 0)   // reverse comparison
                    {
                        this.Move(j, i);
                    }
                }
		}

        private void Move(int oldindex, int newindex)
        {
            DvdInfoCacheEntry item = this[oldindex];
            this.RemoveAt(oldindex);
            this.Insert(newindex, item);
        }

        private int Compare (DvdInfoCacheEntry entry1, DvdInfoCacheEntry entry2)
        {
            return this.Compare (entry1, entry2, null);
        }

        private int Compare (DvdInfoCacheEntry entry1, DvdInfoCacheEntry entry2, 
            IComparer comparer)
        {
            if (comparer != null)
                return comparer.Compare(entry1, entry2);
            else
                return entry1.CompareTo(entry2);
        }
    }
}
