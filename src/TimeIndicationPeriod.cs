/*
 * Pairs a start and end TimeIndication. The period is valid when both parse and the start's text
 * is not greater than the end's, compared ordinally ignoring case, so the ordering relies on
 * TimeIndication.ToString sorting chronologically as text. IsWithin uses the same text comparison.
 */
using log4net;
using System;
using System.Reflection;

namespace LogicArchiveIndex
{
	public class TimeIndicationPeriod
	{
		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		public TimeIndicationPeriod(TimeIndication startTime, TimeIndication endTime)
		{
			StartTime = startTime;
			EndTime = endTime;
		}

		public TimeIndication EndTime { get; }

		public bool IsValid
		{
			get
			{
				if (!StartTime.Parsed.Valid || !EndTime.Parsed.Valid)
				{
					return false;
				}

				var comparisonEvaluation = CompareThem(StartTime.ToString(), EndTime.ToString());
				return EvaluateComparison(comparisonEvaluation);
			}
		}

		public TimeIndication StartTime { get; }

		private PeriodComparison CompareThem(string first, string second)
		{
			Log.Debug("First: " + first);
			Log.Debug("Second : " + second);
			// For example, "2001-05" against "2001-12" is decided at the sixth character, '0' <
			// '1', giving StartLessThanStop.
			var compareEvalResult = string.Compare(first, second, StringComparison.OrdinalIgnoreCase);
			if (compareEvalResult == 0)
			{
				return PeriodComparison.StartAndStopAreEqual;
			}

			if (compareEvalResult < 0)
			{
				return PeriodComparison.StartLessThanStop;
			}

			if (compareEvalResult > 0)
			{
				return PeriodComparison.StartGreaterThanStop;
			}
			// Not reachable: any integer is either zero, below zero or above zero.
			throw new ArgumentException();
		}

		private bool EvaluateComparison(PeriodComparison comparison)
		{
			if (comparison == PeriodComparison.StartLessThanStop || comparison == PeriodComparison.StartAndStopAreEqual)
			{
				return true;
			}
			if (comparison == PeriodComparison.StartGreaterThanStop)
			{
				return false;
			}
			Log.Error("Burde ikke være muligt at ramme denne linje");
			return false;
		}

		/// <summary>
		/// True when the other period's start is not after this start and this end is not after the
		/// other's end. It throws if the other period is invalid; this period's own validity is not
		/// checked.
		/// </summary>
		public bool IsWithin(TimeIndicationPeriod anotherIndicationPeriod)
		{
			if (!anotherIndicationPeriod.IsValid)
			{
				throw new ArgumentException();
			}

			var startsWithin = CompareThem(anotherIndicationPeriod.StartTime.ToString(), StartTime.ToString());
			var endsWithin = CompareThem(EndTime.ToString(), anotherIndicationPeriod.EndTime.ToString());
			return EvaluateComparison(startsWithin) && EvaluateComparison(endsWithin);

		}
		public override string ToString()
		{
			// Formats as "start:end" using each TimeIndication's text.
			return string.Format("{0}:{1}", StartTime, EndTime);
		}

	}
}
