// Stand-in for the maker's core kit (TELTATRO.CoreKit), which can't be had. TaskDialog imports
// the namespace and calls nothing in it, so the namespace alone is declared here.
namespace TELTATRO.CoreKit
{
}
