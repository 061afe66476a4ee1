/*
 * Immutable result of a well-formedness check: a flag plus a message that defaults to empty when
 * none is given.
 */
namespace LogicArchiveIndex
{
	public class WellFormedResult
	{
		public WellFormedResult(bool wellformedNess, string exMessage)
		{
			WellFormed = wellformedNess;
			Message = exMessage;
		}

		public WellFormedResult(bool wellformedNess)
		{
			WellFormed = wellformedNess;
		}

		public bool WellFormed { get; }
		public string Message { get; } = string.Empty;
	}
}
