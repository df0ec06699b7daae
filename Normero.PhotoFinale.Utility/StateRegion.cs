/*
 * Two region choices whose implicit values, zero and one, change if the members are reordered.
 */
namespace Normero.PhotoFinale.Utility {

    public enum StateRegion {
        USA,
        NorthAmerica
    }

}
