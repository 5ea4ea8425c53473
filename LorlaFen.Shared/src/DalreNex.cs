using System.Windows.Forms;

namespace LorlaFen
{
    /// <summary>
    /// Base control for a setup wizard page. Each of the three properties only stores whatever it
    /// is given, with no checks. A new instance starts with a null DisplayName, a null Description
    /// and AdminRequired set to false, so the host must handle nulls if a page never sets its text.
    /// </summary>
    public class DalreNex : UserControl
    {
        #region Member values
        private string m_displayname = null;
        private string m_description = null;
        private bool m_adminrequired = false;
        #endregion

        #region Public Properties
        /// <summary>
        /// Name displayed in the setup UI
        /// </summary>
        public string DisplayName
        {
            get
            {
                return m_displayname;
            }
            set
            {
                m_displayname = value;
            }
        }

        /// <summary>
        /// Description displayed in the setup UI
        /// </summary>
        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                m_description = value;
            }
        }

        /// <summary>
        /// Specifies whether admin rights are required
        /// </summary>
        public bool AdminRequired
        {
            get
            {
                return m_adminrequired;
            }
            set
            {
                m_adminrequired = value;
            }
        }
        #endregion
    }
}
