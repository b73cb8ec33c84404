// Stand-in for the Boo runtime: the one helper that the compiled scripts in src/ call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins the string and the value's text, as Boo's string + value does.</summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
