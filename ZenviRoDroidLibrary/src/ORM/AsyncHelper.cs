using System;
using System.Threading.Tasks;

namespace ZenviRo.Droid.Library.ORM
{
	public static class AsyncHelper
	{
		/// <summary>
		/// Runs the asynchronous work to its end on a pool thread and waits for it, so that a caller on
		/// the UI thread does not wait for a continuation that needs the UI thread.
		/// </summary>
		public static void RunSync(Func<Task> work) => Task.Run(work).GetAwaiter().GetResult();
	}
}
