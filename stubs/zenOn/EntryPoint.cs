// Stand-in for the add-in runtime's entry-point interface, which is not served here. The host
// calls an add-in's start and stop through it.
namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    public interface IEntryPoint
    {
        void FinishInitialization();
        void OnShutdown();
    }
}
