/*
 * Exception for an index file that does not validate. It carries an extra
 * ResourceReferenceProperty string through serialization: GetObjectData stores the value and the
 * protected constructor reads it back under the same key.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace LogicArchiveIndex
{
    /// <summary>
	/// When the Index (xml index file) doesn't validate against xsd, this exception is thrown.
	/// </summary>
	[Serializable]
	public class IndexFileNotValidException : Exception
	{
		public IndexFileNotValidException()
		{
		}

		public IndexFileNotValidException(string message) : base(message)
		{
		}

		public IndexFileNotValidException(string message, Exception inner) : base(message, inner)
		{
		}

		protected IndexFileNotValidException(
			SerializationInfo info,
			StreamingContext context) : base(info, context)
		{
			// The key must match the one used in GetObjectData, or deserialization fails.
			ResourceReferenceProperty = info.GetString("ResourceReferenceProperty");
		}

		public string ResourceReferenceProperty { get; set; }

		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info,
			StreamingContext context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			info.AddValue("ResourceReferenceProperty", ResourceReferenceProperty);

			base.GetObjectData(info, context);
		}
	}
}
