using MonoMac.Foundation;
using System.CodeDom.Compiler;
namespace DravoTia
{
	partial class NSUcPbmDedupe
	{
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
