using Talnonex.AccuMark.Configuration;
namespace Talnonex.AccuMark
{
	///<summary>
	///<para>This class handles the storage area plug-in section of the configuration.</para>
	///</summary>
	public class StorageAreaPlugInSection : CustomConfigurationSection<StorageAreaPlugInElement>
	{
	}
}
