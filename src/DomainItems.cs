/*
 * Lists the six archive index element names that hold period start and end dates, as a shared
 * read-only sequence.
 */
using System.Collections.Generic;

namespace LogicArchiveIndex
{

    public class DomainItems
    {
        public static IEnumerable<string> ArchieveIndexDates { get; } = new[]
        {
            "archivePeriodEnd",
            "archivePeriodStart",
            "creationPeriodEnd",
            "creationPeriodStart",
            "documentPeriodEnd",
            "documentPeriodStart"
        };
    }
}
