using PlugInInterface.Definitions;

namespace PlugInInterface
{
    /// <summary>
    /// Swyx plugin interface
    /// </summary>
    public interface IPlugIn
	{
        /// <summary>
        /// The plugin dispose callback.
        /// This Method is called by the Swyx components when the framework that provides this PlugIn instance is closing
		/// </summary>
        /// <param name="PlugIn">PlugIn entry</param>
        void Dispose(PlugInEntry PlugIn);
	}
}
