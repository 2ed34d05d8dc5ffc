// Stands in for Unity's API: namespaces that the scripts name in `using` and take nothing from.
namespace AOT
{
}

namespace UnityEngine.Advertisements
{
}

namespace UnityEngine.SceneManagement
{
}
