/*
 * Holds a postal and contact address as plain get/set properties over private fields. Every string
 * field starts as an empty string, so an untouched property reads as empty text rather than null.
 * The phone number has no initial value and stays null until it is assigned. The setters store
 * whatever they receive, including null, without any checks, so a property that has been set to
 * null afterwards returns null.
 */
using System.Xml.Serialization;

namespace Normero.POS
{
    public class Address
    {
        /// <summary>
        /// Initialized to empty so callers can read the properties without null checks, unless a
        /// setter later stores null.
        /// </summary>
        private string _firstName = string.Empty;
        private string _lastName = string.Empty;
        private string _line1 = string.Empty;
        private string _line2 = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zipCode = string.Empty;
        private string _country = string.Empty;
        private string _company = string.Empty;
        private string _email = string.Empty;

        /// <summary>
        /// Unlike the string fields this has no initializer, so PhoneNumber returns null until a
        /// value is assigned.
        /// </summary>
        private Normero.Platform.PhoneNumber _phoneNumber;

        /// <summary>
        /// Initializes a new instance of the <see cref="Address"/> class.
        /// </summary>
        public Address()
        {
        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }

        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }
		
        public string Line1
        {
            get { return _line1; }
            set { _line1 = value; }
        }
		
        public string Line2
        {
            get { return _line2; }
            set { _line2 = value; }
        }
		
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }
		
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }
		
        public string ZipCode
        {
            get { return _zipCode; }
            set { _zipCode = value; }
        }
		
        public Normero.Platform.PhoneNumber PhoneNumber
        {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
    }
}
