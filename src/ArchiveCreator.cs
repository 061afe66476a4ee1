/*
 * Holds an archive creator's name and creation period and rejects a blank name or a period that is
 * not valid. The three constructors accept TimeIndication values, raw strings or a ready-made
 * period. Each one checks that the start and end have a non-empty Year and then assigns through
 * private setters, which throw ArgumentException when a value fails.
 */
using System;
using log4net;

namespace LogicArchiveIndex
{
	public class ArchiveCreator
	{
		private string _name;
		private TimeIndicationPeriod _timeIndicationPeriod;

		public ArchiveCreator(string name, TimeIndication start, TimeIndication end)
		{
			// Throws only when start both fails to parse and has an empty Year; a start that fails
			// to parse but has a Year is still rejected later by the TimeIndicationPeriod setter.
			if (!start.Parsed.Valid && start.Year == String.Empty)
			{
				throw new ArgumentException("Start er ikke valid");
			}

			if (!end.Parsed.Valid && end.Year == String.Empty)
			{
				throw new ArgumentException("Slut er ikke valid");
			}

			Name = name;
			TimeIndicationPeriod = new TimeIndicationPeriod(start, end);
		}

		public ArchiveCreator(string name, string start, string end)
		{
			var startTime = new TimeIndication(start);
			if (startTime.Year == String.Empty)
			{
				throw new ArgumentException("Start er ikke valid");
			}
			var endTime = new TimeIndication(end);
			if (endTime.Year == String.Empty)
			{
				throw new ArgumentException("Slut er ikke valid");
			}
			Name = name;
			TimeIndicationPeriod = new TimeIndicationPeriod(startTime, endTime);
		}


		public ArchiveCreator(string name, TimeIndicationPeriod timePeriod)
		{
			// The properties are assigned before the Year checks, so the setter's IsValid test
			// runs first; the IsValid check at the end repeats it.
			Name = name;
			TimeIndicationPeriod = timePeriod;

			if (TimeIndicationPeriod.StartTime.Year == string.Empty)
			{
				throw new ArgumentException("Start er ikke valid");
			}

			if (TimeIndicationPeriod.EndTime.Year == String.Empty)
			{
				throw new ArgumentException("Slut er ikke valid");
			}

			if (!TimeIndicationPeriod.IsValid)
			{
				throw new ArgumentException("Tidsperioden er ikke valid");
			}
		}

		/// <summary>
		/// Name field that holds the name of the archive creator.
		/// Must not be empty. Mandatory
		/// </summary>
		public string Name
		{
			get => _name;
			private set
			{
				// Whitespace-only names are rejected as well as empty ones, because the value is
				// trimmed before the test; the untrimmed value is what gets stored.
				if (string.IsNullOrEmpty(value.Trim()))
				{
					throw new ArgumentException("Der skal angives et navn");
				}
				_name = value;
			}
		}

		public TimeIndicationPeriod TimeIndicationPeriod
		{
			get => _timeIndicationPeriod;
			private set
			{
				if (!value.IsValid)
				{
					throw new ArgumentException("Tidsperioden er ikke valid");
				}
				_timeIndicationPeriod = value;
			}
		}

		public override string ToString()
		{
			// Produces, for example, "Name (start:end)", using the period's own "start:end"
			// format.
			return string.Format("{0} ({1})", Name, TimeIndicationPeriod);
		}
	}
}
