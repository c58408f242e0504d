/*
 * Interval choices whose values match the minute counts in their names.
 */
namespace WelraRix.App.Content.Scheduler {
	public enum TimeRulerInterval {
		/// <summary>
		/// Shares 30 with ThirtyMins, so both compare equal.
		/// </summary>
		IntervalDefault = 30,
		TenMins = 10,
		FifteenMins = 15,
		ThirtyMins = 30,
		SixtyMins = 60
	}
}
