// Stand-in for Boo.Lang (Unity's Boo runtime): its List<T>, which `using Boo.Lang;` picks in Data.cs.
namespace Boo.Lang
{
	public class List<T> : System.Collections.Generic.List<T>
	{
	}
}
