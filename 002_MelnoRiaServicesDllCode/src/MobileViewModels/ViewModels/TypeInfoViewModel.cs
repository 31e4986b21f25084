/*
 * Holds a passenger type string and an optional date of birth; each property setter hands its
 * backing field and new value to the base class's SetObservableProperty helper rather than
 * assigning directly.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class TypeInfoViewModel : BaseViewModel, ITypeInfoViewModel
    {

        private string paxType;
        /// <summary>
        /// Nullable, so a missing date of birth is representable as null.
        /// </summary>
        private DateTime? dateOfBirth;
        public virtual string PaxType
        {
            get => paxType;
            set => SetObservableProperty(ref paxType, value);
        }

        public virtual DateTime? DateOfBirth
        {
            get => dateOfBirth;
            set => SetObservableProperty(ref dateOfBirth, value);
        }

        public TypeInfoViewModel() : base(false, false)
        {
        }

    }
}
