/*
 * Reads a lower and upper bound from the console, parses both as 64-bit integers, and checks them
 * before handing them to PrimeMath.DumpPrime to list the primes in that range. A read or parse
 * failure prints a message, waits for a key and ends the process with exit code -1.
 */
using System;
namespace Sosukun
{
    class MainExecution
    {
        [STAThread]
        static void Main(string[] args)
        {
            string minstr = "0";
            string maxstr = "0";
            long min = 0;
            long max = 0;
            System.Console.WriteLine("素数君 2nd");
            System.Console.WriteLine("(C)2002 山田太郎");
            System.Console.WriteLine("Powered by PrimeMath");
            System.Console.WriteLine("");
            System.Console.WriteLine("1.0.3 on " + System.Environment.MachineName);
            System.Console.WriteLine(" ");
            try
            {
                System.Console.Write("最小値を入力してください： ");
                minstr = System.Console.ReadLine();
                System.Console.Write("最大値を入力してください： ");
                maxstr = System.Console.ReadLine();
            }
            catch (Exception e)
            {
                System.Console.WriteLine("値取得の際に問題が発生しました。");
                System.Console.WriteLine("作者への連絡をお願いいたします。");
                System.Console.WriteLine(e.Message);
                System.Console.Read();
                System.Environment.Exit(-1);
            }
            try
            {
                // Convert.ToInt64 throws on non-numeric or out-of-range text, such as "abc" or
                // "99999999999999999999", and the catch below then exits.
                min = System.Convert.ToInt64(minstr);
                max = System.Convert.ToInt64(maxstr);
            }
            catch (Exception)
            {
                System.Console.WriteLine("入力が不正です。");
                System.Console.Read();
                System.Environment.Exit(-1);
            }
            // err counts failed checks so all of them are reported at once; for example, min=-5
            // and max=-10 fails all three checks, giving 3.
            int err = 0;
            // error check
            if (min > max)
            {
                System.Console.WriteLine("エラー：最小値が最大値よりも大きい値です。");
                err++;
            }
            if (min < 0)
            {
                System.Console.WriteLine("エラー：最小値が０以下です。");
                err++;
            }
            if (max < 0)
            {
                System.Console.WriteLine("エラー：最大値が０以下です。");
                err++;
            }
            if (err == 0)
            {
                // Bounds below 2 are raised to 2 inside DumpPrime, so min=0 is accepted here.
                PrimeMath.DumpPrime(min, max);
                System.Console.WriteLine("任意のキーを押してください。");
                System.Console.Read();
            }
            else
            {
                System.Console.WriteLine(err.ToString() + "個のエラーの為、実行できませんでした。");
                System.Console.Read();
            }
        }

    }
}
