/*
 * Models offers: each Offersdata item is a bindable view model whose image URL starts at a bundled
 * logo name and raises a change notification when set, and OfferResponseDetails wraps the list
 * with a status and message.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;


namespace Quabevik.MelnoRia.Services
{
    public class Offersdata : BaseViewModel
    {
        private string _imgUrl = "goairlogo.png";
        public string content { get; set; }
        public string imgurl
        {
            get { return _imgUrl; }
            set
            {
                _imgUrl = value;
                OnPropertyChanged(nameof(imgurl));
            }
        }

        public Offersdata() : base(false, false) { }
    }

    public class OfferResponseDetails
    {
        public bool isSuccess { get; set; }
        public string message { get; set; }
        public List<Offersdata> offersdata { get; set; }
    }
}
