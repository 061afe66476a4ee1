// ReSharper disable once CheckNamespace

namespace LogicArchiveIndex
{
    public interface IRuleApplier
    {
        string Errors { get; }
        bool FoundErrors { get; }
        string VerifyArchiveCreators(archiveIndexArchiveCreatorList theIndexArchiveCreatorList);

        string VerifyArchivePeriod(string theIndexArchivePeriodStart, string theIndexArchivePeriodEnd);

        string VerifyDocumentPeriod(string theIndexDocumentPeriodStart, string theIndexDocumentPeriodEnd);

        string VerifyFormVersion(archiveIndexForm theIndexForm);

        string VerifyResearchSIP();
    }
}
