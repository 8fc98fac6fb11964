// Stand-in for the PascalABC.NET runtime library: a small working replacement of only the members
// that src/ calls, written from those callers. Reading and writing go through a TextReader and a
// TextWriter, the console's or a file's.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PABCSystem
{
	/// <summary>A text file, or the console: a name, and the reader or writer opened on it.</summary>
	public class Text
	{
		internal string Name;
		internal TextReader Reader;
		internal TextWriter Writer;
		// The current line and the position in it; null when the next read starts a new line.
		internal string Line;
		internal int Position;
	}

	public static class PABCSystem
	{
		public static bool IsConsoleApplication;
		public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();
		internal static Text input, output;

		static string ReadToken(Text f)
		{
			while (f.Line == null || f.Position >= f.Line.Length || char.IsWhiteSpace(f.Line[f.Position]))
			{
				if (f.Line == null || f.Position >= f.Line.Length)
				{
					f.Line = f.Reader.ReadLine();
					f.Position = 0;
					if (f.Line == null)
						return "";
				}
				else
					f.Position++;
			}
			int start = f.Position;
			while (f.Position < f.Line.Length && !char.IsWhiteSpace(f.Line[f.Position]))
				f.Position++;
			return f.Line.Substring(start, f.Position - start);
		}

		public static void Read(ref byte x) => x = byte.Parse(ReadToken(input), CultureInfo.InvariantCulture);
		public static void Read(ref double x) => Read(input, ref x);
		public static void Read(Text f, ref int x) => x = int.Parse(ReadToken(f), CultureInfo.InvariantCulture);
		public static void Read(Text f, ref double x) =>
			x = double.Parse(ReadToken(f), NumberStyles.Float, CultureInfo.InvariantCulture);

		public static void Readln() => Readln(input);
		public static void Readln(Text f)
		{
			if (f.Line == null)
				f.Reader.ReadLine();
			f.Line = null;
		}

		public static void Write(params object[] values) => Write(output, values);
		public static void Write(Text f, params object[] values)
		{
			foreach (object value in values)
				f.Writer.Write(Convert.ToString(value, CultureInfo.InvariantCulture));
		}

		public static void Writeln(params object[] values) => Writeln(output, values);
		public static void Writeln(Text f, params object[] values)
		{
			Write(f, values);
			f.Writer.WriteLine();
		}

		public static string FormatValue(double value, int width, int decimals) =>
			value.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(width);

		public static void TextFileInit(ref Text f) => f = new Text();
		public static void AssignFile(Text f, string name) => f.Name = name;
		public static void Reset(Text f)
		{
			f.Reader = new StreamReader(f.Name);
			f.Line = null;
		}
		public static void Rewrite(Text f) => f.Writer = new StreamWriter(f.Name);
		public static void CloseFile(Text f)
		{
			f.Reader?.Dispose();
			f.Writer?.Dispose();
		}

		public static int Length(Array a) => a.Length;

		/// <summary>The i-th command-line argument, counted from 1.</summary>
		public static string ParamStr(int i) => Environment.GetCommandLineArgs()[i];
	}
}

namespace PABCSystem_implementation______
{
	public static class PABCSystem_implementation______
	{
		/// <summary>Sets up the console input and output that Read and Write use.</summary>
		public static void __InitModule__()
		{
			PABCSystem.PABCSystem.input = new PABCSystem.Text { Reader = Console.In };
			PABCSystem.PABCSystem.output = new PABCSystem.Text { Writer = Console.Out };
		}

		/// <summary>Ends the console output.</summary>
		public static void __FinalizeModule__() => PABCSystem.PABCSystem.output.Writer.Flush();
	}
}

namespace PABCExtensions_implementation______
{
	public static class PABCExtensions_implementation______
	{
		public static void __InitModule__()
		{
		}
	}
}
