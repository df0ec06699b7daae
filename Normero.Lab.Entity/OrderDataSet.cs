/*
 * Gives typed access to one row of an order table. Each property reads or writes a single column
 * through the base DataRow indexer, keyed by a column object reached through tableOrder. Getters
 * cast or unbox the stored object to the property's type. Some getters catch the
 * InvalidCastException caused by a DBNull cell and rethrow it as a StrongTypingException that
 * names the column; the others let the raw exception escape. The Is…Null methods test a column for
 * DBNull and the Set…Null methods store DBNull, so a caller reading a column that may be empty
 * should test it before touching the typed property.
 */
namespace Normero.Lab.Entity {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class OrderDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OrderRow : global::System.Data.DataRow {

            /// <summary>
            /// Retailer contact text. The getter casts the cell to string. When the cell holds
            /// DBNull the cast fails, and the catch rethrows the error as a StrongTypingException
            /// that keeps the original as its inner exception. Call IsRetailerContactNull first
            /// when the value may be absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RetailerContact {
                get {
                    // The try covers only the cast. An exception the indexer raises itself, for
                    // example on reading a deleted row's current version, passes through
                    // unwrapped.
                    try {
                        // Worked case: a cell holding the boxed string "Main desk" returns "Main
                        // desk". A cell holding DBNull.Value cannot be cast to string, so
                        // InvalidCastException is raised and caught below.
                        return ((string)(this[this.tableOrder.RetailerContactColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message text spells out the column and table names literally, so it
                        // must change by hand if the column is renamed. Passing e keeps the
                        // original cast failure available as InnerException.
                        throw new global::System.Data.StrongTypingException("The value for column \'RetailerContact\' in table \'Order\' is DBNull.", e);
                    }
                }
                // Writing through the DataRow indexer records the change in the row's version data
                // and raises the table's column-change events. On an Unchanged row it also moves
                // RowState to Modified.
                set {
                    // The value is stored as given. Nothing here trims it, checks its length or
                    // compares it to other columns.
                    this[this.tableOrder.RetailerContactColumn] = value;
                }
            }
            
            /// <summary>
            /// Street line of the retailer address. It reads like RetailerContact: a DBNull cell
            /// becomes a StrongTypingException naming RetailerStreet. Pair it with
            /// IsRetailerStreetNull and SetRetailerStreetNull to test or clear the value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RetailerStreet {
                get {
                    try {
                        return ((string)(this[this.tableOrder.RetailerStreetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The wrapped exception carries the column name so a log shows which field
                        // was empty without a stack inspection.
                        throw new global::System.Data.StrongTypingException("The value for column \'RetailerStreet\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.RetailerStreetColumn] = value;
                }
            }
            
            /// <summary>
            /// Retailer city. It has DBNull protection in the getter and a matching
            /// IsRetailerCityNull test, so an unset city surfaces as a StrongTypingException rather
            /// than a bare cast error.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RetailerCity {
                get {
                    try {
                        return ((string)(this[this.tableOrder.RetailerCityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RetailerCity\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.RetailerCityColumn] = value;
                }
            }
            
            /// <summary>
            /// Retailer state or province as free text. The setter performs no validation against
            /// any list. A DBNull cell throws a StrongTypingException on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RetailerStateProvince {
                get {
                    try {
                        return ((string)(this[this.tableOrder.RetailerStateProvinceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RetailerStateProvince\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.RetailerStateProvinceColumn] = value;
                }
            }
            
            /// <summary>
            /// Retailer postal code, held as a string so leading zeros and letters survive. A
            /// numeric type would turn "01234" into 1234. A DBNull cell throws a
            /// StrongTypingException on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RetailerPostalCode {
                get {
                    try {
                        return ((string)(this[this.tableOrder.RetailerPostalCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RetailerPostalCode\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.RetailerPostalCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Retailer country text. Reading it while the cell is DBNull throws a
            /// StrongTypingException. Use IsRetailerCountryNull to branch first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RetailerCountry {
                get {
                    try {
                        return ((string)(this[this.tableOrder.RetailerCountryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RetailerCountry\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.RetailerCountryColumn] = value;
                }
            }
            
            /// <summary>
            /// Retailer phone, kept as unformatted text. The getter returns exactly what was
            /// stored, and the setter accepts any string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RetailerPhone {
                get {
                    try {
                        return ((string)(this[this.tableOrder.RetailerPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RetailerPhone\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.RetailerPhoneColumn] = value;
                }
            }
            
            /// <summary>
            /// Retailer email address as stored. No format check happens here. The DBNull handling
            /// is the same as the other retailer fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RetailerEmail {
                get {
                    try {
                        return ((string)(this[this.tableOrder.RetailerEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RetailerEmail\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.RetailerEmailColumn] = value;
                }
            }
            
            /// <summary>
            /// Retailer web site text. SetRetailerWebSiteNull clears it, and afterwards this getter
            /// throws a StrongTypingException until a new value is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RetailerWebSite {
                get {
                    try {
                        return ((string)(this[this.tableOrder.RetailerWebSiteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RetailerWebSite\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.RetailerWebSiteColumn] = value;
                }
            }
            
            /// <summary>
            /// Identifier text for the order as held in the ExternalId column. It can be DBNull,
            /// which IsExternalIdNull reports, and reading it in that state throws a
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExternalId {
                get {
                    try {
                        return ((string)(this[this.tableOrder.ExternalIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExternalId\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.ExternalIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Unlike the retailer fields, this getter has no try/catch. A DBNull cell surfaces as
            /// a plain InvalidCastException from the string cast, with no column name in the
            /// message.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceApplication {
                get {
                    return ((string)(this[this.tableOrder.SourceApplicationColumn]));
                }
                set {
                    this[this.tableOrder.SourceApplicationColumn] = value;
                }
            }
            
            /// <summary>
            /// Cast without a DBNull guard, so the column must hold a string before this is read.
            /// Otherwise the caller sees an unwrapped InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceLocation {
                get {
                    return ((string)(this[this.tableOrder.SourceLocationColumn]));
                }
                set {
                    this[this.tableOrder.SourceLocationColumn] = value;
                }
            }
            
            /// <summary>
            /// The (bool) cast on an object is an unboxing conversion. The cell must hold a boxed
            /// bool, and DBNull or any other boxed type throws InvalidCastException, which this
            /// getter does not catch.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Gift {
                get {
                    return ((bool)(this[this.tableOrder.GiftColumn]));
                }
                set {
                    this[this.tableOrder.GiftColumn] = value;
                }
            }
            
            /// <summary>
            /// Gift text is read with a plain cast. It is independent of Gift: the setter of either
            /// property never touches the other column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GiftText {
                get {
                    return ((string)(this[this.tableOrder.GiftTextColumn]));
                }
                set {
                    this[this.tableOrder.GiftTextColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxed directly to bool with no DBNull guard. For example, a stored true returns
            /// true and a DBNull cell throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShipOrder {
                get {
                    return ((bool)(this[this.tableOrder.ShipOrderColumn]));
                }
                set {
                    this[this.tableOrder.ShipOrderColumn] = value;
                }
            }
            
            /// <summary>
            /// Shipping method text, nullable through IsShippingMethodNull and
            /// SetShippingMethodNull. The getter wraps the DBNull cast failure as a
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShippingMethod {
                get {
                    try {
                        return ((string)(this[this.tableOrder.ShippingMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShippingMethod\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.ShippingMethodColumn] = value;
                }
            }
            
            /// <summary>
            /// Tracking number text. It may be DBNull, for example until a value is assigned.
            /// Reading it in that state throws a StrongTypingException, so test
            /// IsTrackingNumberNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TrackingNumber {
                get {
                    try {
                        return ((string)(this[this.tableOrder.TrackingNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TrackingNumber\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.TrackingNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// Free text read with an unguarded cast. An empty cell holding DBNull throws
            /// InvalidCastException rather than returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SpecialInstructions {
                get {
                    return ((string)(this[this.tableOrder.SpecialInstructionsColumn]));
                }
                set {
                    this[this.tableOrder.SpecialInstructionsColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing to double requires the cell to hold a boxed double exactly. A boxed float,
            /// int or decimal would also throw InvalidCastException even though the numbers convert
            /// implicitly in ordinary C# arithmetic.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Weight {
                get {
                    return ((double)(this[this.tableOrder.WeightColumn]));
                }
                set {
                    this[this.tableOrder.WeightColumn] = value;
                }
            }
            
            /// <summary>
            /// Counter stored as int and unboxed directly. The setter does no increment or range
            /// check, so callers own any read-modify-write sequence. For example, reading 2 and
            /// writing 3 loses a concurrent change made in between.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PrintCount {
                get {
                    return ((int)(this[this.tableOrder.PrintCountColumn]));
                }
                set {
                    this[this.tableOrder.PrintCountColumn] = value;
                }
            }
            
            /// <summary>
            /// A separate int column from PrintCount. Neither setter updates the other, so keeping
            /// them consistent is the caller's job.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UniquePrintCount {
                get {
                    return ((int)(this[this.tableOrder.UniquePrintCountColumn]));
                }
                set {
                    this[this.tableOrder.UniquePrintCountColumn] = value;
                }
            }
            
            /// <summary>
            /// Int count stored per order. Nothing in this row class recomputes it from other data,
            /// and it holds whatever was last assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProductCount {
                get {
                    return ((int)(this[this.tableOrder.ProductCountColumn]));
                }
                set {
                    this[this.tableOrder.ProductCountColumn] = value;
                }
            }
            
            /// <summary>
            /// Payment method text read with an unguarded string cast. A DBNull cell throws
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PaymentMethod {
                get {
                    return ((string)(this[this.tableOrder.PaymentMethodColumn]));
                }
                set {
                    this[this.tableOrder.PaymentMethodColumn] = value;
                }
            }
            
            /// <summary>
            /// Card account number stored as a string. Leading zeros and long digit runs keep every
            /// digit, which an int or long column could not guarantee for long values. The getter
            /// has no DBNull guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CCAccountNumber {
                get {
                    return ((string)(this[this.tableOrder.CCAccountNumberColumn]));
                }
                set {
                    this[this.tableOrder.CCAccountNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxed as DateTime. The getter applies no time-zone or Kind conversion, and a
            /// DBNull cell throws an unwrapped InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CCExpiration {
                get {
                    return ((global::System.DateTime)(this[this.tableOrder.CCExpirationColumn]));
                }
                set {
                    this[this.tableOrder.CCExpirationColumn] = value;
                }
            }
            
            /// <summary>
            /// Text column that may be DBNull, as IsCCCcvNull and SetCCCcvNull show. The getter
            /// wraps the cast failure as a StrongTypingException that names CCCcv.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CCCcv {
                get {
                    try {
                        return ((string)(this[this.tableOrder.CCCcvColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CCCcv\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.CCCcvColumn] = value;
                }
            }
            
            /// <summary>
            /// Authorization number text, nullable through IsCCAuthNumberNull. Reading it while
            /// DBNull throws a StrongTypingException rather than returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CCAuthNumber {
                get {
                    try {
                        return ((string)(this[this.tableOrder.CCAuthNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CCAuthNumber\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.CCAuthNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// First column of the ShipTo group. Every ShipTo getter uses a bare cast, so each of
            /// these cells must hold a string before it is read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShipToFirstName {
                get {
                    return ((string)(this[this.tableOrder.ShipToFirstNameColumn]));
                }
                set {
                    this[this.tableOrder.ShipToFirstNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Shipping last name, read with an unguarded cast. DBNull surfaces as
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShipToLastName {
                get {
                    return ((string)(this[this.tableOrder.ShipToLastNameColumn]));
                }
                set {
                    this[this.tableOrder.ShipToLastNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Shipping street address as one string. Any multi-line content is stored exactly as
            /// given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShipToAddress {
                get {
                    return ((string)(this[this.tableOrder.ShipToAddressColumn]));
                }
                set {
                    this[this.tableOrder.ShipToAddressColumn] = value;
                }
            }
            
            /// <summary>
            /// Shipping city, read and written directly with no DBNull wrapper.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShipToCity {
                get {
                    return ((string)(this[this.tableOrder.ShipToCityColumn]));
                }
                set {
                    this[this.tableOrder.ShipToCityColumn] = value;
                }
            }
            
            /// <summary>
            /// Shipping state text. This is a different column from RetailerStateProvince even
            /// though both hold a region name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShipToState {
                get {
                    return ((string)(this[this.tableOrder.ShipToStateColumn]));
                }
                set {
                    this[this.tableOrder.ShipToStateColumn] = value;
                }
            }
            
            /// <summary>
            /// Shipping postal code kept as a string, so a code such as "02134" keeps its leading
            /// zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShipToZip {
                get {
                    return ((string)(this[this.tableOrder.ShipToZipColumn]));
                }
                set {
                    this[this.tableOrder.ShipToZipColumn] = value;
                }
            }
            
            /// <summary>
            /// Shipping country text. The setter writes only this cell, and no related code or
            /// currency column is updated.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShipToCountry {
                get {
                    return ((string)(this[this.tableOrder.ShipToCountryColumn]));
                }
                set {
                    this[this.tableOrder.ShipToCountryColumn] = value;
                }
            }
            
            /// <summary>
            /// Shipping phone text, stored without normalization.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShipToPhone {
                get {
                    return ((string)(this[this.tableOrder.ShipToPhoneColumn]));
                }
                set {
                    this[this.tableOrder.ShipToPhoneColumn] = value;
                }
            }
            
            /// <summary>
            /// Shipping company name. The cast is unguarded, so a DBNull cell throws
            /// InvalidCastException on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShipToCompany {
                get {
                    return ((string)(this[this.tableOrder.ShipToCompanyColumn]));
                }
                set {
                    this[this.tableOrder.ShipToCompanyColumn] = value;
                }
            }
            
            /// <summary>
            /// Shipping email text. It is independent of CustomerEmail and BillToEmail, and
            /// assigning one leaves the others as they were.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShipToEmail {
                get {
                    return ((string)(this[this.tableOrder.ShipToEmailColumn]));
                }
                set {
                    this[this.tableOrder.ShipToEmailColumn] = value;
                }
            }
            
            /// <summary>
            /// First column of the BillTo group. These getters also cast without a try, so DBNull
            /// fails with a bare InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BillToFirstName {
                get {
                    return ((string)(this[this.tableOrder.BillToFirstNameColumn]));
                }
                set {
                    this[this.tableOrder.BillToFirstNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Billing last name, read directly as string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BillToLastName {
                get {
                    return ((string)(this[this.tableOrder.BillToLastNameColumn]));
                }
                set {
                    this[this.tableOrder.BillToLastNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Billing company text, unguarded cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BillToCompany {
                get {
                    return ((string)(this[this.tableOrder.BillToCompanyColumn]));
                }
                set {
                    this[this.tableOrder.BillToCompanyColumn] = value;
                }
            }
            
            /// <summary>
            /// Billing street address text, stored as assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BillToAddress {
                get {
                    return ((string)(this[this.tableOrder.BillToAddressColumn]));
                }
                set {
                    this[this.tableOrder.BillToAddressColumn] = value;
                }
            }
            
            /// <summary>
            /// Billing city, read and written directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BillToCity {
                get {
                    return ((string)(this[this.tableOrder.BillToCityColumn]));
                }
                set {
                    this[this.tableOrder.BillToCityColumn] = value;
                }
            }
            
            /// <summary>
            /// Billing state text, a separate column from ShipToState.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BillToState {
                get {
                    return ((string)(this[this.tableOrder.BillToStateColumn]));
                }
                set {
                    this[this.tableOrder.BillToStateColumn] = value;
                }
            }
            
            /// <summary>
            /// Billing postal code held as a string so that alphanumeric codes survive.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BillToZip {
                get {
                    return ((string)(this[this.tableOrder.BillToZipColumn]));
                }
                set {
                    this[this.tableOrder.BillToZipColumn] = value;
                }
            }
            
            /// <summary>
            /// Billing country text. An unguarded cast means the cell needs a value before it is
            /// read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BillToCountry {
                get {
                    return ((string)(this[this.tableOrder.BillToCountryColumn]));
                }
                set {
                    this[this.tableOrder.BillToCountryColumn] = value;
                }
            }
            
            /// <summary>
            /// Billing phone text, stored as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BillToPhone {
                get {
                    return ((string)(this[this.tableOrder.BillToPhoneColumn]));
                }
                set {
                    this[this.tableOrder.BillToPhoneColumn] = value;
                }
            }
            
            /// <summary>
            /// Billing email. It is the last BillTo column and is read with a plain cast like the
            /// others.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BillToEmail {
                get {
                    return ((string)(this[this.tableOrder.BillToEmailColumn]));
                }
                set {
                    this[this.tableOrder.BillToEmailColumn] = value;
                }
            }
            
            /// <summary>
            /// Money columns use decimal, so base-10 amounts stay exact. For example, 0.10m + 0.20m
            /// equals 0.30m, while the same sum in double gives 0.30000000000000004. The getter
            /// unboxes with no DBNull guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ShippingTotal {
                get {
                    return ((decimal)(this[this.tableOrder.ShippingTotalColumn]));
                }
                set {
                    this[this.tableOrder.ShippingTotalColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal subtotal. Setting it changes only this column: Tax, Discount and Total keep
            /// their stored values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SubTotal {
                get {
                    return ((decimal)(this[this.tableOrder.SubTotalColumn]));
                }
                set {
                    this[this.tableOrder.SubTotalColumn] = value;
                }
            }
            
            /// <summary>
            /// Tax amount unboxed as decimal. A DBNull cell throws InvalidCastException, because
            /// Tax has no Is…Null helper here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Tax {
                get {
                    return ((decimal)(this[this.tableOrder.TaxColumn]));
                }
                set {
                    this[this.tableOrder.TaxColumn] = value;
                }
            }
            
            /// <summary>
            /// Unlike the other money columns, Discount may be DBNull. Its getter wraps the failure
            /// as a StrongTypingException, and IsDiscountNull or SetDiscountNull let callers test
            /// or clear it. A missing discount is therefore distinct from a stored 0m.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Discount {
                get {
                    try {
                        return ((decimal)(this[this.tableOrder.DiscountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Discount\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.DiscountColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal total read and written as an independent column. None of the setters in this
            /// class recompute it from SubTotal, Tax, ShippingTotal or Discount.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Total {
                get {
                    return ((decimal)(this[this.tableOrder.TotalColumn]));
                }
                set {
                    this[this.tableOrder.TotalColumn] = value;
                }
            }
            
            /// <summary>
            /// Owner text, nullable through IsOwnerNull and SetOwnerNull. Reading it while DBNull
            /// throws a StrongTypingException naming Owner.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Owner {
                get {
                    try {
                        return ((string)(this[this.tableOrder.OwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Owner\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.OwnerColumn] = value;
                }
            }
            
            /// <summary>
            /// Status is a raw int. The getter and setter apply no range check or mapping, so any
            /// int value is stored and returned unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Status {
                get {
                    return ((int)(this[this.tableOrder.StatusColumn]));
                }
                set {
                    this[this.tableOrder.StatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Creation timestamp unboxed as DateTime. Assigning it does not touch DateModified,
            /// and neither value is set automatically by this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableOrder.DateCreatedColumn]));
                }
                set {
                    this[this.tableOrder.DateCreatedColumn] = value;
                }
            }
            
            /// <summary>
            /// Modification timestamp. It is only changed when a caller assigns it. Editing other
            /// properties of the row leaves it untouched.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    return ((global::System.DateTime)(this[this.tableOrder.DateModifiedColumn]));
                }
                set {
                    this[this.tableOrder.DateModifiedColumn] = value;
                }
            }
            
            /// <summary>
            /// Customer first name, which may be DBNull. The getter wraps the cast failure as a
            /// StrongTypingException, and IsCustomerFirstNameNull tests for the empty case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerFirstName {
                get {
                    try {
                        return ((string)(this[this.tableOrder.CustomerFirstNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomerFirstName\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.CustomerFirstNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Customer last name, read with the same DBNull-to-StrongTypingException wrapping as
            /// CustomerFirstName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerLastName {
                get {
                    try {
                        return ((string)(this[this.tableOrder.CustomerLastNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomerLastName\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.CustomerLastNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Customer email text. It can be DBNull, and reading it in that state raises a
            /// StrongTypingException rather than returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerEmail {
                get {
                    try {
                        return ((string)(this[this.tableOrder.CustomerEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomerEmail\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.CustomerEmailColumn] = value;
                }
            }
            
            /// <summary>
            /// Customer phone text with wrapped DBNull handling.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerPhone {
                get {
                    try {
                        return ((string)(this[this.tableOrder.CustomerPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomerPhone\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.CustomerPhoneColumn] = value;
                }
            }
            
            /// <summary>
            /// String column held alongside the int Status. The two are separate cells, and neither
            /// setter writes the other. A DBNull cell throws a StrongTypingException on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StatusFilter {
                get {
                    try {
                        return ((string)(this[this.tableOrder.StatusFilterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StatusFilter\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.StatusFilterColumn] = value;
                }
            }
            
            /// <summary>
            /// Summary text stored in its own column. It is not rebuilt from ProductCount or any
            /// other column here, and a DBNull value raises a StrongTypingException on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductSummary {
                get {
                    try {
                        return ((string)(this[this.tableOrder.ProductSummaryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProductSummary\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.ProductSummaryColumn] = value;
                }
            }
            
            /// <summary>
            /// A bool that may be DBNull. Unboxing DBNull.Value to bool throws
            /// InvalidCastException, which the catch rewraps, so there is no implicit false for an
            /// empty cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMembership {
                get {
                    try {
                        return ((bool)(this[this.tableOrder.IsMembershipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsMembership\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.IsMembershipColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable bool column read with the guarded pattern. An empty cell throws a
            /// StrongTypingException rather than reading as false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInView {
                get {
                    try {
                        return ((bool)(this[this.tableOrder.IsInViewColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsInView\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.IsInViewColumn] = value;
                }
            }
            
            /// <summary>
            /// Int column named idUser, unboxed with the guarded pattern. For example, a stored 42
            /// returns 42, and a DBNull cell throws a StrongTypingException instead of yielding 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idUser {
                get {
                    try {
                        return ((int)(this[this.tableOrder.idUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idUser\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.idUserColumn] = value;
                }
            }
            
            /// <summary>
            /// DataRow.IsNull reports whether the cell holds DBNull. Use it before reading a typed
            /// accessor that would throw on an empty value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidPickupLocationNull() {
                return this.IsNull(this.tableOrder.idPickupLocationColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is the same object as DBNull.Value. Writing it through the indexer
            /// counts as a tracked edit, so RowState changes just as it would for a normal
            /// assignment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidPickupLocationNull() {
                this[this.tableOrder.idPickupLocationColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the LocationName cell holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationNameNull() {
                return this.IsNull(this.tableOrder.LocationNameColumn);
            }
            
            /// <summary>
            /// Clears LocationName by storing DBNull. After this, IsLocationNameNull returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationNameNull() {
                this[this.tableOrder.LocationNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the LocationContact cell for DBNull without reading or casting its value, so
            /// it cannot throw a cast error.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationContactNull() {
                return this.IsNull(this.tableOrder.LocationContactColumn);
            }
            
            /// <summary>
            /// Stores DBNull in LocationContact as a tracked change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationContactNull() {
                this[this.tableOrder.LocationContactColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for LocationStreet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationStreetNull() {
                return this.IsNull(this.tableOrder.LocationStreetColumn);
            }
            
            /// <summary>
            /// Sets LocationStreet to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationStreetNull() {
                this[this.tableOrder.LocationStreetColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for LocationCity.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationCityNull() {
                return this.IsNull(this.tableOrder.LocationCityColumn);
            }
            
            /// <summary>
            /// Sets LocationCity to DBNull. The edit raises the same column-change events as a
            /// normal assignment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationCityNull() {
                this[this.tableOrder.LocationCityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for LocationStateProvince.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationStateProvinceNull() {
                return this.IsNull(this.tableOrder.LocationStateProvinceColumn);
            }
            
            /// <summary>
            /// Sets LocationStateProvince to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationStateProvinceNull() {
                this[this.tableOrder.LocationStateProvinceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for LocationPostalCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationPostalCodeNull() {
                return this.IsNull(this.tableOrder.LocationPostalCodeColumn);
            }
            
            /// <summary>
            /// Sets LocationPostalCode to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationPostalCodeNull() {
                this[this.tableOrder.LocationPostalCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for LocationCountry.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationCountryNull() {
                return this.IsNull(this.tableOrder.LocationCountryColumn);
            }
            
            /// <summary>
            /// Sets LocationCountry to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationCountryNull() {
                this[this.tableOrder.LocationCountryColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for LocationPhone.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationPhoneNull() {
                return this.IsNull(this.tableOrder.LocationPhoneColumn);
            }
            
            /// <summary>
            /// Sets LocationPhone to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationPhoneNull() {
                this[this.tableOrder.LocationPhoneColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for LocationEmail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationEmailNull() {
                return this.IsNull(this.tableOrder.LocationEmailColumn);
            }
            
            /// <summary>
            /// Sets LocationEmail to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationEmailNull() {
                this[this.tableOrder.LocationEmailColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for RetailerName. A true result means a typed read of that column cannot
            /// succeed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailerNameNull() {
                return this.IsNull(this.tableOrder.RetailerNameColumn);
            }
            
            /// <summary>
            /// Stores DBNull in RetailerName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailerNameNull() {
                this[this.tableOrder.RetailerNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the RetailerContact getter. When this returns true, that getter throws a
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailerContactNull() {
                return this.IsNull(this.tableOrder.RetailerContactColumn);
            }
            
            /// <summary>
            /// Clears RetailerContact. A later read of the RetailerContact property then throws
            /// until a new string is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailerContactNull() {
                this[this.tableOrder.RetailerContactColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for RetailerStreet. Test it before reading the property to avoid the
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailerStreetNull() {
                return this.IsNull(this.tableOrder.RetailerStreetColumn);
            }
            
            /// <summary>
            /// Empties RetailerStreet by storing DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailerStreetNull() {
                this[this.tableOrder.RetailerStreetColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the RetailerCity getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailerCityNull() {
                return this.IsNull(this.tableOrder.RetailerCityColumn);
            }
            
            /// <summary>
            /// Empties RetailerCity. The getter then throws until a value is assigned again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailerCityNull() {
                this[this.tableOrder.RetailerCityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for RetailerStateProvince.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailerStateProvinceNull() {
                return this.IsNull(this.tableOrder.RetailerStateProvinceColumn);
            }
            
            /// <summary>
            /// Stores DBNull in RetailerStateProvince.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailerStateProvinceNull() {
                this[this.tableOrder.RetailerStateProvinceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for RetailerPostalCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailerPostalCodeNull() {
                return this.IsNull(this.tableOrder.RetailerPostalCodeColumn);
            }
            
            /// <summary>
            /// Stores DBNull in RetailerPostalCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailerPostalCodeNull() {
                this[this.tableOrder.RetailerPostalCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for RetailerCountry.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailerCountryNull() {
                return this.IsNull(this.tableOrder.RetailerCountryColumn);
            }
            
            /// <summary>
            /// Stores DBNull in RetailerCountry.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailerCountryNull() {
                this[this.tableOrder.RetailerCountryColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for RetailerPhone.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailerPhoneNull() {
                return this.IsNull(this.tableOrder.RetailerPhoneColumn);
            }
            
            /// <summary>
            /// Stores DBNull in RetailerPhone.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailerPhoneNull() {
                this[this.tableOrder.RetailerPhoneColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for RetailerEmail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailerEmailNull() {
                return this.IsNull(this.tableOrder.RetailerEmailColumn);
            }
            
            /// <summary>
            /// Stores DBNull in RetailerEmail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailerEmailNull() {
                this[this.tableOrder.RetailerEmailColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for RetailerWebSite.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailerWebSiteNull() {
                return this.IsNull(this.tableOrder.RetailerWebSiteColumn);
            }
            
            /// <summary>
            /// Stores DBNull in RetailerWebSite. This is the only way shown to mark the web site
            /// empty through a typed call.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailerWebSiteNull() {
                this[this.tableOrder.RetailerWebSiteColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the ExternalId getter. It is true when no identifier is stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExternalIdNull() {
                return this.IsNull(this.tableOrder.ExternalIdColumn);
            }
            
            /// <summary>
            /// Stores DBNull in ExternalId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExternalIdNull() {
                this[this.tableOrder.ExternalIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ShippingMethod. Test it before reading the property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShippingMethodNull() {
                return this.IsNull(this.tableOrder.ShippingMethodColumn);
            }
            
            /// <summary>
            /// Clears ShippingMethod to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShippingMethodNull() {
                this[this.tableOrder.ShippingMethodColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for TrackingNumber. It is true while the cell is empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTrackingNumberNull() {
                return this.IsNull(this.tableOrder.TrackingNumberColumn);
            }
            
            /// <summary>
            /// Clears TrackingNumber to DBNull, after which the getter throws a
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTrackingNumberNull() {
                this[this.tableOrder.TrackingNumberColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the CCCcv getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCCCcvNull() {
                return this.IsNull(this.tableOrder.CCCcvColumn);
            }
            
            /// <summary>
            /// Stores DBNull in CCCcv. This replaces the stored text in the row's current version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCCCcvNull() {
                this[this.tableOrder.CCCcvColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for CCAuthNumber.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCCAuthNumberNull() {
                return this.IsNull(this.tableOrder.CCAuthNumberColumn);
            }
            
            /// <summary>
            /// Stores DBNull in CCAuthNumber.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCCAuthNumberNull() {
                this[this.tableOrder.CCAuthNumberColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Distinguishes a missing discount (true) from a stored amount, including 0m (false).
            /// The Discount getter throws only in the first case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDiscountNull() {
                return this.IsNull(this.tableOrder.DiscountColumn);
            }
            
            /// <summary>
            /// Makes Discount DBNull rather than zero. Code that sums amounts must check
            /// IsDiscountNull, because reading Discount afterwards throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiscountNull() {
                this[this.tableOrder.DiscountColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the Owner getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNull() {
                return this.IsNull(this.tableOrder.OwnerColumn);
            }
            
            /// <summary>
            /// Stores DBNull in Owner.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNull() {
                this[this.tableOrder.OwnerColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for CustomerFirstName. Test it before reading the property, whose getter
            /// throws a StrongTypingException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomerFirstNameNull() {
                return this.IsNull(this.tableOrder.CustomerFirstNameColumn);
            }
        }
    }
}
