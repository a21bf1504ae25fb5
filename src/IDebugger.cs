/*
 * Contract for a sink that takes trace text.
 */
namespace ServerCommonLibrary
{
    public interface IDebugger
    {
        void trace(string log);
    }
}
