namespace DVDPROX2Lib {
    /// <summary>
    /// Named in the writer's signatures only; no caller uses a value of it.
    /// </summary>
    public enum eSessionStatus {
    }
}
