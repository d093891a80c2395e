// Stand-in for Unity's UnityScript runtime: the scripts name its namespaces in using lines and call
// nothing in them. It compiles in with the scripts, since using does not find an empty namespace
// in another assembly.
namespace Boo.Lang.Runtime { }
namespace UnityScript.Lang { }
