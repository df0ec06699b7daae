/*
 * Holds card details entered for a payment method row and checks them against that method's rules:
 * account number length, CCV length when one is required, and expiry when required. With no
 * payment method every rule is off, the digit counts are 0, and IsValid returns true.
 */
using System;
using Normero.Lab.Entity;
using Normero.Platform;

namespace Normero.POS {
	/// <summary>
	/// Encapsulates a credit card
	/// </summary>
	public class CreditCard
    {
        PaymentMethodDataSet.PaymentMethodRow _paymentMethod;
        string _accountNumber;
        DateTime _expirationDate = DateTime.Today;
        string _ccv;

        /// <summary>
        /// Initializes a new instance of the <see cref="CreditCard"/> class.
        /// </summary>
        /// <param name="paymentMethod">The payment method.</param>
        public CreditCard( PaymentMethodDataSet.PaymentMethodRow paymentMethod ) {
            _paymentMethod = paymentMethod;
            }

        public EntityKey DealerKey
        {
            // Null when there is no payment method; otherwise the row's dealer id converted to an
            // EntityKey.
            get { return _paymentMethod != null ? (EntityKey)_paymentMethod.idDealer : null; }
        }
		
		public EntityKey Key
        {
            get { return _paymentMethod != null ? (EntityKey)_paymentMethod.idPaymentMethod : null; }
        }
		
		public int CcvDigits
        {
            get { return _paymentMethod != null ? _paymentMethod.CcvDigits : 0; }
        }
		
		public int AccountNumberDigits
        {
            get { return _paymentMethod != null ? _paymentMethod.AccountNumberDigits : 0; }
        }
		
		/// <summary>
		/// Lengths must match exactly: with AccountNumberDigits 16, a 15-character number fails.
		/// The getters turn null into empty text, so an unset number fails whenever the required
		/// digit count is nonzero.
		/// </summary>
		public bool IsValid( )
        {
            if( _paymentMethod != null ) {
                if( AccountNumber == null ||
                    AccountNumber.Length != AccountNumberDigits )
                    return false;

                if( RequireCcv ) {
                    if( Ccv == null ||
                        Ccv.Length != CcvDigits )
                        return false;
                }

                // Compared against the current time, so the default of today at midnight already
                // counts as past once the day has begun.
                if( RequireExpriration && ExpirationDate < DateTime.Now )
                    return false;
            }

            return true;
        }

        public string Name
        {
            get { return _paymentMethod != null ? _paymentMethod.Name : string.Empty; }
        }

        public string AccountNumber
        {
            // Never returns null; an unset number reads as empty text.
            get { return _accountNumber != null ? _accountNumber : string.Empty; }
            set { _accountNumber = value; }
        }

        public DateTime ExpirationDate
        {
            get { return _expirationDate; }
            set {
                if( _expirationDate < DateTime.Today ) {
                    throw new ArgumentOutOfRangeException( "value", value, "Credit card expriration date must be in the future." );
                }

                _expirationDate = value;
            }
        }

        public bool RequireExpriration
        {
            get { return _paymentMethod != null && _paymentMethod.RequireExpiration; }
        }

        public bool RequireCcv
        {
            get { return _paymentMethod != null && _paymentMethod.RequireCcv; }
        }

        public string Ccv
        {
            get { return _ccv != null ? _ccv : string.Empty; }
            set { _ccv = value; }
        }
    }
}
