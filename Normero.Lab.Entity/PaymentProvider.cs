/*
 * Two payment providers with values 0 and 12; an unset value means AuthorizeNet.
 */
namespace Normero.Lab.Entity {
  public enum PaymentProvider {
    AuthorizeNet = 0,
    LinkPoint = 12
  }
}
