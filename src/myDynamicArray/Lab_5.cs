/*
 * Reads a threshold and a real matrix from the file named by the first command-line parameter,
 * copies the matrix to the file named by the second, then writes one of two results. lab5.Run
 * drives the steps in order: readMatrix sizes and fills a jagged array, writeMatrix copies it out,
 * and findFirstMax looks for the first row with more than three entries unequal to the threshold.
 * If such a row exists its maximum is written; otherwise makeNewArray collects the 1-based numbers
 * of rows with a negative sum and writeVector prints them. All shared state lives in lab5's static
 * fields.
 */
using System;
using PABCSystem;

namespace myDynamicArray
{
  [MatrixTaskAttribute]public class myDynamicArray
  {
    /// <summary>
    /// The row count n and column count m come from the first line, then n further lines of m
    /// numbers each; x is resized to n rows of length m before any value is read.
    /// </summary>
    public static void readMatrix (ref double[][] x,PABCSystem.Text f,ref int n,ref int m)
    {
      PABCSystem.PABCSystem.Read(f,ref n);
      PABCSystem.PABCSystem.Read(f,ref m);
      // Skips the rest of the size line so the first matrix row starts on a fresh line.
      PABCSystem.PABCSystem.Readln(f);
      var i = default(int);
      var j = default(int);
      Array.Resize(ref x,n);
      // With n = 0, stop is -1 and no row is allocated.
      int stop = PABCSystem.PABCSystem.Length(x)-1;
      {
        i = 0;    
        while (i <= stop) 
        {
          Array.Resize(ref x[i],m);
          if (i == stop)
            {
              break;
            }
          i = i+1;
        }
      }
      
      
      {
        int stop2 = n-1;
        i = 0;        
        // The guard skips the reading loop entirely when n is 0; inside, the loop ends by break at
        // the last index rather than by its condition.
        if (i <= stop2)
        while (true) 
        {
          {
            int stop3 = m-1;
            j = 0;            
            if (j <= stop3)
            while (true) 
            {
              PABCSystem.PABCSystem.Read(f,ref x[i][j]);
              if (j == stop3)
                {
                  break;
                }
              j = j+1;
            }
          }
          
          // Discards whatever follows the m values on a line, so extra numbers on a row are not
          // taken as the next row.
          PABCSystem.PABCSystem.Readln(f);
          if (i == stop2)
            {
              break;
            }
          i = i+1;
        }
      }
      
    }
    
    /// <summary>
    /// Writes the first n rows, each as m values followed by a space, with a line break after every
    /// row.
    /// </summary>
    public static void writeMatrix (double[][] x,PABCSystem.Text f,int n,int m)
    {
      var i = default(int);
      var j = default(int);
      
      {
        int stop = n-1;
        i = 0;        
        if (i <= stop)
        while (true) 
        {
          {
            int stop1 = m-1;
            j = 0;            
            if (j <= stop1)
            while (true) 
            {
              PABCSystem.PABCSystem.Write(f,x[i][j],' ');
              if (j == stop1)
                {
                  break;
                }
              j = j+1;
            }
          }
          
          PABCSystem.PABCSystem.Writeln(f);
          if (i == stop)
            {
              break;
            }
          i = i+1;
        }
      }
      
    }
    
    /// <summary>
    /// The result is inverted: false means a row qualified and max now holds the largest entry of
    /// the first such row; true means no row passed moreThanThree with threshold k and max was left
    /// unchanged.
    /// </summary>
    public static bool findFirstMax (double[][] x,int n,int m,double k,ref double max)
    {
      var flag = true;
      var i = default(int);
      // Checking flag in the condition stops the scan right after the first qualifying row.
      for (i=0; i<n && flag; i++) 
      {
        if (myDynamicArray_implementation______.myDynamicArray_implementation______.moreThanThree(x[i],m,k))
        {
          max = myDynamicArray_implementation______.myDynamicArray_implementation______.findMax(x[i],m);
          flag = false;
        }
      }
      
      return flag;
    }
    
    /// <summary>
    /// Fills y with the 1-based numbers of rows whose m entries sum below zero and sets l to how
    /// many were stored. For row sums 2, -1, -5, y starts 2, 3 and l is 2. y gets n slots, so l
    /// cannot pass its length even if every row is negative.
    /// </summary>
    public static void makeNewArray (double[][] x,ref double[] y,int n,int m,ref int l)
    {
      var i = default(int);
      var j = default(int);
      double s = default(double);
      Array.Resize(ref y,n);
      l = 0;
      
      {
        int stop = n-1;
        i = 0;        
        if (i <= stop)
        while (true) 
        {
          // The sum restarts at zero for each row.
          s = 0;
          {
            int stop1 = m-1;
            j = 0;            
            if (j <= stop1)
            while (true) 
            {
              s = s+x[i][j];
              if (j == stop1)
                {
                  break;
                }
              j = j+1;
            }
          }
          
          // A row summing to exactly zero is not recorded.
          if (s<0)
          {
            y[l] = i+1; l = l+1;
          }
          if (i == stop)
            {
              break;
            }
          i = i+1;
        }
      }
      
    }
    
    /// <summary>
    /// Prints a header line, then only the first l entries of y, each in a field of width 6 with no
    /// decimals and followed by a space.
    /// </summary>
    public static void writeVector (double[] y,int n,int l,PABCSystem.Text f)
    {
      PABCSystem.PABCSystem.Writeln(f,"Rows indexes:");
      var i = default(int);
      
      {
        int stop = l-1;
        i = 0;        
        if (i <= stop)
        while (true) 
        {
          PABCSystem.PABCSystem.Write(f,PABCSystem.PABCSystem.FormatValue(y[i],6,0),' ');
          if (i == stop)
            {
              break;
            }
          i = i+1;
        }
      }
      
      PABCSystem.PABCSystem.Writeln(f);
      
      
    }
  }
  
