// Stand-in for Boo's runtime: the one member that src/s.cs calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static float UnboxSingle(object value)
		{
			return System.Convert.ToSingle(value);
		}
	}
}
