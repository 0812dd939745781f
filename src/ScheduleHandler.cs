/*
 * Declares a parameterless, void callback type for the Handlers namespace.
 */
namespace Handlers
{
    public delegate void ScheduleHandler();
}
