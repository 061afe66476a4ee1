// Stand-in for the StatePrinter package (StatePrinting.Stateprinter), which the package registry here does not serve.
// It holds only what LogicArchiveIndex calls: PrintObject(object), printing an object's state by reflection.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Text;

namespace StatePrinting
{
	public class Stateprinter
	{
		public string PrintObject(object objToPrint)
		{
			var sb = new StringBuilder();
			Print(sb, objToPrint, 0);
			return sb.ToString();
		}

		private static void Print(StringBuilder sb, object value, int indent)
		{
			if (value == null)
			{
				sb.AppendLine("null");
				return;
			}

			var type = value.GetType();
			if (value is string)
			{
				sb.AppendLine("\"" + value + "\"");
				return;
			}

			if (type.IsPrimitive || type.IsEnum || value is IFormattable)
			{
				sb.AppendLine(value.ToString());
				return;
			}

			var pad = new string(' ', indent * 4);
			sb.AppendLine("new " + type.Name + "()");
			sb.AppendLine(pad + "{");
			if (value is IEnumerable items)
			{
				int i = 0;
				foreach (var item in items)
				{
					sb.Append(pad + "    [" + i++ + "] = ");
					Print(sb, item, indent + 1);
				}
			}
			else
			{
				// This stub prints only public instance fields and properties without indexers.
				// StatePrinter's standard configuration harvests all fields, private ones
				// included, so the output differs.
				const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
				var members = type.GetFields(flags).Select(f => (f.Name, Value: f.GetValue(value)))
					.Concat(type.GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0)
						.Select(p => (p.Name, Value: p.GetValue(value))));
				foreach (var member in members)
				{
					sb.Append(pad + "    " + member.Name + " = ");
					Print(sb, member.Value, indent + 1);
				}
			}

			sb.AppendLine(pad + "}");
		}
	}
}
