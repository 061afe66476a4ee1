using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using log4net;
using System.Reflection;

namespace LogicArchiveIndex
{
    public class TimeIndication
    {
        
        private static readonly ILog Log =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private enum Periods
        {
            Beginning = 0,
            Ending = 1,
        }

        private string _year;
        private string _month;
        private string _day;

        public TimeIndication(string aYear, string aMonth = "", string aDay = "")
        {
            Year = aYear;
            Month = aMonth;
            Day = aDay;
        }

        public TimeIndication(string time)
        {
            if (time == null)
            {
                time = "";
            }

            var splits = time.Split('-');

            switch (splits.Length)
            {
                case 1:
                    Year = splits[0];
                    Month = string.Empty;
                    Day = string.Empty;
                    break;
                case 2:
                    Year = splits[0];
                    Month = splits[1];
                    Day = string.Empty;
                    break;
                case 3:
                    Year = splits[0];
                    Month = splits[1];
                    Day = splits[2];
                    break;
                default:
                    throw new ArgumentException();
            }
        }

        public TimeIndication(DateTime dateTime)
        {
            Year = dateTime.Year.ToString();
            Month = dateTime.Month.ToString();
            Day = dateTime.Day.ToString();
        }


        public TimeIndication(IReadOnlyList<string> dateParts)
        {
            if (dateParts.Count > 3)
            {
                throw new ArgumentException("Der er noget galt med datoen");
            }

            var resultat = GetListOfDateParts(dateParts);

            Year = resultat[0];
            Month = resultat[1];
            Day = resultat[2];
        }


        public string Day
        {
            get => _day;
            private set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _day = "";
                    return;
                }
                _day = value.PadLeft(2, '0');
            }
        }


        public string Month
        {
            get => _month;
            private set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _month = "";
                    return;
                }
                _month = value.PadLeft(2, '0');
            }
        }


        public Validity Parsed
        {
            get
            {
                var allvalid = ParsedYear.Valid && ParsedMonth.Valid && ParsedDay.Valid;
                var stateTxt = CombineStateTxt();

                if (!allvalid)
                {
                    return new Validity(stateTxt, false);
                }

                Log.Debug(GetValidTime());
                if (GetValidTime().Length == 10)
                {
                    if (DateTime.TryParse(GetValidTime(), out _))
                    {
                        return new Validity("", true);
                    }

                    return new Validity("Ugyldig dato", false);
                }

                return new Validity(stateTxt, true);
            }
        }


        public Validity ParsedDay
        {
            get
            {
                if (string.IsNullOrEmpty(Day))
                {
                    return new Validity(string.Empty, true);
                }

                int[] dayRange = {1, 31};
                if (!int.TryParse(Day, out _))
                    return new Validity("Dato skal bestå af tal", false);
                if (!Enumerable.Range(dayRange[0], dayRange[1]).Contains(int.Parse(Day)))
                    return new Validity(string.Format("Dato skal være mellem {0} og {1}", dayRange[0], dayRange[1]),
                        false);
                return new Validity("", true);
            }
        }


        public Validity ParsedMonth
        {
            get
            {
                if (string.IsNullOrEmpty(Month))
                {
                    return new Validity(string.Empty, true);
                }

                int[] monthRange = {1, 12};
                if (!int.TryParse(Month, out _))
                    return new Validity("Måned skal bestå af tal", false);
                if (!Enumerable.Range(monthRange[0], monthRange[1]).Contains(int.Parse(Month)))
                    return new Validity(string.Format("Måned skal være mellem {0} og {1}", monthRange[0], monthRange[1]),
                        false);
                return new Validity("", true);
            }
        }

        public Validity ParsedYear
        {
            get
            {
                if (string.IsNullOrEmpty(Year))
                {
                    return new Validity(string.Empty, true);
                }

                int[] yearRange = {1700, 2100};
                if (!int.TryParse(Year, out _))
                    return new Validity("År skal bestå af tal", false);
                if (!Enumerable.Range(yearRange[0], yearRange[1] - yearRange[0] + 1).Contains(int.Parse(Year)))
                    return new Validity(string.Format("År skal være mellem {0} og {1}", yearRange[0], yearRange[1]),
                        false);
                return new Validity("", true);
            }
        }

        public string Year
        {
            get => _year;
            private set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _year = "";
                    return;
                }
                _year = value.PadLeft(4, '0');
            }
        }


        private string CombineStateTxt()
        {
            var sb = new StringBuilder();
            if (ParsedYear.StateTxt != string.Empty)
            {
                sb.AppendLine(ParsedYear.StateTxt);
            }

            if (ParsedMonth.StateTxt != string.Empty)
            {
                sb.AppendLine(ParsedMonth.StateTxt);
            }

            if (ParsedDay.StateTxt != string.Empty)
            {
                sb.AppendLine(ParsedDay.StateTxt);
            }

            return sb.ToString();
        }
        private static List<string> GetListOfDateParts(IReadOnlyList<string> dateParts)
        {
            var returnResult = new List<string>(3);
            returnResult.AddRange(new List<string>() { string.Empty, string.Empty, string.Empty });
            for (var i = 0; i < dateParts.Count; i++)
            {
                returnResult[i] = dateParts[i];
            }

            return returnResult;
        }

        private string GetValidTime()
        {
            var result = string.Empty;
            if (ParsedYear.Valid)
            {
                result = Year;
            }

            if (ParsedMonth.Valid & Month != string.Empty)
            {
                result += "-" + Month;
            }

            if (ParsedDay.Valid & Day != string.Empty)
            {
                result += "-" + Day;
            }

            return result;
        }

        public override string ToString()
        {
            var result = string.Empty;
            if (!string.IsNullOrEmpty(Year))
            {
                result = Year;
            }

            if (!string.IsNullOrEmpty(Month))
            {
                result += "-" + Month;
            }

            if (!string.IsNullOrEmpty(Day))
            {
                result += "-" + Day;
            }

            return result;
        }

        public struct Validity
        {
            public Validity(string stateTxt, bool valid)
            {
                StateTxt = stateTxt;
                Valid = valid;
            }

            public string StateTxt { get; }
            public bool Valid { get; }
        }
    }
}
