/*
 * Two-valued marker: Source or Target, numbered 0 and 1.
 */
namespace TelraVo {
    public enum Side {
        Source,
        Target
    }
}
