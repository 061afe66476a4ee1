/*
 * A pair of form class code and text shown as one list entry. Equality and hashing depend on both
 * strings, compared ordinally, so items can be compared or looked up by their content.
 */
namespace LogicArchiveIndex
{
	/// <summary>
	/// Populates the listbox that mirrors the listItems in
	/// the index file.
	/// </summary>
	public class ClassListItem
	{
		public ClassListItem()
		{
		}

		public ClassListItem(string formClass, string formClassText)
		{
			FormClass = formClass;
			FormClassText = formClassText;
		}

		public string FormClass { get; set; }
		public string FormClassText { get; set; }

		protected bool Equals(ClassListItem other)
		{
			return string.Equals(FormClass, other.FormClass) && string.Equals(FormClassText, other.FormClassText);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			if (!(obj is ClassListItem x))
			{
				return false;
			}
			if ((FormClass != x.FormClass) || (FormClassText != x.FormClassText))
			{
				return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Combines the two hashes with a multiplier of 397, treating null as 0; unchecked
				// lets the multiplication wrap instead of throwing on overflow.
				return ((FormClass != null ? FormClass.GetHashCode() : 0) * 397) ^ (FormClassText != null ? FormClassText.GetHashCode() : 0);
			}
		}

		/// <summary>
		/// Handles a null left operand: two nulls are equal, and null against an item is not.
		/// </summary>
		public static bool operator ==(ClassListItem x, ClassListItem y)
		{
			if (ReferenceEquals(x, null))
			{
				return ReferenceEquals(y, null);
			}
			return x.Equals(y);
		}

		public static bool operator !=(ClassListItem x, ClassListItem y)
		{
			return !(x == y);
		}
		public override string ToString()
		{
			return FormClass + ": " + FormClassText;
		}
	}
}
