/*
 * Mutable parse result holding validity and error text; the two-argument constructor rejects null
 * error text.
 */
using System;

namespace LogicArchiveIndex
{
	public class XmlParseResult
	{
		public XmlParseResult()
		{

		}

		public XmlParseResult(bool validity, string errorTxt)
		{
			IsValid = validity;
			Errors = errorTxt ?? throw new ArgumentNullException(nameof(errorTxt));
		}

		public string Errors { get; set; }

		public bool IsValid { get; set; }
	}
}
