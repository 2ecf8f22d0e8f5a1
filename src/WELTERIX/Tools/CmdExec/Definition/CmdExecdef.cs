/*
 * Holds the captured output, error text and exit code of a command run, plus interfaces for
 * running commands, opening files and setting execute permission. ToString builds a CRLF-separated
 * report in which each stream section appears only when that stream is non-empty.
 */
using System.Threading.Tasks;

namespace WELTERIX.Tools.CmdExec.Definition
{
	public class ProcessReturn
	{
		public string StandardOutput { get; } = string.Empty;
		public string StandardError { get; } = string.Empty;
		public int ExitCode { get; } = -1;

		public ProcessReturn(string standardOutput, string standardError, int exitCode)
		{
			StandardOutput = standardOutput;
			StandardError = standardError;
			ExitCode = exitCode;
		}

		public override string ToString()
		{
			// For example, exit code 0, output "ok" and empty error give "ExitCode:
			// 0\r\nStandardOutput :\r\nok\r\n\r\n".
			return $"ExitCode: {ExitCode}\r\n" +
				   $"{StandardOutputToString()}" +
				   $"{StandardErrorToString()}";
		}

		private string StandardOutputToString()
		{
			if (StandardOutput.Length <= 0)
			{
				return string.Empty;
			}

			return $"StandardOutput :\r\n{StandardOutput}\r\n" +
				   "\r\n";
		}
		private string StandardErrorToString()
		{
			if (StandardError.Length <= 0)
			{
				return string.Empty;
			}

			return $"StandardError:\r\n{StandardError}\r\n" +
				   "\r\n";
		}

	}

	public interface ICmdExecute
	{
		Task<ProcessReturn> ExecuteCmd(string cmd);
	}

	public interface ILocalProcess
	{
		void OpenFile(string filename);
	}

	public interface ISetFileExecPermissions
	{
		Task SetExecPermission(string fileName);
	}
}
