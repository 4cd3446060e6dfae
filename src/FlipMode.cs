/*
 * Names two horizontal flip directions: right-to-left and left-to-right.
 */
using UnityEngine;

public enum FlipMode {
RightToLeft, LeftToRight
}
