/*
 * Runs the program in order: set up the runtime, create the three arrays, read and sort them, then
 * shut the runtime module down.
 */
using lab5_var30;
using PABCSystem;
using System.Numerics;

namespace lab5
{
	public class Program
	{
		public static void Main()
		{
			lab5_var30.lab5_var30.Initialize();
			lab5_var30.lab5_var30.EnsureArrays();
			lab5_var30.lab5_var30.RunSorting();
			PABCSystem_implementation______.PABCSystem_implementation______.__FinalizeModule__();
		}
	}
}
