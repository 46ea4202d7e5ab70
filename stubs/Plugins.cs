// Stand-in for three plug-ins of the Unity project (an input plug-in, a REST kit and a JSON reader).
// GameEngine.cs names their namespaces in `using` lines but calls nothing in them, so each is empty.
namespace JalvavoInput { }
namespace P31RestKit { }
namespace Facebook.MiniJSON { }
