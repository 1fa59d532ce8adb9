using MonoMac.Foundation;
using System.CodeDom.Compiler;
namespace DravoTia
{
	[Register ("NSUcPbmDedupe")]
	partial class NSUcPbmDedupe
	{
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
