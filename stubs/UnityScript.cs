// Stand-in for UnityScript's runtime: the scripts only name this namespace. It is compiled into the
// scripts' own project, since an empty namespace is not seen across assemblies.
namespace UnityScript.Lang
{
}
