/*
 * Stands in for the namespaces of Nevron UI for Windows Forms, a commercial library that no
 * registry serves, that the program names in using directives without taking a type from them. A
 * namespace exists for the compiler only once a type is declared in it, so each holds an empty one.
 */
namespace Nevron.Presentation
{
    internal static class Anchor
    {
    }
}

namespace Nevron.Primitives
{
    internal static class Anchor
    {
    }
}

namespace Nevron.UI.Controls.Binding
{
    internal static class Anchor
    {
    }
}

namespace Nevron.UI.WinForm.Docking
{
    internal static class Anchor
    {
    }
}

namespace Nevron.UI.WinForm.Layout
{
    internal static class Anchor
    {
    }
}
