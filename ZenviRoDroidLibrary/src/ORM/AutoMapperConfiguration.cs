using System.Threading.Tasks;

namespace ZenviRo.Droid.Library.ORM
{
	/// <summary>
	/// The object-mapping setup the start runs. The screens and the library copy objects with
	/// GetCopy and map rows through DbMapper, so there is nothing to configure.
	/// </summary>
	public static class AutoMapperConfiguration
	{
		public static Task ConfigureAscync() => Task.CompletedTask;
	}
}
