namespace Normero.Security
{
	/// <summary>
	/// UserPermissions class.
	/// </summary>
	public class UserPermissions
	{
		/// <summary>
		/// PhotoModify constant.
		/// </summary>
		public const string PhotoModify = "PHOTO_MODIFY";
		/// <summary>
		/// DealerRoleRead constant.
		/// </summary>
		public const string DealerRoleRead = "DEALERROLE_READ";
		/// <summary>
		/// DealerRoleModify constant.
		/// </summary>
		public const string DealerRoleModify = "DEALERROLE_MODIFY";
		/// <summary>
		/// ReportRead constant.
		/// </summary>
		public const string ReportRead = "REPORT_READ";
		/// <summary>
		/// OrderRead constant.
		/// </summary>
		public const string OrderRead = "ORDER_READ";
		/// <summary>
		/// OrderModify constant.
		/// </summary>
		public const string OrderModify = "ORDER_MODIFY";
		/// <summary>
		/// DealerRead constant.
		/// </summary>
		public const string DealerRead = "DEALER_READ";
		/// <summary>
		/// DealerModify constant.
		/// </summary>
		public const string DealerModify = "DEALER_MODIFY";
		/// <summary>
		/// BillingRead constant.
		/// </summary>
		public const string BillingRead = "BILLING_READ";
		/// <summary>
		/// CustomerRead constant.
		/// </summary>
		public const string CustomerRead = "CUSTOMER_READ";
		/// <summary>
		/// CustomerModify constant.
		/// </summary>
		public const string CustomerModify = "CUSTOMER_MODIFY";
		/// <summary>
		/// UserRead constant.
		/// </summary>
		public const string UserRead = "USER_READ";
		/// <summary>
		/// UserModify constant.
		/// </summary>
		public const string UserModify = "USER_MODIFY";
		/// <summary>
		/// OrderPrint constant.
		/// </summary>
		public const string OrderPrint = "ORDER_PRINT";
		/// <summary>
		/// OrderInvoice constant.
		/// </summary>
		public const string OrderInvoice = "ORDER_INVOICE";
		/// <summary>
		/// StoreRead constant.
		/// </summary>
		public const string StoreRead = "STORE_READ";
		/// <summary>
		/// StoreModify constant.
		/// </summary>
		public const string StoreModify = "STORE_MODIFY";
		/// <summary>
		/// SystemAdmin constant.
		/// </summary>
		public const string SystemAdmin = "SYSADMIN";
		/// <summary>
		/// ChargeOrder constant.
		/// </summary>
		public const string ChargeOrder = "CHARGE_ORDER";
	}
}
