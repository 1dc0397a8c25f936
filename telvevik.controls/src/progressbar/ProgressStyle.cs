/*
 * How MxProgressBar draws: separate blocks, a smooth glassy bar, or a marquee that runs back and
 * forth while the length of the work is unknown.
 */
namespace telvevik.controls.progressbar
{
    public enum ProgressStyle
    {
        Blocks,
        Vista,
        Marquee
    }
}
