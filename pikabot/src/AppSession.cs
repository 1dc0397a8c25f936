/*
 * The session of one run of the program, created once the trial check has passed and kept in
 * Program.Session. Nothing is kept in it yet.
 */
internal sealed class AppSession
{
}
