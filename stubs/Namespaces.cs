// Stand-ins for the DentedPixel and Dreamteck.Forever plug-ins, whose namespaces a script only names
// in a using: nothing of them is used, and a namespace needs one type to exist.
namespace DentedPixel
{
	internal static class Unused
	{
	}
}

namespace Dreamteck.Forever
{
	internal static class Unused
	{
	}
}
