/*
 * Represents an item row as an object that raises change notifications: name, type, prices, tax,
 * stock quantities, discount, image link, notes, submit date and active flag. The constructor
 * replaces the zero default of every numeric and date field with its type's MinValue, while
 * strings stay null and Active stays false. Each property setter stores the value and calls
 * NotifyPropertyChanged only on a real change. PrimaryKey is the exception: it aliases itemId
 * without notifying. The FT_ constants give column names for four of the fields.
 */
using System;
using System.ComponentModel;
using GaldaRio;

namespace CCMEntities
{
	/// <summary>
	/// Entity Class for the 'ProductSevices' Table
	/// </summary>
    [Serializable]
	public class ProductServicesEntity : CEntityBase, INotifyPropertyChanged
	{
        // Column names of tItem.
        public const string FT_ITEMID = "ItemId";
        /// <summary>
        /// Each value matches the name of the corresponding property (for example FT_SALESPRICE and
        /// SalesPrice), so keep both in step when renaming either.
        /// </summary>
        public const string FT_ITEMNAME = "ItemName";
        public const string FT_ITEMTYPEID = "ItemTypeId";
        public const string FT_SALESPRICE = "SalesPrice";

		#region Implementation

		private int itemId;
		private string itemName;
		private string itemDescription;
		private int itemTypeId;
		private decimal salesPrice;
		private decimal taxPercentage;
		private int availableQuantity;
		private int quantityInPipeLine;
		private int warningLevel;
		private decimal purchasePrice;
		private decimal discountRate;
		private string imageURL;
		private int saleQuantity;
		private string notes;
		private DateTime submitDt;
		private bool active;
		
		#endregion

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		public ProductServicesEntity()
		{
			// With MinValue in place, an item that was never filled reports ItemId as int.MinValue
			// and SalesPrice as decimal.MinValue. A real zero price or zero stock therefore stays
			// distinguishable from an unassigned one.
			itemId = int.MinValue;
			itemTypeId = int.MinValue;
			salesPrice = decimal.MinValue;
			taxPercentage = decimal.MinValue;
			availableQuantity = int.MinValue;
			quantityInPipeLine = int.MinValue;
			warningLevel = int.MinValue;
			purchasePrice = decimal.MinValue;
			discountRate = decimal.MinValue;
			saleQuantity = int.MinValue;
			submitDt = DateTime.MinValue;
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
	
		public string ItemName
		{
			get
			{
				return itemName;
			}
			set
			{
				if (itemName != value)
				{
					itemName = value;
					NotifyPropertyChanged("ItemName");
				}
			}
		}
	
		public string ItemDescription
		{
			get
			{
				return itemDescription;
			}
			set
			{
				if (itemDescription != value)
				{
					itemDescription = value;
					NotifyPropertyChanged("ItemDescription");
				}
			}
		}
	
		public string ImageURL
		{
			get
			{
				return imageURL;
			}
			set
			{
				if (imageURL != value)
				{
					imageURL = value;
					NotifyPropertyChanged("ImageURL");
				}
			}
		}
	
		public int SaleQuantity
		{
			get
			{
				return saleQuantity;
			}
			set
			{
				if (saleQuantity != value)
				{
					saleQuantity = value;
					NotifyPropertyChanged("SaleQuantity");
				}
			}
		}
	
		public decimal DiscountRate
		{
			get
			{
				return discountRate;
			}
			set
			{
				if (discountRate != value)
				{
					discountRate = value;
					NotifyPropertyChanged("DiscountRate");
				}
			}
		}
	
		public decimal SalesPrice
		{
			get
			{
				return salesPrice;
			}
			set
			{
				// Decimal equality ignores scale, so changing 10.0m to 10.00m is treated as no
				// change: the stored value keeps its old scale and nothing is notified.
				if (salesPrice != value)
				{
					salesPrice = value;
					NotifyPropertyChanged("SalesPrice");
				}
			}
		}
	
		public decimal TaxPercentage
		{
			get
			{
				return taxPercentage;
			}
			set
			{
				if (taxPercentage != value)
				{
					taxPercentage = value;
					NotifyPropertyChanged("TaxPercentage");
				}
			}
		}
	
		public decimal PurchasePrice
		{
			get
			{
				return purchasePrice;
			}
			set
			{
				if (purchasePrice != value)
				{
					purchasePrice = value;
					NotifyPropertyChanged("PurchasePrice");
				}
			}
		}
	
		public int WarningLevel
		{
			get
			{
				return warningLevel;
			}
			set
			{
				if (warningLevel != value)
				{
					warningLevel = value;
					NotifyPropertyChanged("WarningLevel");
				}
			}
		}
	
		public int ItemTypeId
		{
			get
			{
				return itemTypeId;
			}
			set
			{
				if (itemTypeId != value)
				{
					itemTypeId = value;
					NotifyPropertyChanged("ItemTypeId");
				}
			}
		}
	
		public int QuantityInPipeLine
		{
			get
			{
				return quantityInPipeLine;
			}
			set
			{
				if (quantityInPipeLine != value)
				{
					quantityInPipeLine = value;
					NotifyPropertyChanged("QuantityInPipeLine");
				}
			}
		}
	
		public int AvailableQuantity
		{
			get
			{
				return availableQuantity;
			}
			set
			{
				if (availableQuantity != value)
				{
					availableQuantity = value;
					NotifyPropertyChanged("AvailableQuantity");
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
				return itemId;
			}
			set
			{
				// Writes itemId directly without calling NotifyPropertyChanged, so a view bound to
				// ItemId is not told when the key is set this way.
				itemId = value;
			}
		}

		#endregion
	}
}
