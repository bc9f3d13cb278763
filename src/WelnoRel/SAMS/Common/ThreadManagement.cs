namespace WelnoRel.SAMS.Common
{
	/// <summary>
	/// Tells the thread that waits on a report load that the load has finished.
	/// </summary>
	public delegate void NotifyThreadFinish();

	public class ThreadManagement
	{
	}
}
