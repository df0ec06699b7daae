#region Using Statements
using System.Web;
using Microsoft.Web.Services3;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.Web.Services3.Design;
using Normero.Lab.Entity;
using Normero.Platform;
using Normero.Platform.Data;
#endregion

namespace Normero.Storage
{
    /// <summary>
    /// An immutable X/Y pair. default(Resolution) has both fields zero, so it equals Empty and
    /// IsEmpty is true for it.
    /// </summary>
    public struct Resolution
    {
        private int _x;
        private int _y;

        public Resolution(int x, int y)
        {
            _x = x;
            _y = y;
        }


        #region Properties

        /// <summary>
        /// Represents an instance of the <see cref="Resolution"/> that
        /// is empty.
        /// </summary>
        public static readonly Resolution Empty = new Resolution(0, 0);


        /// <summary>
        /// Gets the horizontal resolution.
        /// </summary>
        public int X
        {
            get { return _x; }
        }


        /// <summary>
        /// Gets the vertical resolution.
        /// </summary>
        public int Y
        {
            get { return _y; }
        }


        /// <summary>
        /// Gets a value idicating whether this <see cref="Resolution"/> is empty.
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            // Empty only when both values are zero. For example, (0, 480) is not empty.
            get { return (_x == 0) && (_y == 0); }
        }


        #endregion

        #region Equality Members


        public override int GetHashCode()
        {
            // Equal values always hash alike. Order is lost, so (3, 5) and (5, 3) both give 3 ^ 5
            // = 6.
            return _x ^ _y;
        }


        public override string ToString()
        {
            // The doubled braces print literal braces. For example, (640, 480) gives
            // "{X=640,Y=480}".
            return string.Format("{{X={0},Y={1}}}", _x, _y);
        }


        public override bool Equals(object obj)
        {
            // Null and objects of any other type return false. A boxed Resolution is compared
            // field by field through ==.
            if (obj is Resolution)
            {
                Resolution comparer = (Resolution)obj;
                return (comparer == this);
            }

            return false;
        }


        /// <summary>
        /// Compares two Resolution objects. The return value is
        /// based on the equivalence of the X and Y properties
        /// of the two points to compare.
        /// </summary>
        /// <param name="left">The Resolution on the left.</param>
        /// <param name="right">The Resolution on the right.</param>
        /// <returns>This operator returns true, if the X and Y values
        /// of left and right are the same. False otherwise.</returns>
        public static bool operator ==(Resolution left, Resolution right)
        {
            // Equality needs both X and Y to match. != is its exact negation, so the two operators
            // never disagree.
            return (left.X == right.X) && (left.Y == right.Y);
        }


        /// <summary>
        /// Compares two Resolution objects. The return value is
        /// based on the equivalence of the X and Y properties
        /// of the two points to compare.
        /// </summary>
        /// <param name="left">The Resolution on the left.</param>
        /// <param name="right">The Resolution on the right.</param>
        /// <returns>This operator returns true, if the X and Y values
        /// of left and right are different. False otherwise.</returns>
        public static bool operator !=(Resolution left, Resolution right)
        {
            return (left.X != right.X) || (left.Y != right.Y);
        }


        #endregion
    }
}
