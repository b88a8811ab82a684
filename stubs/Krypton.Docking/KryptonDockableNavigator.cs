// Stand-in for the Krypton docking library's dockable navigator, written from the project's callers: the main
// window's page navigator; docking pages out is not used, so it is a KryptonNavigator.
using ComponentFactory.Krypton.Navigator;

namespace ComponentFactory.Krypton.Docking
{
    public class KryptonDockableNavigator : KryptonNavigator
    {
    }
}
