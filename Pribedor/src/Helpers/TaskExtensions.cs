/*
 * Races a task against a delay of timeout milliseconds; if the delay wins, a TimeoutException is
 * thrown while the task keeps running.
 */
using System;
using System.Threading.Tasks;

namespace Pribedor.Helpers
{
	public static class TaskExtensions
	{
		public static async Task<T> AwaitWithTimeout<T>(this Task<T> task, int timeout)
		{
			var result = await Task.WhenAny(task, Task.Delay(timeout));
			if (result == task)
			{
				return await task;
			}

			throw new TimeoutException("Operation timed out");
		}
	}
}
