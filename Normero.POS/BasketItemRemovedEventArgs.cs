/*
 * Wraps a single BasketItem for an event handler; the reference is kept as given, including null,
 * and cannot be reassigned.
 */
using System;

namespace Normero.POS
{
    public class BasketItemRemovedEventArgs : EventArgs
    {
        private BasketItem _item;

        public BasketItemRemovedEventArgs(BasketItem item)
        {
            _item = item;
        }

        public BasketItem Item
        {
            get { return _item; }
        }
    }
}
