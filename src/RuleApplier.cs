/*
 * Checks an archiveIndex against business rules and reports the resulting messages. Only the
 * archive-period and document-period checks do work: each parses start and end as TimeIndication
 * values, collects parse error texts, and sets FoundErrors when the period is invalid. The other
 * checks return null and contribute only newline separators. Errors runs all the rules again on
 * every read.
 */
using log4net;
using System.Text;

namespace LogicArchiveIndex
{
	/// <summary>
	/// This class is responsible for validating the index file (archiveIndex.xsd)
	/// and it keeps the information whether errors have been found.
	/// </summary>
	public class RuleApplier : IRuleApplier
	{
		readonly archiveIndex _theIndex;
		public RuleApplier(archiveIndex archiveIndex)
		{
			_theIndex = archiveIndex;
			// Running the rules in the constructor sets FoundErrors before Errors is read; the
			// setter discards the assigned value.
			Errors = ApplyBusinessRules();
		}

		public string Errors
		{
			get
			{
				var sb = new StringBuilder();
				sb.AppendLine("Følgende fejl fundet:");
				sb.AppendLine(ApplyBusinessRules());
				sb.AppendLine(new string('-', 10));
				// FoundErrors is only ever set to true, so Errors returns the header, the messages
				// and a dash line only when some check has failed, and an empty string otherwise.
				if (!FoundErrors)
				{
					sb.Clear();
				}
				return sb.ToString();
			}
			private set
			{
			}
		}

		public bool FoundErrors { get; private set; }

		public string VerifyArchivePeriod(string theIndexArchivePeriodStart, string theIndexArchivePeriodEnd)
		{
			return VerifyDates(theIndexArchivePeriodStart, theIndexArchivePeriodEnd);
		}
		public string VerifyDocumentPeriod(string theIndexDocumentPeriodStart, string theIndexDocumentPeriodEnd)
		{
			return VerifyDates(theIndexDocumentPeriodStart, theIndexDocumentPeriodEnd);
		}


		public string VerifyResearchSIP()
		{
			return null;
		}

		public string VerifyFormVersion(archiveIndexForm theIndexForm)
		{
			return null;
		}

		public string VerifyArchiveCreators(archiveIndexArchiveCreatorList theIndexArchiveCreatorList)
		{
			return null;
		}

		// Leave room to more needs.
		private string ApplyBusinessRules()
		{
			var sb = new StringBuilder();
			sb.Append(VerifyArchivePeriod(_theIndex.archivePeriodStart, _theIndex.archivePeriodEnd) + "\n");
			sb.Append(VerifyDocumentPeriod(_theIndex.documentPeriodStart, _theIndex.documentPeriodEnd) + "\n");
			sb.Append(VerifyArchiveCreators(_theIndex.archiveCreatorList) + "\n");
			sb.Append(VerifyFormVersion(_theIndex.form) + "\n");
			sb.Append(VerifyResearchSIP() + "\n");
			sb.Append(TestDemand_1_1() + "\n");
			sb.Append(TestDemand_1_1() + "\n");
			sb.AppendLine(new string('-', 10));
			return sb.ToString();
		}

		public string TestDemand_1_1()
		{
			return null;
		}

		private string VerifyDate(string aDate)
		{
			var time = new TimeIndication(aDate);
			if (time.Parsed.Valid)
			{
				return string.Empty;
			}
			FoundErrors = true;
			return time.Parsed.StateTxt;
		}

		private string VerifyDates(string periodStart, string periodEnd)
		{
			var sb = new StringBuilder();
			// Each date is parsed again on every VerifyDate call, so both the test and the append
			// parse it.
			if (VerifyDate(periodStart) != string.Empty)
			{
				sb.AppendLine(VerifyDate(periodStart));
			}

			if (VerifyDate(periodEnd) != string.Empty)
			{
				sb.AppendLine(VerifyDate(periodEnd));
			}

			var comp = new TimeIndicationPeriod(new TimeIndication(periodStart), new TimeIndication(periodEnd));
			// Parse messages are returned only when the period is invalid. Since IsValid requires
			// both ends to parse, any parse failure returns its StateTxt lines, while a start
			// after the end returns an empty message but still sets FoundErrors.
			if (comp.IsValid)
			{
				return string.Empty;
			}
			FoundErrors = true;
			return sb.ToString();
		}
	}
}
