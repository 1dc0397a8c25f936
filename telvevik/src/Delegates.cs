/*
 * Delegate shapes shared by the telvevik assemblies for callbacks and events.
 */
namespace telvevik
{
    public delegate void EmptyDelegate();

    public delegate void BooleanDelegate(bool value);

    public delegate void IntegerDelegate(int value);

    public delegate void StringDelegate(string value);

    public delegate void BooleanEventHandler(object sender, bool value);

    public delegate void StringEventHandler(object sender, string text);
}
