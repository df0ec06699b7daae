using System;
using System.Data.Common;

namespace Normero.Platform
{
    /// <summary>
    /// An entity key is a universal type that accepts any kind of value
    /// This is useful for methods that want to accept both a string and an ID without overrides
    /// </summary>
    public class EntityKey
    {
        private object _value;
        /// <summary>
        /// Accepts any object, including null; a null value makes IsEmpty true and makes ToString
        /// and the conversions throw.
        /// </summary>
        public EntityKey(object value)
        {
            _value = value;
        }
        public bool IsEmpty
        {
            get
            {
                return (_value == null);
            }
        }
        /// <summary>
        /// Implicitly determine as a string
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static implicit operator string(EntityKey key)
        {
            return key.ToString();
        }
        /// <summary>
        /// Return a hashcode for this object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // An empty key always hashes to -1.
            // Text that reads as a number hashes like that number, so "42" and 42 agree.
            int parsed;
            if (_value is string && int.TryParse((string)_value, out parsed))
                return parsed.GetHashCode();
            if (_value != null)
                return _value.GetHashCode();
            else
                return -1;
        }
        /// <summary>
        /// Implicitly determine as an int
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static implicit operator int(EntityKey key)
        {
            return key.ToInt32();
        }
        /// <summary>
        /// Implicitly determine as a Guid
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static implicit operator Guid(EntityKey key)
        {
            return key.ToGuid();
        }

        /// <summary>
        /// Implicitly convert any integer into an entity key object
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static implicit operator EntityKey(int value)
        {
            return new EntityKey(value);
        }
        /// <summary>
        /// Implicitly convert from string to EntityKey
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static implicit operator EntityKey(string value)
        {
            return new EntityKey(value);
        }
        /// <summary>
        /// Test equality between an entity key and an integer
        /// </summary>
        /// <param name="key"></param>
        /// <param name="integer"></param>
        /// <returns></returns>
        public static bool operator ==(EntityKey key, int integer)
        {
            // A null key never equals an integer.
            if ((object)key == null)
                return false;

            return key.ToInt32().Equals(integer);
        }
        /// <summary>
        /// Test to see if two objects are equal.
        /// The other object can be any primative, or an EntityKey object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj is EntityKey)
            {
                var key = (EntityKey)obj;
                // The other key's stored type decides the comparison, and this key is converted to
                // it, so a key holding "42" equals one holding 42. If this key cannot convert to
                // that type, the call throws instead of returning false.
                if (key.Value is int)
                    return key.ToInt32() == this.ToInt32();


                if (key.Value is string)
                    return key.ToString() == this.ToString();

                if (key.Value is Guid)
                    return key.ToGuid() == this.ToGuid();

                // Any other type is compared as an object reference, not by value.
                return key.Value == this.Value;
            }
            return false;
        }
        /// <summary>
        /// Test to see if two entity keys equal each other
        /// </summary>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <returns></returns>
        public static bool operator ==(EntityKey key1, EntityKey key2)
        {
            // The casts to object keep these null checks from calling this operator again.
            if ((object)key1 == null)
                return ((object)key2 == null);
            else
                return key1.Equals(key2);
        }
        /// <summary>
        /// Test non-equality between two EntityKey objects
        /// </summary>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <returns></returns>
        public static bool operator !=(EntityKey key1, EntityKey key2)
        {
            if ((object)key1 == null)
                return !((object)key2 == null);
            else
                return !key1.Equals(key2);
        }

        /// <summary>
        /// Test non-equality between an EntityKey and an Integer
        /// </summary>
        /// <param name="key"></param>
        /// <param name="integer"></param>
        /// <returns></returns>
        public static bool operator !=(EntityKey key, int integer)
        {
            // A null key also never counts as unequal, so both == and != return false for null.
            if ((object)key == null)
                return false;

            return !key.ToInt32().Equals(integer);
        }
        /// <summary>
        /// Implicitly from Guid to EntityKey
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static implicit operator EntityKey(Guid value)
        {
            return new EntityKey(value);
        }
        /// <summary>
        /// Create an EntityKey from an object
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static EntityKey FromObject(object value)
        {
            // An existing key is returned as it is, so a key never wraps another key.
            if (value is EntityKey)
                return (EntityKey)value;
            else
                return new EntityKey(value);
        }

        /// <summary>
        /// Gets the value for this key
        /// </summary>
        public object Value
        {
            get { return _value; }
        }
        public Guid ToGuid()
        {
            // Only a stored Guid converts; a Guid held as text is not parsed.
            return (Guid)_value;
        }
        public override string ToString()
        {
            return _value.ToString();
        }


        public int ToInt32()
        {
            // Strings are parsed, so "12" gives 12; text that is not a number throws.
            if (_value is string)
                return int.Parse(_value.ToString());

            // Any other value must be a boxed int exactly; a boxed long throws here.
            return (int)_value;
        }
    }
}
