/*
 * Exposes the Redirect_URLs parameter list of a debug-values INIStore opened for the system owner.
 * The constructor and Reload both open a fresh store and then load it, while Refresh reuses the
 * current store.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Central
{
    public class INIDebug
    {
        private const string c_AppName = "UCSINIStore";
        private const string c_StoreName = "DEBUGVALUES";
        private INIStore m_INIStore = null;

        public string[] Redirect_URLs { get; private set; }

        public INIDebug()
        {
            m_INIStore = doINIStoreCreate();
            doLoad();
        }

        private INIStore doINIStoreCreate()
        {
            return new INIStore(c_AppName, Code_OwnerCD.GetID(UCSEnvironments.SystemCD), c_StoreName, false, false);
        }

        public void Reload()
        {
            m_INIStore = doINIStoreCreate();
            doLoad();
        }

        public void Refresh()
        {
            // When the store reports no refresh, Redirect_URLs keeps its previous array.
            if (!m_INIStore.Refresh())
            {
                return;
            }
            doLoad();
        }

        private const string c_Redirect_URL = "Redirect_URLs";
        private void doLoad()
        {
            Redirect_URLs = m_INIStore[c_Redirect_URL].Params;
        }
    }
}
