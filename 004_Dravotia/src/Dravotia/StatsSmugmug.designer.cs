using MonoMac.Foundation;
using System.CodeDom.Compiler;
namespace DravoTia
{
	[Register ("StatsSmugmug")]
	partial class StatsSmugmug
	{
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
