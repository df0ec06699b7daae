/*
 * Same pattern: the constructor stores one BasketItem, and Item returns it unchanged, with no
 * setter to replace it later.
 */
using System;

namespace Normero.POS
{
    public class BasketItemChangedEventArgs : EventArgs
    {
        private BasketItem _item;

        public BasketItemChangedEventArgs(BasketItem item)
        {
            _item = item;
        }

        public BasketItem Item
        {
            get { return _item; }
        }
    }
}
