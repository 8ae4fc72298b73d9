/*
 * Builds a throwaway folder whose Plugins subfolder holds a copy of this test assembly, then
 * checks which plugin classes are created from it. Of the four test types, only the two concrete
 * classes are expected: one implements the interface directly, the other through a derived
 * interface and an abstract base. xUnit makes a new fixture per test, so each test gets its own
 * Guid-named folder, which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using Thorlabs.TELDEVIA.JallaTroInterfaces;
using Xunit;

namespace Thorlabs.TELDEVIA.ZalsaTia.Tests
{
    public class FirstTestPlugin : IJallaTroPlugin_v1
    {
    }

    public interface IDerivedTestPlugin : IJallaTroPlugin_v1
    {
    }

    public abstract class AbstractTestPlugin : IDerivedTestPlugin
    {
    }

    public class SecondTestPlugin : AbstractTestPlugin
    {
    }

    public class PluginUtilsTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public void Dispose()
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        string PluginsFolderWithTestAssembly()
        {
            string plugins = Directory.CreateDirectory(Path.Combine(folder, "Plugins")).FullName;
            // Copying under another name puts a DLL on disk that carries the same plugin classes.
            File.Copy(typeof(FirstTestPlugin).Assembly.Location, Path.Combine(plugins, "TestPlugins.dll"));
            return plugins;
        }

        static string[] Names<T>(System.Collections.Generic.IEnumerable<T> plugins)
        {
            // Names are sorted so the result can be compared with Expected whatever order
            // discovery yields.
            return plugins.Select(p => p.GetType().FullName).OrderBy(n => n).ToArray();
        }

        static readonly string[] Expected = { typeof(FirstTestPlugin).FullName, typeof(SecondTestPlugin).FullName };

        [Fact]
        public void CreatesEachPluginClassInThePluginsFolder()
        {
            PluginsFolderWithTestAssembly();

            var paired = PluginUtils.GetJallaTroPlugIns_withNullParameters(null, folder);

            Assert.Equal(Expected, Names(paired.Select(p => p.plugin)));
            Assert.All(paired, p => Assert.Null(p.pluginParameters));
        }

        [Fact]
        public void NoPluginsFolderGivesEmptyList()
        {
            // The root exists but has no Plugins subfolder.
            Directory.CreateDirectory(folder);

            Assert.Empty(PluginUtils.GetJallaTroPlugIns(null, folder));
        }

        [Fact]
        public void BrokenDllIsReportedAndSkipped()
        {
            string broken = Path.Combine(PluginsFolderWithTestAssembly(), "Broken.dll");
            File.WriteAllText(broken, "not an assembly");

            System.Collections.Generic.List<IJallaTroPlugin_v1> plugins = null;
            // The broken DLL's load error appears in a dialog, which CloseWhile closes and
            // records, and the plugins from the good DLL are still returned.
            var dialogs = Dialogs.CloseWhile(() => plugins = PluginUtils.GetJallaTroPlugIns(null, folder));

            Assert.Equal(new[] { "Error|Error loading plugin \"" + broken + "\"." }, dialogs);
            Assert.Equal(Expected, Names(plugins));
        }
    }
}
