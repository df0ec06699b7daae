/*
 * Lists four image transform choices with explicit values from zero to three.
 */
namespace Normero.PhotoFinale.Utility {

    public enum LosslessTransform {

        RotateRight = 0,

        RotateLeft = 1,

        Flip = 2,

        Mirror = 3
    }

}
