/*
 * Presents a passenger for display: name, gender, nationality and identifiers. Read-only
 * properties turn the date of birth into an age text and into flags saying whether years, months
 * or days should be shown. Each age property rebuilds the same elapsed span from DateTime.Now on
 * every read, so values shift as time passes and nothing is cached.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using System;
using System.Linq;

namespace Quabevik.MelnoRia.Services
{
    public class GoPassenger
    {
        public string Title { get; set; }
        /// <summary>
        /// Looks the Title key up in ResourcesManager's title list; when no match exists the
        /// description formats as empty and leaves a leading space, and the middle name is never
        /// included.
        /// </summary>
        public string FullName => string.Format("{0} {1} {2}", ResourcesManager.Instance.Titles?.FirstOrDefault(title => title.TitleKey == Title)?.Description, FirstName, LastName).ToUpper();
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public string Gender { get; set; }
        public DateTime DateOfBirth { get; set; }
        public bool IsAgeVisible
        {
            // Adding the elapsed span to DateTime.MinValue (1 January of year 1) makes Year minus
            // one the count of whole years, Month minus one the extra months and Day minus one the
            // extra days. For example, 400 days gives 5 February of year 2, which is 1 year, 1
            // month and 4 days. A birth date in the future makes the addition throw.
            get { return (DateTime.MinValue + (DateTime.Now - DateOfBirth)).Year > 1; }
        }
        public string Age
        {
            get
            {
                var time = DateTime.MinValue + (DateTime.Now - DateOfBirth);
                var number = time.Year;
                if (number == 2)
                    return string.Format("{0} {1}", --number, "year");
                else
                    return string.Format("{0} {1}", --number, "years");
            }
        }
        public bool IsMonthVisible
        {
            get
            {
                var time = DateTime.MinValue + (DateTime.Now - DateOfBirth);
                var year = time.Year;
                var month = time.Month;
                return year < 2 && month > 1;
            }
        }
        public bool IsDaysVisible
        {
            get
            {
                var time = DateTime.MinValue + (DateTime.Now - DateOfBirth);
                var year = time.Year;
                var month = time.Month;
                var day = time.Day;
                return year < 2 && month < 2 && day > 0;
            }
        }
        public string Months
        {
            get
            {
                var time = DateTime.MinValue + (DateTime.Now - DateOfBirth);
                var number = time.Month;
                if (number == 2)
                    return string.Format("{0} {1}", --number, "month");
                else
                    return string.Format("{0} {1}", --number, "months");
            }
        }
        public string Days
        {
            get
            {
                var time = DateTime.MinValue + (DateTime.Now - DateOfBirth);
                var number = time.Day;

                switch (number)
                {
                    case 2: return string.Format("{0} {1}", --number, "day");
                    // Day 1 means less than one full day has elapsed.
                    case 1: return string.Format("{0}", "Just born");
                    default: return string.Format("{0} {1}", --number, "days");
                }

            }
        }
        public virtual string GenderBoyImage
        {
            get
            {
                if (Gender?.ToUpper() == "MALE")
                    return "male_blue.png";
                else
                    return "male_grey.png";
            }
        }
        public virtual string GenderFemaleImage
        {
            get
            {
                if (Gender?.ToUpper() == "FEMALE")
                    return "female_blue.png";
                else
                    return "female_grey.png";
            }
        }
        public string NationalFlag { get; set; }
        public string Nationality { get; set; }
        public bool IsWheelChairRequired { get; set; }
        public long PersonId { get; set; }
        public string PersonKey { get; set; }
        public long PassengerId { get; set; }
    }
}
