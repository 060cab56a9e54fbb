// Namespaces of the globals that this part's files name in using aliases but use nothing from.
namespace AutorizovanaKonverzeGlobals.Extensions
{
}

namespace AutorizovanaKonverzeGlobals.RegularExpressions
{
}
