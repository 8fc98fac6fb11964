/*
 * Row tests for findFirstMax: one counts entries unequal to a threshold, the other finds a row's
 * largest entry.
 */
using System;
using PABCSystem;


namespace myDynamicArray_implementation______
{
  [HelperAttribute]public class myDynamicArray_implementation______
  {
    /// <summary>
    /// True only when at least four of the first m entries differ from k; for 1, 2, 3, 4, 5 with k
    /// = 3 the count is 4, giving true.
    /// </summary>
    public static bool moreThanThree (double[] v,int m,double k)
    {
      bool Result = default(bool);
      int i;
      int n = 0;
            
      {
        int stop = m-1;
        if (0 <= stop)
        for (i=0; i<=stop; i++) 
        {
          if (v[i]!=k)
          n = n+1;
        }
      }
      
      if (n>3)
      Result = true;
      return Result;
    }
    
    public static double findMax (double[] v,int m)
    {
      double Result = default(double);
      int i;
      // v[0] is read unconditionally, so m must be at least 1.
      Result = v[0];
            
      {
        int stop = m-1;
        if (1 <= stop)
        for (i=1; i<=stop; i++) 
        {
          if (v[i]>Result)
          Result = v[i];
        }
      }
      
      return Result;
    }
  }
  
  public class HelperAttribute : System.Attribute
  {
    
  }
}
