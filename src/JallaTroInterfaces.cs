namespace Thorlabs.TELDEVIA.JallaTroInterfaces
{
    /// <summary>
    /// Implemented by each plugin class that PluginUtils finds in the Plugins folder.
    /// </summary>
    public interface IJallaTroPlugin_v1
    {
    }

    /// <summary>
    /// The parameter object paired with a plugin in PluginWithParameters.
    /// </summary>
    public interface IJallaTroPluginParameters_v1
    {
    }
}
