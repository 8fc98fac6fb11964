/*
 * Wraps a fixed array of nmax doubles so callers index it from 1 to UpperIndex while the backing
 * array stays zero-based. Values compare slot by slot and enumerate in backing order.
 */
using System;
using lab5_var30;
using System.Collections;
using PABCSystem;
using System.Collections.Generic;
using System.Numerics;

namespace lab5_var30
{
	
	public sealed partial class OneBasedArray : System.Collections.Generic.IEnumerable<double>
	{
		public const int UpperIndex = lab5_var30.nmax;
		
		public double[] NullBasedArray;
		
		public OneBasedArray()
		{
			NullBasedArray = new double[UpperIndex];
		}
		
		/// <summary>
		/// Index 1 reads slot 0 and index 100 reads slot 99, so an index of 0 or above 100 throws
		/// from the backing array.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal double this[int index]
		{
			get
			{
				return NullBasedArray[index - 1];
			}
			set
			{
				NullBasedArray[index - 1] = value;
			}
		}
		
		public OneBasedArray Clone()
		{
			OneBasedArray result = new OneBasedArray();
			System.Array.Copy(NullBasedArray,result.NullBasedArray,UpperIndex);
			return result;
		}
		
		/// <summary>
		/// Equal only when all 100 slots match, including slots beyond the count a caller actually
		/// filled.
		/// </summary>
		public static bool	operator ==(OneBasedArray a, OneBasedArray b)
		{
			for (int i = 0; i <= UpperIndex - 1; ++i)
				if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return false;
			return true;
		}
		
		public static bool	operator !=(OneBasedArray a, OneBasedArray b)
		{
			for (int i = 0; i <= UpperIndex - 1; ++i)
				if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return true;
			return false;
		}
		
		System.Collections.IEnumerator System.Collections.IEnumerable.
			GetEnumerator() => ((System.Collections.IEnumerable)NullBasedArray).GetEnumerator();
		
		IEnumerator<double> IEnumerable<double>.GetEnumerator() => ((IEnumerable<double>)NullBasedArray).GetEnumerator();
		
	}
}
