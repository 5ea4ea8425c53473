namespace MyDVDs
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// <para type='description'>What the metadata search page's script calls through window.external.</para>
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    interface IExternalHandler
    {
        /// <summary>
        /// <para type='description'>Returns to the main task.</para>
        /// </summary>
        void ReturnToMainTask();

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
        void WriteNamesEx(int count, string dvdid, string output,
            bool flag);
    }
}
