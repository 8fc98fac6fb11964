/*
 * Runs lab5 on standard input and checks that each position's values end ascending across x, y and
 * z, and that counts of 0 and 101 are refused.
 */
using Xunit;

namespace Tests
{
	public class SortingTests
	{
		[Fact]
		public void SortsEachPositionSoThatXIsAtMostYAtMostZ()
		{
			// Position 1 holds 3, 2, 1 and needs all three swaps.
			string output = ProgramRunner.Run("lab5", "3\n3\n1\n2\n2\n3\n1\n1\n2\n3\n");

			// The input is the count 3, then x = 3 1 2, y = 2 3 1 and z = 1 2 3.
			Assert.Contains("Вывод исходных массивов\n3.00 1.00 2.00 \n2.00 3.00 1.00 \n1.00 2.00 3.00 \n", output);
			Assert.EndsWith("Вывод массивов\n1.00 1.00 1.00 \n2.00 2.00 2.00 \n3.00 3.00 3.00 \n", output);
		}

		[Theory]
		[InlineData("0\n")]
		[InlineData("101\n")]
		public void RefusesACountOfZeroOrOverNmax(string input)
		{
			string output = ProgramRunner.Run("lab5", input);

			Assert.Contains("Неверно заданы исходные данные", output);
			Assert.DoesNotContain("Ввод массива x", output);
		}
	}
}
