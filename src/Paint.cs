/*
 * Shared event delegates and an exception log written to standard error.
 */
using System;

namespace DRAVEVIO.Robotics.Paint
{
	public delegate void Handler();

	public delegate void Handler<T>(T sender);
}

namespace DRAVEVIO.Robotics.Paint.Logging
{
	public static class Log
	{
		public static void Exception(Exception exc)
		{
			Console.Error.WriteLine(exc);
		}
	}
}
