/*
 * Holds one pax-type record as a bindable view model for the mobile layer. Each property reads its
 * private backing field and writes through the base class's SetObservableProperty helper. The
 * helper gets the field by reference, the new value, the property's own name as a string and a
 * null last argument.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class PaxTypeViewModel : BaseViewModel, IPaxTypeViewModel
	{
		/// <summary>
		/// Every property here is virtual, so a subclass can override its getter or setter.
		/// </summary>
		public virtual bool Allowed
		{
			get
			{
				return this.allowed;
			}
			set
			{
				// Each setter repeats this call shape. The name literal is passed apart from the
				// field, so renaming a property means changing this string to match.
				base.SetObservableProperty<bool>(ref this.allowed, value, "Allowed", null);
			}
		}
		public virtual int CreatedAgentID
		{
			get
			{
				return this.createdAgentID;
			}
			set
			{
				base.SetObservableProperty<int>(ref this.createdAgentID, value, "CreatedAgentID", null);
			}
		}
		public virtual DateTime CreatedDate
		{
			get
			{
				return this.createdDate;
			}
			set
			{
				base.SetObservableProperty<DateTime>(ref this.createdDate, value, "CreatedDate", null);
			}
		}
		public virtual bool InActive
		{
			get
			{
				return this.inActive;
			}
			set
			{
				base.SetObservableProperty<bool>(ref this.inActive, value, "InActive", null);
			}
		}
		public virtual int MaximumAge
		{
			get
			{
				return this.maximumAge;
			}
			set
			{
				base.SetObservableProperty<int>(ref this.maximumAge, value, "MaximumAge", null);
			}
		}
		public virtual int MinimumAge
		{
			get
			{
				return this.minimumAge;
			}
			set
			{
				base.SetObservableProperty<int>(ref this.minimumAge, value, "MinimumAge", null);
			}
		}
		public virtual int ModifiedAgentID
		{
			get
			{
				return this.modifiedAgentID;
			}
			set
			{
				base.SetObservableProperty<int>(ref this.modifiedAgentID, value, "ModifiedAgentID", null);
			}
		}
		public virtual DateTime ModifiedDate
		{
			get
			{
				return this.modifiedDate;
			}
			set
			{
				base.SetObservableProperty<DateTime>(ref this.modifiedDate, value, "ModifiedDate", null);
			}
		}
		public virtual string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				base.SetObservableProperty<string>(ref this.name, value, "Name", null);
			}
		}
		public virtual bool NonAdult
		{
			get
			{
				return this.nonAdult;
			}
			set
			{
				base.SetObservableProperty<bool>(ref this.nonAdult, value, "NonAdult", null);
			}
		}
		public virtual string State
		{
			get
			{
				return this.state;
			}
			set
			{
				base.SetObservableProperty<string>(ref this.state, value, "State", null);
			}
		}
		public virtual string TypeCode
		{
			get
			{
				return this.typeCode;
			}
			set
			{
				base.SetObservableProperty<string>(ref this.typeCode, value, "TypeCode", null);
			}
		}
		/// <summary>
		/// Passes two false flags to the base constructor and does nothing else, so every backing
		/// field keeps its language default until a setter runs.
		/// </summary>
		public PaxTypeViewModel() : base(false, false)
		{
		}
		/// <summary>
		/// Until assigned, the bools are false, the ints 0, the DateTimes default(DateTime) and the
		/// strings null.
		/// </summary>
		private bool allowed;
		private string typeCode;
		private int createdAgentID;
		private DateTime createdDate;
		private bool inActive;
		private int maximumAge;
		private int minimumAge;
		private int modifiedAgentID;
		private DateTime modifiedDate;
		private string name;
		private string state;
		private bool nonAdult;
	}
}
