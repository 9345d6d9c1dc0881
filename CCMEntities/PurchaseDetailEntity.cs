/*
 * Represents one purchase line: which item, from whom, at what price and quantity, and under which
 * purchase, with notes, purchase and submit dates and an active flag. The constructor sets ids,
 * price, quantity and both dates to their type's MinValue, so unassigned values differ from a real
 * zero; strings remain null and Active false. Setters call NotifyPropertyChanged only when the
 * value changes. PrimaryKey reads and writes purchaseDetailId without notifying.
 */
using System;
using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
	/// <summary>
	/// Entity Class for the 'PurchaseDetail' Table
	/// </summary>
    [Serializable]
	public class PurchaseDetailEntity : CEntityBase, INotifyPropertyChanged
	{
		#region Implementation

		private int purchaseDetailId;
		private int itemId;
		private string purchaseFrom;
		private decimal price;
		private int purchaseId;
		private int quantity;
		private string notes;
		private DateTime submitDt;
		private DateTime purchaseDt;
		private bool active;
		
		#endregion

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		public PurchaseDetailEntity()
		{
			purchaseDetailId = int.MinValue;
			itemId = int.MinValue;
			// Price starts at decimal.MinValue. Multiplying that by a Quantity above 1 throws
			// OverflowException, so arithmetic needs a real price assigned first.
			price = decimal.MinValue;
			purchaseId = int.MinValue;
			quantity = int.MinValue;
			submitDt = DateTime.MinValue;
			purchaseDt = DateTime.MinValue;
		}
		
		#endregion

		#region Properties
	
		public int ItemId
		{
			get
			{
				return itemId;
			}
			set
			{
				if (itemId != value)
				{
					itemId = value;
					NotifyPropertyChanged("ItemId");
				}
			}
		}
	
		public int Quantity
		{
			get
			{
				return quantity;
			}
			set
			{
				if (quantity != value)
				{
					quantity = value;
					NotifyPropertyChanged("Quantity");
				}
			}
		}
	
		public decimal Price
		{
			get
			{
				return price;
			}
			set
			{
				if (price != value)
				{
					price = value;
					NotifyPropertyChanged("Price");
				}
			}
		}
	
		public int PurchaseId
		{
			get
			{
				return purchaseId;
			}
			set
			{
				if (purchaseId != value)
				{
					purchaseId = value;
					NotifyPropertyChanged("PurchaseId");
				}
			}
		}
	
		public string PurchaseFrom
		{
			get
			{
				return purchaseFrom;
			}
			set
			{
				if (purchaseFrom != value)
				{
					purchaseFrom = value;
					NotifyPropertyChanged("PurchaseFrom");
				}
			}
		}
	
		public int PurchaseDetailId
		{
			get
			{
				return purchaseDetailId;
			}
			set
			{
				if (purchaseDetailId != value)
				{
					purchaseDetailId = value;
					NotifyPropertyChanged("PurchaseDetailId");
				}
			}
		}
	
		public string Notes
		{
			get
			{
				return notes;
			}
			set
			{
				if (notes != value)
				{
					notes = value;
					NotifyPropertyChanged("Notes");
				}
			}
		}
	
		public DateTime SubmitDt
		{
			get
			{
				return submitDt;
			}
			set
			{
				if (submitDt != value)
				{
					submitDt = value;
					NotifyPropertyChanged("SubmitDt");
				}
			}
		}
	
		public DateTime PurchaseDt
		{
			get
			{
				return purchaseDt;
			}
			set
			{
				// DateTime comparison ignores Kind, so reassigning the same instant as Utc instead
				// of Local leaves the field, its Kind and any listeners untouched.
				if (purchaseDt != value)
				{
					purchaseDt = value;
					NotifyPropertyChanged("PurchaseDt");
				}
			}
		}
	
		public bool Active
		{
			get
			{
				return active;
			}
			set
			{
				if (active != value)
				{
					active = value;
					NotifyPropertyChanged("Active");
				}
			}
		}
		

		#endregion

		#region IPrimaryKey Members
		
		/// <summary>
		/// Gets Primary Key
		/// </summary>
		/// <returns>
		/// int Primary Key.
		/// </returns>
		public int PrimaryKey
		{
			get
			{
				return purchaseDetailId;
			}
			set
			{
				// Bypasses notification, so a change made here is not reported under
				// "PurchaseDetailId".
				purchaseDetailId = value;
			}
		}

		#endregion

	}
}
