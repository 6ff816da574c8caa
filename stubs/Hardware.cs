// Stand-in for the pendant hardware, a device: Reset() only tells that it was reset.
using System;

namespace DRAVEVIO.Robotics.Paint.TPU.Hardware
{
	public class Hardware
	{
		public void Reset()
		{
			Console.WriteLine("Pendant hardware reset.");
		}
	}
}
