/*
 * Declares the handler delegates for basket item added, changed and removed events; each takes the
 * sender and the event-args type matching its event.
 */
namespace Normero.POS
{
	#region BasketItemAdded event.
	public delegate void BasketItemAddedEventHandler( object sender ,BasketItemAddedEventArgs e );
	#endregion BasketItemAdded event.

	#region BasketItemChanged event.
	public delegate void BasketItemChangedEventHandler( object sender ,BasketItemChangedEventArgs e );
	#endregion BasketItemChanged event.

	#region BasketItemRemoved event.
	public delegate void BasketItemRemovedEventHandler( object sender ,BasketItemRemovedEventArgs e );
	#endregion BasketItemRemoved event.
}
