/*
 * Holds one title option: its description, gender, key and weight category. Only Description
 * raises change notifications through SetObservableProperty, so the other three must be set before
 * binding if a view relies on them.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class TitleViewModel : BaseViewModel, ITitleViewModel
	{
		#region Private

        WeightCategory weightCategory;
		Gender gender;
		string titleKey;
		private string _description;
        #endregion

        #region Public
        public virtual string Description {
            get => _description;
            set => SetObservableProperty(ref _description, value);
        }
        /// <summary>
        /// Plain field-backed properties: changing them after binding raises no property-changed
        /// notification.
        /// </summary>
        public virtual Gender Gender { get => gender; set => gender = value; }
		public virtual string TitleKey { get => titleKey; set => titleKey = value; }
		public virtual WeightCategory WeightCategory { get => weightCategory; set => weightCategory = value; }
		#endregion

		public TitleViewModel() : base(false, false){ }
		
	}
}
