/*
 * Entry point: calls lab5's setup, file setup and run, then the runtime's module finalizer.
 */
namespace lab5
{
	public class Program
	{
		public static void Main()
		{
			lab5.Initialize();
			lab5.InitFiles();
			lab5.Run();
			PABCSystem_implementation______.PABCSystem_implementation______.__FinalizeModule__();
		}
	}
}
