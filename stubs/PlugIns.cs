// Stand-in of the host's plugin manager: the plugin assemblies the host loaded and the cron task
// types that they bring.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TemplateObjet.Interfaces;

namespace PlugIns
{
    public abstract class PluginEntry
    {
        public string GetUniqueIdentifier()
        {
            return GetType().FullName;
        }
    }

    public abstract class PluginCronTache : PluginEntry, ICategorizableItem
    {
        public abstract string Name { get; }
        public abstract string Category { get; }
        /// <summary>
        /// Le module de licence qui autorise ce type de tâche.
        /// </summary>
        public abstract string Module { get; }
        /// <summary>
        /// La classe du contrôle d'options de la tâche, "" quand elle n'en a pas.
        /// </summary>
        public virtual string VisualConfigObjectType => "";

        public string Id => GetUniqueIdentifier();

        public bool ControlLicence(IOLicence.IOLicence Licence)
        {
            return Licence.ModuleAutorise(Module);
        }
    }

    public class PluginManager
    {
        public static PluginManager DefaultManager { get; } = new PluginManager();

        private readonly Dictionary<string, Assembly> _Plugins = new Dictionary<string, Assembly>();

        public List<PluginCronTache> CronTasks { get; } = new List<PluginCronTache>();

        /// <summary>
        /// Charge un plugin : l'assembly est retenue sous son nom et ses types de tâche CRON sont ajoutés.
        /// </summary>
        public void Load(Assembly Plugin)
        {
            _Plugins[Plugin.GetName().Name] = Plugin;
            CronTasks.AddRange(Plugin.GetTypes()
                .Where(t => !t.IsAbstract && typeof(PluginCronTache).IsAssignableFrom(t))
                .Select(t => (PluginCronTache)Activator.CreateInstance(t)));
        }

        public object CreateInstance(string PluginName, string ClassName)
        {
            Assembly Plugin;
            return _Plugins.TryGetValue(PluginName, out Plugin) ? Plugin.CreateInstance(ClassName) : null;
        }
    }
}
