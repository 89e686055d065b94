/*
 * Declares a class whose constructor and static ForceLoad method do nothing.
 */
namespace VeldaVo
{
	public class ResTableClass
	{
		public ResTableClass()
		{
		}

		public static void ForceLoad()
		{
		}
	}
}
