// Stand-in for SecureBlackbox (not available here): the system certificate storage, read from the
// current user's .NET X509Store (Mono keeps one per user) for each store name in SystemStores.
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using SBCustomCertStorage;
using SBX509;

namespace SBWinCertStorage
{
    public class TElWinCertStorage : TElCustomCertStorage
    {
        readonly TElStringList systemStores;

        public TElWinCertStorage()
        {
            systemStores = new TElStringList(Reload);
        }

        /// <summary>
        /// The store names ("MY", ...); the certificates are read again at EndUpdate.
        /// </summary>
        public TElStringList SystemStores
        {
            get { return systemStores; }
        }

        void Reload()
        {
            certificates.Clear();
            foreach (string name in systemStores.Items)
            {
                // Windows store names ignore case; Mono's are folders, so "MY" is read as "My".
                StoreName known;
                X509Store store = System.Enum.TryParse(name, true, out known) ? new X509Store(known, StoreLocation.CurrentUser)
                    : new X509Store(name, StoreLocation.CurrentUser);
                try
                {
                    store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                    foreach (X509Certificate2 certificate in store.Certificates)
                        certificates.Add(TElX509Certificate.FromStore(certificate));
                }
                catch (System.Security.Cryptography.CryptographicException)
                {
                    // A store that does not exist holds no certificates.
                }
                finally
                {
                    store.Close();
                }
            }
        }
    }

    public class TElStringList
    {
        readonly List<string> items = new List<string>();
        readonly System.Action changed;
        int updating;

        internal TElStringList(System.Action changed)
        {
            this.changed = changed;
        }

        internal IList<string> Items
        {
            get { return items; }
        }

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            if (--updating == 0)
                changed();
        }

        public void Clear()
        {
            items.Clear();
        }

        public void Add(string item)
        {
            items.Add(item);
        }
    }
}
