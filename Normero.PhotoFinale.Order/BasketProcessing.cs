 /*
  * Declares three outcome values, Complete, NotComplete and Failed, numbered 0, 1 and 2.
  */
 namespace Normero.PhotoFinale.Order {
    public enum BasketProcessing
    {
        Complete,
        NotComplete,
        Failed
    }
}
