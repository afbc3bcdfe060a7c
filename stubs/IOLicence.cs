// Stand-in of the host's IOLicence: the installation's licence allows no module; only a test's own
// call (internal) may allow one.
using System.Collections.Generic;

namespace IOLicence
{
    public class IOLicence
    {
        private readonly HashSet<string> _Modules = new HashSet<string>();

        public bool ModuleAutorise(string Module)
        {
            return _Modules.Contains(Module);
        }

        /// <summary>
        /// Pour les tests seulement : les modules autorisés deviennent ceux-ci.
        /// </summary>
        internal void AutoriserModules(params string[] Modules)
        {
            _Modules.Clear();
            _Modules.UnionWith(Modules);
        }
    }

    /// <summary>
    /// Les droits de l'utilisateur courant.
    /// </summary>
    public class Rights
    {
    }
}
