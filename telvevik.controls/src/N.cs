/*
 * The pattern that Application.CompanyName must match for the Mx controls to stay alive: the
 * maker's own programs.
 */
namespace telvevik.controls
{
    internal static class N
    {
        internal static string lic = "^telvevik$";
    }
}
