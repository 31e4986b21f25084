/*
 * Holds a person's name as separate strings (title, first, middle, last, suffix) and builds one
 * display string from some of them. Each setter writes its backing field directly, so this class
 * raises no change notification when a part changes. FullNameWithTitle is computed on every read
 * and is never stored.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class NameViewModel : BaseViewModel,INameViewModel
    {
        public virtual string Title
        {
            get { return title; }
            set
            {
                title = value;
            }
        }

        public virtual string Suffix
        {
            get { return suffix; }
            set
            {
                suffix = value;
            }
        }

        public virtual string First
        {
            get { return first; }
            set
            {
                first = value;
            }
        }

        public virtual string Middle
        {
            get { return middle; }
            set
            {
                middle = value;
            }
        }

        public virtual string Last
        {
            get { return last; }
            set
            {
                last = value;
            }
        }

        public virtual string FullNameWithTitle
        {
            get
            {
                // Middle and Suffix are never used here. A null or empty Title gives "First Last".
                // Otherwise the result is "Title First Last", so "Dr", "Ann", "Lee" becomes "Dr
                // Ann Lee". A null part joins as empty, so First null and Last "Lee" gives " Lee".
                if (string.IsNullOrEmpty(Title))
                    return First + " " + Last;
                else
                    return Title + " " + First + " " + Last;
            }
        }

        private string suffix;
        private string last;
        private string middle;
        private string title;
        private string first;

        public NameViewModel()
            : base(false, false)
        { }
    }
}
