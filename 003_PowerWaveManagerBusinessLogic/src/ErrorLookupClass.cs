/*
 * Builds an HTML report for one event or fatal error code from localized text. GetHTML stores the
 * zalberix flag and the code string, converts the string to a number with GetErrorCode, and joins
 * an event section and a fatal error section. Each section is a heading plus a table holding a
 * name row, a description row and up to ten solution rows. Both sections read the code and the
 * flag from fields, so GetHTML must set them first. A section is dropped when the localizer has no
 * name, no description and no first solution for the code.
 */
using GARSAREX;
using System;
using System.Linq;
using System.Text;

namespace PowerWaveManager.BusinessLogic
{
	public class ErrorLookupClass
	{
		private struct MessageInfo
		{
			public string Name { get; set; }
			public string Description { get; set; }
			public string Solution1 { get; set; }
		}
		/// <summary>
		/// For each section, solution indexes 0 to 9 are queried.
		/// </summary>
		private const int MaxSolutions = 10;

		private readonly string descriptionHeader;
		private readonly string eventHeader;
		private readonly string solutionHeader;
		private readonly string errorHeader;
		private readonly string fatalErrorHeader;

		/// <summary>
		/// Set by GetHTML and then read by GetErrorCode and the HTML builders, which take no
		/// parameters for them.
		/// </summary>
		private bool zalberixEvent;
		private string errorCode;
		private ushort code;

		/// <summary>
		/// Headers are looked up once here. An empty header suppresses the heading or the rows that
		/// use it.
		/// </summary>
		public ErrorLookupClass()
		{
			eventHeader = Localizer.GetLocalizedUIString("msg_errorLookupEvent");
			errorHeader = Localizer.GetLocalizedUIString("msg_error");
			fatalErrorHeader = Localizer.GetLocalizedUIString("msg_errorLookupFatalError");
			descriptionHeader = Localizer.GetLocalizedUIString("msg_errorLookupDescription");
			solutionHeader = Localizer.GetLocalizedUIString("msg_errorLookupPossibleSolution");
		}

		/// <summary>
		/// The result is the event HTML followed by the fatal error HTML, and either part may be
		/// empty. A code string that isn't valid in its base makes GetErrorCode throw before any
		/// HTML is built.
		/// </summary>
		public string GetHTML(bool zalberixEvent, string errorCode)
		{
			this.zalberixEvent = zalberixEvent;
			this.errorCode = errorCode;

			code = GetErrorCode();

			return GetEventHTML()
				 + GetFatalErrorHTML();
		}

		private string GetEventHTML()
		{
			StringBuilder sb = new StringBuilder();

			MessageInfo mi = new MessageInfo
			{
				Name = GARSAREX.Localizer.GetEventName(code),
				Description = GARSAREX.Localizer.GetEventDescription(code),
				Solution1 = GARSAREX.Localizer.GetEventSolution(code, 1)
			};

			// With no name, no description and no first solution, the section is skipped entirely,
			// heading included.
			if (string.IsNullOrEmpty(mi.Name) && string.IsNullOrEmpty(mi.Description) && string.IsNullOrEmpty(mi.Solution1))
			{
				return string.Empty;
			}

			// For a non-zalberix code, an extra heading shows the decimal input alongside the hex
			// code it maps to.
			if (!zalberixEvent)
			{
				string msg = Environment.NewLine + string.Format(Localizer.GetLocalizedUIString("lookup_msgFanucMotomanisSameasLECO"),
											$"{Localizer.GetLocalizedUIString("msg_errorLookupEvent")} {errorCode}",
											Localizer.GetLocalizedUIString("msg_errorLookupEvent"));

				if (!string.IsNullOrEmpty(msg))
				{
					// Shows the code in uppercase hex: input "300" with zalberixEvent false gives
					// code 300, shown as "12C".
					sb.Append($"<h2>{msg} {code.ToString("X")}</h2>" + Environment.NewLine);
				}
			}

			if (!string.IsNullOrEmpty(eventHeader))
			{
				sb.Append($"<h2>{eventHeader} {code.ToString("X")}</h2>");
			}

			sb.Append(GetTableStartHTML());
			sb.Append(GetEventNameHTML(mi.Name));
			sb.Append(GetDescriptionHTML(mi.Description));
			sb.Append(GetEventSolutionsHTML());
			sb.Append(GetTableEndHTML());

			return sb.ToString();
		}
		private string GetFatalErrorHTML()
		{
			StringBuilder sb = new StringBuilder();

			MessageInfo mi = new MessageInfo
			{
				Name = GARSAREX.Localizer.GetFatalName(code),
				Description = GARSAREX.Localizer.GetFatalDescription(code),
				Solution1 = GARSAREX.Localizer.GetFatalSolution(code, 1)
			};

			// Same empty test as for events. A code yields both sections when both lookups return
			// text.
			if (string.IsNullOrEmpty(mi.Name) && string.IsNullOrEmpty(mi.Description) && string.IsNullOrEmpty(mi.Solution1))
			{
				return string.Empty;
			}

			if (!string.IsNullOrEmpty(fatalErrorHeader))
			{
				sb.Append($"<h2>{fatalErrorHeader} {code.ToString("X")}</h2>");
			}

			sb.Append(GetTableStartHTML());
			sb.Append(GetErrorNameHTML(mi.Name));
			sb.Append(GetDescriptionHTML(mi.Description));
			sb.Append(GetErrorSolutionsHTML());
			sb.Append(GetTableEndHTML());

			return sb.ToString();
		}

