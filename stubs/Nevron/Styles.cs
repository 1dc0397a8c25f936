/*
 * Stands in for the styles and skins of Nevron UI for Windows Forms, a commercial library that no
 * registry serves. The controls here draw as plain Windows Forms, so these types only keep what
 * they are set to, and loading a skin does nothing.
 */
using System.Drawing;

namespace Nevron.UI
{
    public enum AutoSizeMask
    {
        None
    }

    public enum BorderStyle3D
    {
        Etched
    }

    public enum CaptionStyle
    {
        StyleX3
    }

    public enum ItemStyle
    {
        Caption
    }

    public class NPadding
    {
        public NPadding(int all)
        {
        }

        public NPadding(int left, int top, int right, int bottom)
        {
        }
    }

    public class NFillInfo
    {
        public Color Gradient1 { get; set; }
        public Color Gradient2 { get; set; }
        public float GradientAngle { get; set; }
    }

    public class NUIStyle
    {
        public Nevron.GraphicsCore.NColorFillStyle TextFillStyle { get; set; }
    }

    public class NUIElement
    {
        public NPadding Padding { get; set; }
    }

    public class NThemableElement : NUIElement
    {
        public NUIStyle Style { get; } = new NUIStyle();
    }

    public class NBoundableElement : NThemableElement
    {
        public AutoSizeMask AutoSizeMask { get; set; }
    }

    public class NMouseInputElement : NBoundableElement
    {
        public bool MouseInputEnabled { get; set; }
    }

    public class NKeyboardInputElement : NMouseInputElement
    {
        public bool KeyboardInputEnabled { get; set; }
    }
}

namespace Nevron.UI.ToolStrips
{
    public enum ItemLayout
    {
        FitToContainer
    }
}

namespace Nevron.GraphicsCore
{
    public class NArgbColor
    {
        public NArgbColor(byte alpha, byte red, byte green, byte blue)
        {
        }
    }

    public class NColorFillStyle
    {
        public NColorFillStyle(NArgbColor color)
        {
        }
    }

    public struct NSize
    {
        public NSize(int width, int height)
        {
        }
    }
}

namespace Nevron.UI.WinForm.Controls
{
    public enum SkinResourceType
    {
        File
    }

    public class NSkinResource
    {
        public NSkinResource(SkinResourceType type, string name, string text, string path)
        {
        }
    }

    public class NSkin
    {
        public void Load(NSkinResource resource)
        {
        }
    }
}
