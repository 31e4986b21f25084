/*
 * Observable menu entry holding a name, icon font code, id, enabled flag, count and a factory for
 * its page. Each of these properties raises change notification through SetObservableProperty.
 */
using System;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class MenuItemViewModel : BaseViewModel, IMenuItemViewModel
	{
		private string _name;
		private int _iconFont;
		private string _id;
		private bool _isEnabled;
		/// <summary>
		/// A factory rather than a page, so the page is built only when the delegate is invoked.
		/// </summary>
		private Func<object> _page;
		private int _count;

		virtual public string Name
		{
			get { return _name; }
			set
			{
				SetObservableProperty(ref _name, value);
			}
		}
		virtual public int IconFont
		{
			get { return _iconFont; }
			set
			{
				SetObservableProperty(ref _iconFont, value);
			}
		}
		virtual public string Id
		{
			get { return _id; }
			set
			{
				SetObservableProperty(ref _id, value);
			}
		}

		virtual public bool IsEnabled
		{
			get { return _isEnabled; }
			set
			{
				SetObservableProperty(ref _isEnabled, value);
			}
		}

		virtual public Func<object> Page
		{
			get
			{
				return _page;
			}
			set
			{
				SetObservableProperty(ref _page, value);
			}
		}

		virtual public int Count
		{
			get
			{
				return _count;
			}
			set
			{
				SetObservableProperty(ref _count, value);
			}
		}

		/// <summary>
		/// A null Action is accepted, as MemberMenuItemViewModel passes one.
		/// </summary>
		public MenuItemViewModel(string id, string name, int iconFont, bool isEnabled, int count, Func<PageImplementation> Action)
			:base(false, true)
		{
			Name = name;
			Id = id;
			IsEnabled = isEnabled;
			Count = count;
			IconFont = iconFont;
			// The Func<PageImplementation> is stored as Func<object> through delegate covariance;
			// the delegate is not invoked here.
			Page = Action; 
		}
	}
}
