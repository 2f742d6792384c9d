using System;

namespace Sosukun
{
	class PrimeMath
	{
		/// <summary>
		/// Indicates the number which exists from min to max.
		/// min以上max以下の間にある素数を表示する
		/// </summary>
		/// <param name="min"></param>
		/// <param name="max"></param>
		internal static void DumpPrime(long min, long max)
		{
			Console.WriteLine(min.ToString() + "から" + max.ToString() + "に含まれる素数を表示します：");
			// The loop in CheckPrime does not run for 0 or 1, so it would report them as prime.
			// Starting at 2 keeps them out of the list and the count.
			if(min < 2)
			{
				// 素数の最小値は２である。
				min = 2;
			}
			long exectime;
			long i;
			int count = 0;
			// get time
			exectime = System.Environment.TickCount;
			for(i=min; i<=max; i++)
			{
				if(CheckPrime(i))
				{
					// displays results
					Console.Write(i.ToString() + "\t");
					count++;
				}
			}
			// calculate time
			exectime = System.Environment.TickCount - exectime;
			Console.WriteLine("\n以上" + count.ToString() + "個の素数を確認しました。");
			Console.WriteLine("演算に要した時間：" + exectime.ToString() + "ミリ秒");
			return;
		}
		/// <summary>
		/// Indicates the number is prime
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		internal static bool CheckPrime(long num)
		{
			// This is trial division by every i from 2 to num-1. Each test costs about num steps,
			// so scanning a range grows roughly with the square of max.
			for(long i=2; i<num; i++)
			{
				// if the number assisted by num dividing by i is zero, the number is not prime.
				if((num%i)==0) {	return false;	}
			}
			// if the number is not matched above, the number is prime.
			return true;
		}
		internal static bool DumpInsu(long num)
		{
			Console.WriteLine(num + "の因数を表示します：");
			// For num below 2, only the heading is printed and false is returned.
			if(num < 2) { return false; }	// not exists prime.
			long exectime;
			long i;
			int count = 0;
			exectime = System.Environment.TickCount;
			for(i = 1; i <= num; i++)
			{
				if((num % i) == 0)
				{
					Console.WriteLine((num / i) + " X " + i);	// Displays in factorize and multiplication.
					count++;
				}
			}
			exectime = System.Environment.TickCount - exectime;
			Console.WriteLine("\n以上" + count + "個の因数を確認しました。");
			Console.WriteLine("演算に要した時間：" + exectime + "ミリ秒");
			return true;
		}
	}
}
