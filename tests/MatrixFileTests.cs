/*
 * Runs myDynamicArray as its own process on matrix files. RunOnFile puts the input in a new
 * temporary folder, passes the input and output paths as arguments, and returns the console text,
 * handing back the output file with its newlines made \n.
 */
using System.IO;
using Xunit;

namespace Tests
{
	public class MatrixFileTests
	{
		static string RunOnFile(string input, out string output)
		{
			string directory = Directory.CreateTempSubdirectory().FullName;
			string inputFile = Path.Combine(directory, "input.txt"), outputFile = Path.Combine(directory, "output.txt");
			File.WriteAllText(inputFile, input);
			string console = ProgramRunner.Run("myDynamicArray", "", inputFile, outputFile);
			output = File.ReadAllText(outputFile).Replace("\r\n", "\n");
			return console;
		}

		[Fact]
		public void WritesTheMaxOfTheFirstRowWithMoreThanThreeEntriesUnlikeK()
		{
			// Row 2 has one entry unlike k; row 3 also qualifies, but only the first qualifying row counts.
			RunOnFile("0\n3 5\n0 0 0 0 9\n1 2 0 3 4\n5 6 7 8 1\n", out string output);

			// Row "1 2 0 3 4" has four nonzero entries and a maximum of 4, while "0 0 0 0 9" has
			// only one nonzero entry, so 9 is never reported.
			Assert.Equal("0 0 0 0 9 \n1 2 0 3 4 \n5 6 7 8 1 \nMax = 4\n", output);
		}

		[Fact]
		public void ListsTheRowsWithANegativeSumWhenNoRowQualifies()
		{
			RunOnFile("0\n3 3\n1 2 3\n-1 0 0\n-5 1 1\n", out string output);

			// No row has more than three nonzero entries, and the row sums are 6, -1 and -3, so
			// rows 2 and 3 are listed, each right-aligned to width 6.
			Assert.Equal("1 2 3 \n-1 0 0 \n-5 1 1 \nRows indexes:\n     2      3 \n", output);
		}

		[Fact]
		public void ReportsTheConsoleErrors()
		{
			string directory = Directory.CreateTempSubdirectory().FullName;
			Assert.Contains("Невозможно открыть файл",
				ProgramRunner.Run("myDynamicArray", "", Path.Combine(directory, "missing.txt"), Path.Combine(directory, "out.txt")));

			string inputFile = Path.Combine(directory, "input.txt");
			File.WriteAllText(inputFile, "0\n1 1\n5\n");
			// Only the input path is given, with no output path.
			Assert.Contains("Недостаточно параметров", ProgramRunner.Run("myDynamicArray", "", inputFile));

			Assert.Contains("Неверные входные данные", RunOnFile("0\n2 2\n1 x\n3 4\n", out _));
		}
	}
}
