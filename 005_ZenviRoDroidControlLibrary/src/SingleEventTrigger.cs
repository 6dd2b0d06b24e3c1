/*
 * Wraps an event handler so that repeated triggers within about 800 ms of a handled one are
 * dropped, such as a double tap. The generic class does the same for handlers with typed event
 * arguments.
 */
using System;
using System.Threading.Tasks;

namespace ZenviRo.Droid.ControlLibrary
{
	public class SingleEventTrigger
	{
		const int DELAY = 800;
		bool hasTriggered;
		EventHandler _eventHandler;

		public SingleEventTrigger(EventHandler eventHandler)
		{
			_eventHandler = eventHandler;
		}

		public void Trigger(object sender, EventArgs e)
		{
			if (!hasTriggered)
			{
				// Set before invoking, so a re-entrant trigger from inside the handler is also
				// ignored.
				hasTriggered = true;
				_eventHandler.Invoke(sender, e);
				Reset();
			}
		}

		async void Reset()
		{
			// The 800 ms window starts after the handler returns, since Reset is called only then.
			await Task.Delay(DELAY);
			await Task.Run(() => hasTriggered = false);
		}
	}

	public class SingleEventTrigger<T>
	{
		const int DELAY = 800;
		bool hasTriggered;
		EventHandler<T> _eventHandler;

		public SingleEventTrigger(EventHandler<T> eventHandler)
		{
			_eventHandler = eventHandler;
		}

		public void Trigger(object sender, T e)
		{
			if (!hasTriggered)
			{
				hasTriggered = true;
				_eventHandler.Invoke(sender, e);
				Reset();
			}
		}

		async void Reset()
		{
			await Task.Delay(DELAY);
			await Task.Run(() => hasTriggered = false);
		}
	}
}
