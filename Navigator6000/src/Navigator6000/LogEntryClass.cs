namespace Navigator6000
{
	/// <summary>
	/// Element type of the empty slots the daily-report lists start with (MainForm
	/// m_Chan1DailyReport...); the report code replaces them with S_DailyReport entries.
	/// </summary>
	public class LogEntryClass
	{
	}
}
