// Stand-in for Boo's and UnityScript's runtime, which NuGet does not serve: the scripts name these
// namespaces and use none of their members. Compiled into the scripts' own project, since an empty
// namespace leaves nothing in a referenced assembly.
namespace Boo.Lang.Runtime { }

namespace UnityScript.Lang { }
