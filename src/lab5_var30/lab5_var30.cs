/*
 * Reads a count and three arrays of that length from the console and prints them. It then reorders
 * the values at each position so that x holds the smallest, y the middle and z the largest, and
 * prints the arrays again. The arrays, the count, the loop index and the swap buffer are static
 * fields shared by all methods, so EnsureArrays must run before RunSorting.
 */
using System;
using lab5_var30;
using PABCSystem;
using System.Numerics;

namespace lab5_var30
{
	[Variant]
	public partial class lab5_var30
	{
		
		public const Int32 nmax = 100;
		
		public static System.Byte Count;
		
		public static System.Byte Index;
		
		public static System.Double tmp;
		
		public static OneBasedArray x, y, z;
		
		public static void ReadArray(ref OneBasedArray x, System.Byte n)
		{
			System.Byte i;
			// Count is capped at nmax before this runs, so the byte counter stops at 101 without
			// wrapping.
			for (i = 1; i <= n; i++)
				{
					PABCSystem.PABCSystem.Writeln(new object[]{"Введите эдемент массива [", i, ']'});
					// Writes straight into the backing array at i - 1, the same slot the one-based
					// indexer reaches with i.
					PABCSystem.PABCSystem.Read(ref x.NullBasedArray[i - 1]);
					PABCSystem.PABCSystem.Readln();
				}
		}
		
		public static void vivod(ref OneBasedArray x, System.Byte n)
		{
			System.Byte i;
			for (i = 1; i <= n; i++)
				{
					PABCSystem.PABCSystem.Write(PABCSystem.PABCSystem.FormatValue(x[i], 4, 2), ' ');
				}
			PABCSystem.PABCSystem.Writeln();
		}
		
		public static bool IsInitialized;
		public static void RunSorting()
		{
			PABCSystem.PABCSystem.Write("Введите количество элементов в массиве");
			PABCSystem.PABCSystem.Read(ref Count);
			PABCSystem.PABCSystem.Readln();
			// Rejects zero and anything above nmax, the capacity of each array.
			if ((Count > nmax) || (Count <= 0))
			{
				PABCSystem.PABCSystem.Writeln("Неверно заданы исходные данные");
			}
			else
			{
				PABCSystem.PABCSystem.Writeln("Ввод массива x");
				ReadArray(ref x, Count);
				PABCSystem.PABCSystem.Writeln("Ввод массива y");
				ReadArray(ref y, Count);
				PABCSystem.PABCSystem.Writeln("Ввод массива z");
				ReadArray(ref z, Count);
				PABCSystem.PABCSystem.Writeln("Вывод исходных массивов");
				vivod(ref x, Count);
				vivod(ref y, Count);
				vivod(ref z, Count);
				// Three compare-and-swap steps sort the triple at each index: x=3, y=1, z=2
				// becomes 1, 3, 2 after the first swap and 1, 2, 3 after the second, and the third
				// check then leaves it unchanged.
				for (Index = 1; Index <= Count; Index++)
					{
						if (x[Index] > y[Index])
						{
							tmp = x[Index];
							x[Index] = y[Index];
							y[Index] = tmp;
						}
						if (y[Index] > z[Index])
						{
							tmp = y[Index];
							y[Index] = z[Index];
							z[Index] = tmp;
						}
						if (x[Index] > y[Index])
						{
							tmp = x[Index];
							x[Index] = y[Index];
							y[Index] = tmp;
						}
					}
				PABCSystem.PABCSystem.Writeln("Вывод массивов");
				vivod(ref x, Count);
				vivod(ref y, Count);
				vivod(ref z, Count);
			}
		}
		public static void Initialize()
		{
			// The flag makes repeated calls do nothing, so the settings are added and the modules
			// started only once.
			if (!IsInitialized)
			{
				IsInitialized = true;
				PABCSystem.PABCSystem.IsConsoleApplication = true;
				PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
				PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
				PABCSystem_implementation______.PABCSystem_implementation______.__InitModule__();
				PABCExtensions_implementation______.PABCExtensions_implementation______.__InitModule__();
			}
		}
		public static void EnsureArrays()
		{
			if ((object)x == null) x = new OneBasedArray();
			if ((object)y == null) y = new OneBasedArray();
			if ((object)z == null) z = new OneBasedArray();
		}
		
		public lab5_var30()
		{
		}
	}
	
	public class VariantAttribute : System.Attribute
	{
		
	}
}
