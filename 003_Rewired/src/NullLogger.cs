/// <summary>
/// Discards every message passed to it: each of the 27 methods has an empty body, keeps no state
/// and returns at once, so it can stand wherever a Hazel.ILogger is required when no log output is
/// wanted.
/// </summary>
public class NullLogger : Hazel.ILogger
{
	public void WriteTrace(string message)
	{
	}

	public void WriteDebug(string message)
	{
	}

	public void WriteInfo(string message)
	{
	}

	public void WriteNotice(string message)
	{
	}

	public void WriteWarning(string message)
	{
	}

	/// <summary>
	/// Fatal messages are dropped like the rest; nothing is thrown and the caller's flow continues.
	/// </summary>
	public void WriteFatal(string message)
	{
	}

	public void WriteVerbose(string message)
	{
	}

	public void WriteMessage(string message)
	{
	}

	public void WriteEvent(string message)
	{
	}

	public void WriteStatus(string message)
	{
	}

	public void WriteDetail(string message)
	{
	}

	public void WriteNote(string message)
	{
	}

	public void WriteAlert(string message)
	{
	}

	public void WriteTiming(string message)
	{
	}

	public void WriteBuffer(string message)
	{
	}

	public void WriteSummary(string message)
	{
	}

	public void WriteContext(string message)
	{
	}

	public void WriteTrail(string message)
	{
	}

	public void WriteRecord(string message)
	{
	}

	public void WriteTag(string message)
	{
	}

	public void WriteStack(string message)
	{
	}

	/// <summary>
	/// Errors are also dropped, so failures reported through this logger leave no record.
	/// </summary>
	public void WriteError(string message)
	{
	}

	public void WriteFrame(string message)
	{
	}

	public void WriteCheck(string message)
	{
	}

	public void WriteProgress(string message)
	{
	}

	public void WriteSignal(string message)
	{
	}

	public void WriteHint(string message)
	{
	}
}
