// Stand-in for Redemption, a COM library over Outlook's MAPI (RDOSession, RDOPstStore). There is
// no COM and no Outlook here: Marshal.GetTypeFromCLSID fails, so the program never gets a session
// from COM. A session made with new has no Outlook profiles and cannot open a PST store.
using System;
using System.Collections;

namespace Redemption
{
    /// <summary>
    /// A MAPI session.
    /// </summary>
    public class RDOSession
    {
        private readonly RDOProfiles m_profiles = new RDOProfiles();

        /// <summary>
        /// The Outlook profile names; empty, as no Outlook is configured here.
        /// </summary>
        public RDOProfiles Profiles
        {
            get { return m_profiles; }
        }

        /// <summary>
        /// Opens or creates a PST store through Outlook's MAPI, which is not available here.
        /// </summary>
        public RDOPstStore LogonPstStore(string Path, int Format, string DisplayName, object Password, object Encryption)
        {
            throw new NotSupportedException("Outlook MAPI is not available: cannot open the PST store " + Path + ".");
        }
    }

    /// <summary>
    /// A PST store opened by RDOSession.LogonPstStore.
    /// </summary>
    public class RDOPstStore
    {
    }

    /// <summary>
    /// The names of the Outlook profiles of a session.
    /// </summary>
    public class RDOProfiles : IEnumerable
    {
        private readonly ArrayList m_names = new ArrayList();

        public int Count
        {
            get { return m_names.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_names.GetEnumerator();
        }
    }
}
