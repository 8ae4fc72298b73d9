using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Thorlabs.TELDEVIA.JallaTroInterfaces;

namespace Thorlabs.TELDEVIA.ZalsaTia
{
    /// <summary>
    /// Finds plugin DLLs in a Plugins subfolder and creates instances of the types that implement a
    /// given interface.
    /// </summary>
    public static class PluginUtils
    {
        /// <summary>
        /// Loads all the DLLs from the Plug-ins folder.
        /// </summary>
        /// <param name="owningFormOrNull">
        /// The owning form that the function call is made.  Will be used when doing messages.
        /// </param>
        /// <param name="pluginDirectoryOrNull">Directory that contains the other DLL plug-ins</param>
        /// <returns></returns>
        public static List<Assembly> LoadPlugInAssemblies(Form owningFormOrNull, string pluginDirectoryOrNull)
        {
            // A null directory falls back to the process's current directory. The DLLs are always
            // looked up in its "Plugins" subfolder.
            DirectoryInfo d = new DirectoryInfo(Path.Combine(pluginDirectoryOrNull ?? Environment.CurrentDirectory, "Plugins"));

            FileInfo[] files = null;
            List<Assembly> assemblyList = new List<Assembly>();
            if (d.Exists)
            {
                files = d.GetFiles("*.dll");
            }

            // A missing Plugins folder gives an empty list, not an error.
            if (files == null)
            {
                // return empty list
                return assemblyList;
            }

            // A DLL that fails to load is reported with a Display message and skipped. The
            // remaining files are still tried.
            for (int i = 0; i < files.Length; i++)
            {
                try
                {
                    // Load DLL into a list of Assemblies
                    assemblyList.Add(Assembly.LoadFile(files[i].FullName));
                }
                catch (Exception ex)
                {
                    // The user sees only the path. The exception text goes in the private message.
                    MessageReporter.ReportMessage(owningFormOrNull, "Error loading plugin \"" + files[i].FullName + "\".", ex.ToString(), MessageType.Display);
                }
            }

            return assemblyList;
        }

        /// <summary>
        /// return a list of plugins that implement the types that are passed in.
        /// </summary>
        /// <typeparam name="T">the interface to return a list of types for</typeparam>
        /// <param name="assemblies">collection assemblies to search through for the interface</param>
        /// <returns></returns>
        public static List<T> GetPlugIns<T>(IEnumerable<Assembly> assemblies)
        {
            // Collect all the types
            List<Type> classList = new List<Type>();
            foreach (Assembly a in assemblies)
            {
                // pull in types from the assembly
                try
                {
                    // One assembly whose types cannot all be loaded aborts the whole call with
                    // FileLoadException. No plugins are returned, even from the good assemblies.
                    classList.AddRange(a.GetTypes());
                }
                catch (ReflectionTypeLoadException)
                {
                    // the method above might fail if a dependent .dll cannot be loaded, give the developer a hint
                    // the usual reason is out of date installed plugins
                    throw new FileLoadException("Unable to load plugin " + a.FullName + ". Verify that plugins are up to date.");
                }
            }

            // Find the ones that implement the interface
            return classList.FindAll(delegate (Type t)
            {
                List<Type> theInterfaces = new List<Type>(t.GetInterfaces());
                // Matches only the exact interface T, including when it is inherited through a
                // base class or base interface. Abstract classes and interfaces cannot be created.
                return !t.IsAbstract && theInterfaces.Contains(typeof(T));
            }).ConvertAll<T>(delegate (Type t) { return (T)Activator.CreateInstance(t); });
        }

        /// <summary>
        /// Returns all the IJallaTroPlugin_v1's in the collection of assemblies that are passed in 
        /// </summary>
        /// <param name="owningFormOrNull">the owning form for the plugins or null if none is applicable</param>
        /// <param name="pluginDirectoryOrNull">The directory that contains the plugins</param>
        /// <returns>The list of plugins</returns>
        public static List<IJallaTroPlugin_v1> GetJallaTroPlugIns(Form owningFormOrNull, string pluginDirectoryOrNull)
        {
            // Loads the DLLs and creates the instances in one step. Load failures are reported,
            // while type load failures throw.
            return GetPlugIns<IJallaTroPlugin_v1>(LoadPlugInAssemblies(owningFormOrNull, pluginDirectoryOrNull));
        }

        /// <summary>
        /// Wraps each plugin with a null parameter object. Callers must fill in or check
        /// pluginParameters before use.
        /// </summary>
        public static List<PluginWithParameters> GetJallaTroPlugIns_withNullParameters(Form owningFormOrNull, string pluginDirectoryOrNull)
        {
            List<IJallaTroPlugin_v1> origList = GetJallaTroPlugIns(owningFormOrNull, pluginDirectoryOrNull);
            List<PluginWithParameters> newList = new List<PluginWithParameters>();

            foreach (var x in origList)
            {
                newList.Add(new PluginWithParameters(x, null));
            }

            return newList;
        }
    }

    /// <summary>
    /// Pairs a plugin instance with its parameter object. Either field may be null.
    /// </summary>
    public class PluginWithParameters
    {
        public IJallaTroPlugin_v1 plugin;
        public IJallaTroPluginParameters_v1 pluginParameters;

        public PluginWithParameters(IJallaTroPlugin_v1 plugin, IJallaTroPluginParameters_v1 pluginParameters)
        {
            this.plugin = plugin;
            this.pluginParameters = pluginParameters;
        }
    };
}
