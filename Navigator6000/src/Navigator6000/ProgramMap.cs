/*
 * Declares an empty internal class that has no members.
 */
namespace Navigator6000
{
	class ProgramMap
	{
	}
}
