/*
 * Declares no members, so it acts just as RotateMe.
 */
using UnityEngine;

public class rotateRotator : RotateMe {
}
