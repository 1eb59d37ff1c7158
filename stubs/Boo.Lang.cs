// Stand-in for the Boo.Lang library: four scripts have "using Boo.Lang;" and call nothing in it,
// and NuGet does not serve it, so the namespace stands here empty.
namespace Boo.Lang
{
}
