/*
 * Declares an empty public class that has only a parameterless constructor.
 */
namespace WELTERIX.Hostname
{
	public class Placeholder
	{
		public Placeholder()
		{
		
		}
	}
}
