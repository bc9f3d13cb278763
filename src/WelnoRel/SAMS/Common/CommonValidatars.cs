namespace WelnoRel.SAMS.Common
{
	public class CommonValidatars
	{
		/// <summary>
		/// The application's name, shown where a message has no title of its own.
		/// </summary>
		public const string AppName = "SAMS";
	}
}