		private string GetTableStartHTML() => "<table border=\"1\" cellpadding=\"4\" style=\"border-collapse: collapse; border: 1px dotted #000000;\">\n";

		private string GetTableEndHTML() => "</table>";

		private string GetEventNameHTML(string name)
		{
			if (!string.IsNullOrEmpty(eventHeader) && !string.IsNullOrEmpty(name))
			{
				return $"<tr bgcolor=\"#ffffef\"><td><strong>{eventHeader}</strong></td><td width=\"100%\">{name}</td></tr>\n";
			}

			return string.Empty;
		}
		private string GetErrorNameHTML(string name)
		{
			if (!string.IsNullOrEmpty(errorHeader) && !string.IsNullOrEmpty(name))
			{
				return $"<tr bgcolor=\"#ffffef\"><td><strong>{errorHeader}</strong></td><td width=\"100%\">{name}</td></tr>\n";
			}

			return string.Empty;
		}

		private string GetDescriptionHTML(string description)
		{
			if (!string.IsNullOrEmpty(description) && !string.IsNullOrEmpty(descriptionHeader))
			{
				return $"<tr bgcolor=\"#efefff\"><td><strong>{descriptionHeader}</strong></td><td>{description}</td></tr>\n";
			}

			return string.Empty;
		}

		private string GetEventSolutionsHTML()
		{
			StringBuilder sb = new StringBuilder();

			// Labels are one above the index, so the text for index 0 is shown as solution 1 and
			// the text for index 9 as solution 10.
			for (int ii = 0; ii < MaxSolutions; ii++)
			{
				string solutionText = GARSAREX.Localizer.GetEventSolution(code, ii);

				sb.Append(GetSolutionHTML(solutionText, ii));
			}

			return sb.ToString();
		}

		private string GetErrorSolutionsHTML()
		{
			StringBuilder sb = new StringBuilder();

			for (int ii = 0; ii < MaxSolutions; ii++)
			{
				string solutionText = GARSAREX.Localizer.GetFatalSolution(code, ii);

				sb.Append(GetSolutionHTML(solutionText, ii));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Returns one table row, or an empty string when the solution text or the header is empty,
		/// so a missing solution leaves no blank row.
		/// </summary>
		private string GetSolutionHTML(string solutionText, int solutionNum)
		{
			if (!string.IsNullOrEmpty(solutionText) && !string.IsNullOrEmpty(solutionHeader))
			{
				return $"<tr bgcolor=\"#efffef\"><td><strong><nobr>{solutionHeader} {(solutionNum + 1).ToString()}</nobr></strong></td><td>{solutionText}</td></tr>\n";
			}

			return string.Empty;
		}

		/// <summary>
		/// Zalberix codes are hex and others decimal, e.g. "10" gives 16 or 10. The result must fit
		/// 0 to 65535, and null becomes 0.
		/// </summary>
		public ushort GetErrorCode() => Convert.ToUInt16(errorCode, zalberixEvent ? 16 : 10);
	}
}
