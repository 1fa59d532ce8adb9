using MonoMac.Foundation;
using System.CodeDom.Compiler;
namespace DravoTia
{
	partial class StatsSmugmug
	{
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
