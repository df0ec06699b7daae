/*
 * Event data that carries one BasketItem, fixed by the constructor and only readable afterwards; a
 * null item is accepted unchecked.
 */
using System;

namespace Normero.POS
{
    public class BasketItemAddedEventArgs : EventArgs
    {
        private BasketItem _item;

        public BasketItemAddedEventArgs(BasketItem item)
        {
            _item = item;
        }

        public BasketItem Item
        {
            get { return _item; }
        }
    }
}
