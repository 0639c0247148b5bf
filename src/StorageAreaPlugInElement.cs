using Talnonex.AccuMark.Configuration;
namespace Talnonex.AccuMark
{
	///<summary>
	///<para>This class is used to hold one registered type from the config file.</para>
	///</summary>
	public class StorageAreaPlugInElement : CustomConfigurationElement
	{
	}
}
