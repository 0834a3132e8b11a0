/// <summary>
/// Severity levels numbered 0 to 6 in declaration order, from plain log to exception.
/// </summary>
public enum LogSeverity
{
	Log = 0,
	LogDebug,
	LogInfo,
	LogWarning,
	LogAssert,
	LogError,
	LogException,
}
