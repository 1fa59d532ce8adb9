// Stand-in for MonoMac (the Cocoa binding): MonoMac.CoreGraphics and MonoMac.CoreAnimation, with only the
// members the Mac program calls. Nothing is drawn or animated here, so paths and fills are not kept.
using System.Drawing;
using MonoMac.Foundation;

namespace MonoMac.CoreGraphics
{
    public static class RectangleFExtensions
    {
        public static float GetMinX(this RectangleF self) { return self.Left; }
        public static float GetMinY(this RectangleF self) { return self.Top; }
    }

    public class CGColor
    {
        public CGColor(float red, float green, float blue) { }
    }

    public class CGContext
    {
        public void SetFillColor(CGColor color) { }
        public void FillRect(RectangleF rect) { }
    }

    public class CGPath
    {
        public void MoveToPoint(float x, float y) { }
        public void CGPathAddLineToPoint(float x, float y) { }
        public void CloseSubpath() { }
    }
}

namespace MonoMac.CoreAnimation
{
    public class CAAnimation : NSObject
    {
        public double Duration { get; set; }
    }

    public class CAKeyFrameAnimation : CAAnimation
    {
        public MonoMac.CoreGraphics.CGPath Path { get; set; }
    }
}
