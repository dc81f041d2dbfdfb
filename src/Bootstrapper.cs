/// <summary>
/// Calls Startup.StartupHook.Prepare once, from the static constructor, when the type is first
/// used.
/// </summary>
internal sealed class Bootstrapper
{
    static Bootstrapper() => Startup.StartupHook.Prepare();
}
