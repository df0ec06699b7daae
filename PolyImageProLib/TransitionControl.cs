namespace PolyImageProLib
{
    /// <summary>
    /// The transitions the slide show offers. Each value is that of the TransitionEffectType the
    /// slide show hands to DisplayWithEffect.
    /// </summary>
    public enum TransitionControl
    {
        Blinds = TransitionEffectType.BlindsEffect,
        Blocks = TransitionEffectType.BlocksEffect,
        Center = TransitionEffectType.CenterEffect,
        Louvers = TransitionEffectType.LouvresEffect,
        RandomSquares = TransitionEffectType.RandomBlocksEffect,
        Sprinkle = TransitionEffectType.SprinkleEffect,
        Squares = TransitionEffectType.SquaresInEffect,
        WipeLeft = TransitionEffectType.WipeFromLeftEffect,
        WipeTop = TransitionEffectType.WipeFromTopEffect,
        ZigZag = TransitionEffectType.ZigZagEffect,
        Random = TransitionEffectType.RandomEffect
    }
}
