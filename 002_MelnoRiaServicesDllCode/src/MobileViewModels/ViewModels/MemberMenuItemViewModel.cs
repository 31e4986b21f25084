/*
 * Menu item that mirrors one of two other items depending on login state. It copies the member
 * item's values when logged in and the anonymous item's otherwise, and recomputes whenever the
 * base class raises MemberChanged.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class MemberMenuItemViewModel : MenuItemViewModel
    {
		protected virtual MenuItemViewModel MemberItem { get; set; }
		protected virtual MenuItemViewModel AnonymousItem { get; set; }

		/// <summary>
		/// Starts from empty values; UpdateMemberMenuItem then overwrites them if the item for the
		/// current state exists.
		/// </summary>
		public MemberMenuItemViewModel(MenuItemViewModel memberItem, MenuItemViewModel anonymousItem = null) 
			:base(string.Empty, string.Empty, 0, false, 0, null)
		{
			MemberItem = memberItem;
			AnonymousItem = anonymousItem;

			UpdateMemberMenuItem();

			MemberChanged += (sender, args) => 
			{
				UpdateMemberMenuItem();
			};
		}

		/// <summary>
		/// When the item for the current state is null, nothing is copied and the previous values
		/// stay; for example, logging out with no anonymous item keeps the member item's values.
		/// </summary>
		public virtual void UpdateMemberMenuItem()
		{
			if (UserManager.Instance.IsLoggedIn && MemberItem != null)
			{
				Id = MemberItem.Id;
				Name = MemberItem.Name;
				IconFont = MemberItem.IconFont;
				IsEnabled = MemberItem.IsEnabled;
				Count = MemberItem.Count;
				Page = MemberItem.Page;
			}
			else if (!UserManager.Instance.IsLoggedIn && AnonymousItem != null)
			{
				Id = AnonymousItem.Id;
				Name = AnonymousItem.Name;
				IconFont = AnonymousItem.IconFont;
				IsEnabled = AnonymousItem.IsEnabled;
				Count = AnonymousItem.Count;
				Page = AnonymousItem.Page;
			}
		}
    }
}