  public class MatrixTaskAttribute : System.Attribute
  {
    
  }
}

namespace lab5
{
  [LabAttribute]public class lab5
  {
    /// <summary>
    /// Holds RowCount rows of ColumnCount entries after readMatrix.
    /// </summary>
    public static double[][] Matrix;
    /// <summary>
    /// Only the first VectorLength entries carry row numbers.
    /// </summary>
    public static double[] Vector;
    public static PABCSystem.Text InputFile;
    public static PABCSystem.Text fout;
    public static int RowCount;
    public static int ColumnCount;
    public static int VectorLength;
    public static double Threshold;
    /// <summary>
    /// Set only when findFirstMax finds a qualifying row.
    /// </summary>
    public static double max;
    /// <summary>
    /// Opens input and output from the first two command-line parameters and reads the threshold
    /// from the input's first line before the matrix.
    /// </summary>
    public static void Run()
    {
      try
      {
        PABCSystem.PABCSystem.AssignFile(InputFile,PABCSystem.PABCSystem.ParamStr(1));
        PABCSystem.PABCSystem.Reset(InputFile);
        PABCSystem.PABCSystem.AssignFile(fout,PABCSystem.PABCSystem.ParamStr(2));
        PABCSystem.PABCSystem.Rewrite(fout);
        PABCSystem.PABCSystem.Read(InputFile,ref Threshold);
        PABCSystem.PABCSystem.Readln(InputFile);
        myDynamicArray.myDynamicArray.readMatrix(ref Matrix,InputFile,ref RowCount,ref ColumnCount);
        myDynamicArray.myDynamicArray.writeMatrix(Matrix,fout,RowCount,ColumnCount);
        // True means no row qualified, so the negative-sum row numbers are written instead of a
        // maximum.
        if (myDynamicArray.myDynamicArray.findFirstMax(Matrix,RowCount,ColumnCount,Threshold,ref max))
        {
          myDynamicArray.myDynamicArray.makeNewArray(Matrix,ref Vector,RowCount,ColumnCount,ref VectorLength);
          myDynamicArray.myDynamicArray.writeVector(Vector,RowCount,VectorLength,fout);
        }
        else
        {
          PABCSystem.PABCSystem.Writeln(fout,"Max = ",max);
        }
      }
      catch (System.IO.FileNotFoundException)
      {
        PABCSystem.PABCSystem.Writeln("Невозможно открыть файл");
      }
      catch (System.IndexOutOfRangeException)
      {
        PABCSystem.PABCSystem.Writeln("Недостаточно параметров");
      }
      catch (System.FormatException)
      {
        PABCSystem.PABCSystem.Writeln("Неверные входные данные");
      }
      finally
      {
        PABCSystem.PABCSystem.CloseFile(InputFile);
        PABCSystem.PABCSystem.CloseFile(fout);
      }
    }
    public static bool initialized;
    public static void Initialize()
    {
      
      // The flag makes repeated calls do nothing; the locale settings are added before the two
      // module initializers run.
      if (!initialized)
      {
        initialized=true;
        PABCSystem.PABCSystem.IsConsoleApplication=true;
        PABCSystem.PABCSystem.__CONFIG__.Add( "locale" ,"ru");
        PABCSystem.PABCSystem.__CONFIG__.Add( "full_locale" ,"ru-RU");
        PABCSystem_implementation______.PABCSystem_implementation______.__InitModule__();
        PABCExtensions_implementation______.PABCExtensions_implementation______.__InitModule__();
        
      }
    }
    
    /// <summary>
    /// Prepares the two file variables that Run assigns, opens and closes.
    /// </summary>
    public static void InitFiles()
    {
      PABCSystem.PABCSystem.TextFileInit(ref InputFile);
      PABCSystem.PABCSystem.TextFileInit(ref fout);
      
      
    }
  }
  
  public class LabAttribute : System.Attribute
  {
    
  }
}
namespace PABCSystem
{
/// <summary>
/// Text reader and writer contract: a ref-parameter read for each basic type, single-character peek
/// and read, line skipping, and writes of any object or a raw pointer.
/// </summary>
public interface IOSystem
{
int peek();
char read_symbol();
void read(ref int x);
void read(ref double x);
void read(ref char x);
void read(ref string x);
void read(ref byte x);
void read(ref sbyte x);
void read(ref short x);
void read(ref ushort x);
void read(ref uint x);
void read(ref long x);
void read(ref ulong x);
void read(ref float x);
void read(ref bool x);
void readln();
void write (object obj);
unsafe void write(void* p);
void writeln();
}
}
