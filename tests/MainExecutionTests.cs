/*
 * Runs the built program as a child process, feeds its two prompts through standard input, and
 * checks its console text and exit code. Each test calls Run, which returns only after the program
 * has exited and all output has been read, so assertions see the complete text. The cases cover a
 * normal prime listing, a minimum below two, range errors, non-numeric input and empty input.
 */
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace Sosukun.Tests
{
    public class MainExecutionTests
    {
        // Starts the program as its user does, answers its two prompts and closes its input.
        static (string output, int exitCode) Run(string input)
        {
            // The working directory is the test assembly's folder, so Sosukun.dll must sit beside
            // the test binaries.
            var start = new ProcessStartInfo("dotnet", "Sosukun.dll")
            {
                WorkingDirectory = Path.GetDirectoryName(typeof(MainExecutionTests).Assembly.Location),
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            using var process = Process.Start(start);
            process.StandardInput.Write(input);
            // Closing input gives the program end of input after the supplied answers, which
            // ReadsEndOfInputAsZero relies on.
            process.StandardInput.Close();
            // Reading all output before WaitForExit keeps the child from blocking on a full output
            // pipe.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return (output, process.ExitCode);
        }

        [Fact]
        public void ListsPrimesBetweenMinimumAndMaximum()
        {
            var (output, exitCode) = Run("10\n30\n");
            Assert.Contains("10から30に含まれる素数を表示します：", output);
            // Every prime, the last included, is followed by a tab, and the row is framed by
            // newlines.
            Assert.Contains("\n11\t13\t17\t19\t23\t29\t\n", output);
            Assert.Contains("以上6個の素数を確認しました。", output);
            Assert.Equal(0, exitCode);
        }

        [Fact]
        public void RaisesMinimumBelowTwoToTwo()
        {
            var (output, _) = Run("0\n10\n");
            Assert.Contains("\n2\t3\t5\t7\t\n", output);
            Assert.Contains("以上4個の素数を確認しました。", output);
        }

        [Theory]
        [InlineData("5\n-3\n", new[] { "エラー：最小値が最大値よりも大きい値です。", "エラー：最大値が０以下です。", "2個のエラーの為、実行できませんでした。" })]
        [InlineData("-1\n10\n", new[] { "エラー：最小値が０以下です。", "1個のエラーの為、実行できませんでした。" })]
        public void CountsEveryRangeErrorAndListsNothing(string input, string[] expected)
        {
            var (output, _) = Run(input);
            foreach (string line in expected)
            {
                Assert.Contains(line, output);
            }
            // Splitting on the error prefix yields one more piece than there are errors; with the
            // summary as the last expected line, three pieces give two errors.
            Assert.Equal(expected.Length - 1, output.Split("エラー：").Length - 1);
            Assert.DoesNotContain("素数を表示します", output);
        }

        [Fact]
        public void RefusesNonNumericText()
        {
            var (output, exitCode) = Run("abc\n5\n");
            Assert.Contains("入力が不正です。", output);
            Assert.Equal(255, exitCode);
        }

        [Fact]
        public void ReadsEndOfInputAsZero()
        {
            // With no input, both reads hit end of input and become zero, so the range 0 to 0
            // lists no primes.
            var (output, _) = Run("");
            Assert.Contains("0から0に含まれる素数を表示します：", output);
            Assert.Contains("以上0個の素数を確認しました。", output);
        }
    }
}
